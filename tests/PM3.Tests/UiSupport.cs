using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CommonCode;
using Xunit;

namespace PM3.Tests
{
    /// <summary>Reaches a view's controls by their names, as a user sees and works them.</summary>
    internal static class Ui
    {
        public static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        public static void Click(Control view, string buttonName)
        {
            Find<Button>(view, buttonName).PerformClick();
        }

        /// <summary>Picks an item of a combo box by its text, as the user does from the list.</summary>
        public static void Pick(Control view, string comboName, string item)
        {
            ComboBox combo = Find<ComboBox>(view, comboName);
            int index = combo.Items.IndexOf(item);
            Assert.True(index >= 0, comboName + " does not list " + item);
            combo.SelectedIndex = index;
        }

        /// <summary>The shown cells of the properties grid, one array a row.</summary>
        public static string[][] Grid(Control view)
        {
            return Find<ListView>(view, "listView1").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray())
                .ToArray();
        }

        /// <summary>Runs the message loop, so the views' timers tick, until done() or the time is up.</summary>
        public static bool Until(Func<bool> done, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                    return done();
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Runs the message loop for a while.</summary>
        public static void For(int milliseconds)
        {
            Until(() => false, milliseconds);
        }

        /// <summary>"label current/change" for the grid row whose first cell is label.</summary>
        public static string Row(Control view, string label)
        {
            string[] row = Grid(view).Single(r => r[0] == label);
            return label + " " + row[1] + "/" + row[2];
        }
    }

    /// <summary>
    /// While it lives, answers every message box that opens with Cancel or No (OK when it has no
    /// other button) and records its caption, so a test that reaches a modal dialog cannot hang.
    /// </summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        public readonly List<string> Captions = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };

        public MessageBoxCloser()
        {
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>()
                    .Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Captions.Add(box.Text);
                    Button[] buttons = box.Controls.OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.Text == "Cancel" || b.Text == "No") ?? buttons.First()).PerformClick();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>A stand-in server of stubs/ run with python3 on a free loopback port.</summary>
    internal sealed class Stub : IDisposable
    {
        public readonly int Port;
        public readonly List<string> Output = new List<string>();
        private readonly Process process;

        public Stub(string script, string arguments)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var started = new ManualResetEvent(false);
            process = new Process();
            process.StartInfo = new ProcessStartInfo("python3",
                "\"" + Path.Combine(RepositoryRoot(), script) + "\" --port " + Port + " " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null)
                    return;
                lock (Output) Output.Add(e.Data);
                started.Set();
            };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (Output) Output.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // Each stub prints its first line once it listens.
            if (!started.WaitOne(10000))
            {
                Dispose();
                throw new TimeoutException(script + " did not start");
            }
        }

        /// <summary>
        /// Joins the program's socket connection to this stand-in receiver as the connection dialog
        /// does (SocketFactory), and waits until the settings query has run and Connected is raised.
        /// </summary>
        public SerialConnection Connect()
        {
            var factory = new SocketFactory();
            factory.SetConnection("127.0.0.1", Port.ToString());
            SerialConnection connection = factory.GetSerialConnection();
            var connected = new ManualResetEvent(false);
            connection.Stream.Connected += delegate { connected.Set(); };
            connection.Stream.Open();
            if (!connected.WaitOne(20000))
            {
                connection.Stream.Close();
                throw new TimeoutException("the program did not connect to the stand-in receiver");
            }
            return connection;
        }

        private static string RepositoryRoot()
        {
            string dir = Path.GetDirectoryName(typeof(Stub).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }

    /// <summary>A RecordingStream that also records the bytes the program writes to the receiver.</summary>
    internal class ByteRecordingStream : RecordingStream, ISerialStream
    {
        public readonly List<byte> Bytes = new List<byte>();

        public new void WriteBytes(byte[] inbytes, int size)
        {
            lock (Bytes) Bytes.AddRange(inbytes.Take(size));
        }
    }
}
