/*
 * Runs one panel process for the whole "Panel" test collection. The constructor copies the built
 * web root into a new temp folder, starts start.sh on a free loopback port and polls until the
 * site answers. Tests then use signed-in HttpClients against BaseUrl, and read or rewrite the
 * copy's App_Data JSON files directly. Dispose stops the process and removes the folder, so the
 * repository's data stays the same across test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    /// <summary>
    /// Starts the panel as the README does (start.sh: fastcgi-mono-server4 behind nginx) on free loopback ports,
    /// from a copy of the built web root in a temporary folder, so that the shipped data stays as it is.
    /// </summary>
    public class PanelFixture : IDisposable
    {
        private readonly Process panel;
        public string Root { get; private set; }
        public string BaseUrl { get; private set; }

        public PanelFixture()
        {
            // The repository root is taken as four folders above the test binaries; BRARENEX.Web
            // and start.sh are expected there.
            string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            string web = Path.Combine(repo, "BRARENEX.Web");
            // A fresh GUID folder per run keeps separate runs from sharing or overwriting one
            // another's data.
            Root = Path.Combine(Path.GetTempPath(), "panel-" + Guid.NewGuid().ToString("N"));
            foreach (string dir in new[] { "bin", "Views", "App_Data", "Scripts", "Content" })
            {
                // Copy skips a source folder that does not exist, so a build without, say, Scripts
                // still starts.
                Copy(Path.Combine(web, dir), Path.Combine(Root, dir));
            }
            foreach (string file in new[] { "Web.config", "PrecompiledApp.config" })
            {
                // Both config files must exist, since File.Copy throws when its source is missing.
                File.Copy(Path.Combine(web, file), Path.Combine(Root, file));
            }
            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            // The script gets the root and the port as arguments. The paths are quoted so that
            // spaces survive bash.
            panel = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(repo, "start.sh") + "\" \"" + Root + "\" " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Up to 120 tries about a second apart, each allowed 60 seconds.
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) })
                    {
                        // Any answer but Bad Gateway counts as started. A refused connection or a
                        // timeout surfaces from .Result as AggregateException and is retried.
                        if (client.GetAsync(BaseUrl + "SignIn?userName=admin").Result.StatusCode != HttpStatusCode.BadGateway) return;
                    }
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(1000);
            }
            throw new InvalidOperationException("The panel did not start.");
        }

        /// <summary>A browser-like client, signed in through the sign-in stand-in as the given user.</summary>
        public HttpClient SignIn(string userName)
        {
            // Each client has its own cookie container, so users keep separate sessions. Redirects
            // are not followed, so the sign-in 302 and any later redirect reach the test
            // unchanged.
            var client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri(BaseUrl),
                Timeout = TimeSpan.FromSeconds(120)
            };
            Assert.Equal(HttpStatusCode.Redirect, client.GetAsync("SignIn?userName=" + userName).Result.StatusCode);
            return client;
        }

        public static string Get(HttpClient client, string url)
        {
            HttpResponseMessage response = client.GetAsync(url).Result;
            string body = response.Content.ReadAsStringAsync().Result;
            // The body goes into the failure message, so a failing request shows what the panel
            // said.
            Assert.True(response.IsSuccessStatusCode, url + " answered " + response.StatusCode + ": " + body);
            return body;
        }

        public static JToken Post(HttpClient client, string url, params string[] form)
        {
            HttpResponseMessage response = client.PostAsync(url, Form(form)).Result;
            string body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, url + " answered " + response.StatusCode + ": " + body);
            // Throws if the body is not JSON.
            return JToken.Parse(body);
        }

        /// <summary>A form's body from its "name=value" fields, in order (a name may repeat).</summary>
        public static FormUrlEncodedContent Form(params string[] fields)
        {
            // Splits only at the first '=', so a value that holds '=' stays whole. A field without
            // any '=' has no second part and throws.
            return new FormUrlEncodedContent(fields.Select(f => f.Split(new[] { '=' }, 2)).Select(p => new System.Collections.Generic.KeyValuePair<string, string>(p[0], p[1])));
        }

        /// <summary>The anti-forgery token that a form's page holds.</summary>
        public static string Token(string html)
        {
            // Gives an empty string when no such hidden input is found. The attributes must appear
            // in exactly this order.
            return System.Text.RegularExpressions.Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>A data file of the running panel's copy, as it stands now.</summary>
        public JToken Data(string file)
        {
            // Read from disk on every call, so it shows whatever the panel has written so far.
            return JToken.Parse(File.ReadAllText(Path.Combine(Root, "App_Data", file)));
        }

        /// <summary>Changes a data file of the running panel's copy, as records stored by other means would.</summary>
        public void Edit(string file, Action<JToken> change)
        {
            string path = Path.Combine(Root, "App_Data", file);
            // Decimal floats and unparsed dates let numbers and date strings keep their text when
            // the file is written back.
            var keep = new JsonSerializerSettings { FloatParseHandling = FloatParseHandling.Decimal, DateParseHandling = DateParseHandling.None };
            JToken data = JsonConvert.DeserializeObject<JToken>(File.ReadAllText(path), keep);
            change(data);
            File.WriteAllText(path, JsonConvert.SerializeObject(data, Formatting.Indented));
        }

        public void Dispose()
        {
            // Sends SIGTERM to the bash process that start.sh runs in, then gives it up to ten
            // seconds before the folder is deleted.
            Process.Start("kill", "-TERM " + panel.Id).WaitForExit();
            panel.WaitForExit(10000);
            Directory.Delete(Root, true);
        }

        private static int FreePort()
        {
            // Port 0 makes the system choose a free port. The listener is stopped right away so
            // the panel can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Copy(string from, string to)
        {
            if (!Directory.Exists(from)) return;
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            // Recurses into subfolders, so the whole tree is copied.
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }

    /// <summary>
    /// xUnit builds a single PanelFixture for every class marked [Collection("Panel")] and does not
    /// run those classes in parallel with each other.
    /// </summary>
    [CollectionDefinition("Panel")]
    public class PanelCollection : ICollectionFixture<PanelFixture>
    {
    }
}
