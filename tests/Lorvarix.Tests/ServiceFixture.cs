using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorvarix.Tests
{
    /// <summary>
    /// Starts the link-exchange service stand-in (stubs/LinkExchangeServer) as the README does,
    /// on the address of the tests' config, and stops it at the end.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public const string Url = "http://127.0.0.1:18781/";
        private readonly Process process;

        public ServiceFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            process = Process.Start(new ProcessStartInfo("mono", "LinkExchangeServer.exe --url " + Url + " --seed seed.json")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                // both streams are the test's, so a test run that dies leaves CI's output pipe closed
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // .ci/run ends this process by its id if a test run that died left it running
            File.WriteAllText(Path.Combine(dir, "LinkExchangeServer.pid"), process.Id.ToString());
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(Url + "ping");
                    request.Proxy = null;
                    request.Timeout = 500;
                    request.GetResponse().Close();
                    return;
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("the service stand-in did not start");
        }

        public void Dispose()
        {
            try
            {
                process.Kill();
                process.WaitForExit();
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LinkExchangeServer.pid"));
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
