/*
 * Integration tests launch the site through start.sh on a free loopback port and check its pages
 * over HTTP. WithSite picks the port, starts the script with PORT set, polls until nginx stops
 * answering 502, passes the address to the test, and kills the process afterwards. Get returns
 * status and body for error statuses too. One test checks the Home, About and Contact pages and a
 * 404. The other runs a copy of the site without About's view and expects the shared error page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace PurchaseOrderApp112916.Tests
{
    /// <summary>
    /// Starts the built site with start.sh, as the README does, and reads its pages over HTTP.
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// Four levels above the test binaries' folder, taken as the folder holding start.sh and
        /// src.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        private static Tuple<int, string> Get(string url)
        {
            HttpWebResponse response;
            // GetResponse throws on 4xx and 5xx statuses; the filter takes the response from the
            // exception, and errors with no response, such as refused connections, still
            // propagate.
            try { response = (HttpWebResponse)WebRequest.Create(url).GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return Tuple.Create((int)response.StatusCode, reader.ReadToEnd());
            }
        }

        /// <summary>Runs start.sh in <paramref name="folder"/> and calls <paramref name="use"/> with the site's address.</summary>
        private static void WithSite(string folder, Action<string> use)
        {
            // Binding port 0 makes the OS pick a free port, and the listener is stopped so the
            // site can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var start = new ProcessStartInfo("bash", Path.Combine(folder, "start.sh")) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            var site = Process.Start(start);
            try
            {
                var url = "http://127.0.0.1:" + port;
                // nginx answers 502 until the FastCGI server listens.
                for (var tries = 0; tries < 120; tries++)
                {
                    try { if (Get(url + "/").Item1 != 502) break; }
                    catch (WebException) { }
                    System.Threading.Thread.Sleep(500);
                }
                use(url);
            }
            finally
            {
                // Runs even when the test's assertions throw, sending the default signal to the
                // bash process and waiting for it.
                Process.Start("kill", site.Id.ToString()).WaitForExit();
                site.WaitForExit();
            }
        }

        [Fact]
        public void ServesHomeAboutAndContactPages()
        {
            WithSite(Root, url =>
            {
                var home = Get(url + "/");
                Assert.Equal(200, home.Item1);
                Assert.Contains("<h2>Home Page</h2>", home.Item2);
                Assert.Contains("href=\"/Home/About\"", home.Item2);
                Assert.Contains("href=\"/Home/Contact\"", home.Item2);
                Assert.Contains("Your application description page.", Get(url + "/Home/About").Item2);
                Assert.Contains("Your contact page.", Get(url + "/Home/Contact").Item2);
                // An action the controller lacks must give 404, not the error page.
                Assert.Equal(404, Get(url + "/Home/Nope").Item1);
            });
        }

        [Fact]
        public void MissingViewShowsTheSharedErrorView()
        {
            // A unique temporary folder keeps the deletion below away from the real source files.
            var copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(copy);
            try
            {
                Process.Start("cp", string.Format("-r \"{0}/start.sh\" \"{0}/src\" \"{1}\"", Root, copy)).WaitForExit();
                // Without the view, the About request fails while rendering, and the expected text
                // comes from the shared error view.
                File.Delete(Path.Combine(copy, "src/Views/Home/About.cshtml"));
                WithSite(copy, url =>
                {
                    var about = Get(url + "/Home/About");
                    Assert.Equal(500, about.Item1);
                    Assert.Contains("An error occurred while processing your request.", about.Item2);
                });
            }
            finally
            {
                // Deleting recursively after WithSite returns, when the site has been stopped.
                Directory.Delete(copy, true);
            }
        }
    }
}
