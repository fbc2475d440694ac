using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using PM3.Controls;
using Xunit;

namespace PM3.Tests
{
    public class NtripClientTests
    {
        /// <summary>
        /// The client downloads the caster's source table into its mount list, connects to the
        /// first mount and passes what that mount's source uploads on to the receiver.
        /// </summary>
        [Fact]
        public void ClientListsTheMountsAndPassesTheStreamToTheReceiver()
        {
            byte[] corrections = Enumerable.Range(0, 200).Select(i => (byte)(0xD3 ^ i)).ToArray();
            GPSDatabase.Instance.Latitude = 51.0421;
            GPSDatabase.Instance.Longitude = -114.0719;
            var rx = new ByteRecordingStream();
            string[] mounts = null;

            using (var caster = new Stub("stubs/caster/caster.py", "--mount RTCM3:RTCM3 --mount CMR:CMR"))
            using (var source = new TcpClient())
            {
                source.Connect(IPAddress.Loopback, caster.Port);
                NetworkStream upload = source.GetStream();
                upload.ReadTimeout = 5000;
                byte[] request = Encoding.ASCII.GetBytes("SOURCE source /RTCM3\r\nSource-Agent: test\r\n\r\n");
                upload.Write(request, 0, request.Length);
                byte[] reply = new byte[64];
                Assert.StartsWith("ICY 200 OK", Encoding.ASCII.GetString(reply, 0, upload.Read(reply, 0, reply.Length)));

                // The control's socket calls block its thread (the source table is read until
                // ENDSOURCETABLE comes), so it runs on a thread of its own with a time limit.
                AsUser(() =>
                {
                    var control = new NtripClientControl(rx.Connection);
                    Ui.Find<TextBox>(control, "textBoxClientIPAddress").Text = "127.0.0.1";
                    Ui.Find<TextBox>(control, "textBoxClientPort").Text = caster.Port.ToString();
                    Ui.Find<TextBox>(control, "textBoxClientUsername").Text = "user";
                    Ui.Find<TextBox>(control, "textBoxClientPassword").Text = "pass";
                    Ui.Find<ComboBox>(control, "comboBoxSendGGA").SelectedIndex = 0;
                    Ui.Click(control, "buttonDownloadSourceTable");
                    mounts = Ui.Find<ComboBox>(control, "comboBoxMountPoints").Items.Cast<object>().Select(o => o.ToString()).ToArray();

                    Ui.Click(control, "buttonStartNTRIPClient");
                    try
                    {
                        upload.Write(corrections, 0, corrections.Length);
                        PumpUntil(rx, corrections.Length);
                    }
                    finally
                    {
                        if (Ui.Find<Button>(control, "buttonStartNTRIPClient").Text == "Disconnect Client")
                            Ui.Click(control, "buttonStartNTRIPClient");
                    }
                });
            }

            Assert.Equal(new[] { "RTCM3", "CMR" }, mounts.Select(m => m.Split(';')[0]));
            Assert.Equal(corrections, rx.Bytes.ToArray());
        }

        /// <summary>
        /// A caster that refuses the source table and hangs up ends the download with its answer
        /// shown; in direct IP mode the client connects once, with no source table request, and
        /// passes the raw stream on to the receiver.
        /// </summary>
        [Fact]
        public void ClientCopesWithARefusalAndWithADirectStream()
        {
            byte[] raw = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            var rx = new ByteRecordingStream();
            var refusing = new TcpListener(IPAddress.Loopback, 0);
            var direct = new TcpListener(IPAddress.Loopback, 0);
            refusing.Start();
            direct.Start();
            int connections = 0;
            var open = new System.Collections.Generic.List<TcpClient>();
            new Thread(() =>
            {
                using (TcpClient c = refusing.AcceptTcpClient())
                {
                    c.GetStream().Read(new byte[1024], 0, 1024);
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 401 Unauthorized\r\n\r\n");
                    c.GetStream().Write(answer, 0, answer.Length);
                }
            }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient c = direct.AcceptTcpClient();
                        Interlocked.Increment(ref connections);
                        lock (open) open.Add(c);
                        c.GetStream().Write(raw, 0, raw.Length);
                    }
                }
                catch (SocketException)
                {
                    // the listener is stopped at the end
                }
            }) { IsBackground = true }.Start();

            string responses = null;
            try
            {
                AsUser(() =>
                {
                    var control = new NtripClientControl(rx.Connection);
                    Ui.Find<TextBox>(control, "textBoxClientIPAddress").Text = "127.0.0.1";
                    Ui.Find<TextBox>(control, "textBoxClientPort").Text = ((IPEndPoint)refusing.LocalEndpoint).Port.ToString();
                    Ui.Click(control, "buttonDownloadSourceTable");
                    responses = Ui.Find<TextBox>(control, "textBoxResponses").Text;

                    Ui.Find<CheckBox>(control, "checkBoxDirectIP").Checked = true;
                    Ui.Find<TextBox>(control, "textBoxClientPort").Text = ((IPEndPoint)direct.LocalEndpoint).Port.ToString();
                    Ui.Find<ComboBox>(control, "comboBoxMountPoints").Text = "";
                    Ui.Click(control, "buttonStartNTRIPClient");
                    PumpUntil(rx, raw.Length);
                    Ui.Click(control, "buttonStartNTRIPClient");
                });
            }
            finally
            {
                refusing.Stop();
                direct.Stop();
                lock (open) open.ForEach(c => c.Close());
            }

            Assert.Contains("Unknown: HTTP/1.1 401 Unauthorized", responses);
            Assert.Equal(raw, rx.Bytes.ToArray());
            Assert.Equal(1, connections);
        }

        /// <summary>
        /// Runs the user's steps on a thread of its own, as the control's socket calls block the
        /// thread that makes them, and fails if they take more than 30 s or throw.
        /// </summary>
        private static void AsUser(Action steps)
        {
            Exception failure = null;
            var user = new Thread(() =>
            {
                try
                {
                    steps();
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            user.IsBackground = true;
            user.SetApartmentState(ApartmentState.STA);
            user.Start();
            Assert.True(user.Join(30000), "the NTRIP client did not finish within 30 s");
            if (failure != null)
                throw new Exception("NTRIP client failed", failure);
        }

        /// <summary>Runs the control's timers until the receiver has this many bytes, or 10 s pass.</summary>
        private static void PumpUntil(ByteRecordingStream rx, int count)
        {
            var clock = Stopwatch.StartNew();
            while (rx.Bytes.Count < count && clock.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
