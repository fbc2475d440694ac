using System.Net;
using VersionControl;
using Xunit;

namespace PM3.Tests
{
    public class UpdateCheckTests
    {
        /// <summary>
        /// The update check loads the manifest (from the stand-in server, reached as the web proxy)
        /// and offers the update only when the manifest's version is newer than the program's.
        /// The offer is answered Cancel.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UpdateIsOfferedOnlyForANewerVersion(bool newer)
        {
            string current = typeof(MainFormView).Assembly.GetName().Version.ToString();
            string offered = newer ? "99.0.0.0" : current;
            IWebProxy saved = WebRequest.DefaultWebProxy;
            using (var server = new Stub("stubs/updateserver/updateserver.py", "--name PM3 --version " + offered))
            using (var closer = new MessageBoxCloser())
            {
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                    VersionChecker.bInternetConnection = false;
                    var checker = new VersionChecker();
                    Assert.True(VersionChecker.bInternetConnection);

                    Assert.False(checker.bXmlVersionUpdate("PM3", current, true, false));
                    Assert.Equal(newer ? new[] { "New Software Available for PM3" } : new string[0], closer.Captions);
                    Assert.False(checker.bExitForNewVersion);
                }
                finally
                {
                    WebRequest.DefaultWebProxy = saved;
                }
            }
        }
    }
}
