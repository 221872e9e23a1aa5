/*
 * Checks the system-services page for the primary server and for a picked secondary server: which
 * services each lists, which row buttons a service gets from its run and startup state, and how
 * row commands change that state. Buttons cuts one service's row out of the grid and returns its
 * button names in order, so an assertion can read the state from them. The command tests post to
 * SystemServices/{command} with a server IP and a service name and read Status from the JSON
 * answer, 1 for done and 0 for refused. They then read the fixture's servers.json to see what was
 * stored.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class SystemServicesTests
    {
        private readonly PanelFixture panel;

        public SystemServicesTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The buttons of one service's row in a services grid.</summary>
        private static string[] Buttons(string html, string service)
        {
            // Singleline lets the lazy group run across line breaks and stop at the row's first
            // closing tr; a missing row fails with the service's name instead of yielding no
            // buttons.
            Match row = Regex.Match(html, "<tr data-ServiceName=\"" + service + "\">(.*?)</tr>", RegexOptions.Singleline);
            Assert.True(row.Success, service + " is not in the grid");
            // Only name attributes starting with btn count, in document order, so the expected
            // arrays check order as well as content.
            return Regex.Matches(row.Groups[1].Value, "name=\"(btn\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void PageShowsPrimaryServerServicesWithButtonsThatFitTheirState()
        {
            string html = PanelFixture.Get(panel.SignIn("admin"), "SystemServices");
            Assert.Contains("System services", html);
            // W3SVC runs with automatic start, so it offers Stop, Pause and the switch to Manual;
            // the paused Spooler offers Continue and the switch to Automatic instead.
            Assert.Equal(new[] { "btnStop", "btnPause", "btnRestart", "btnManual", "btnDisable" }, Buttons(html, "W3SVC"));
            Assert.Equal(new[] { "btnContinue", "btnRestart", "btnAutomatic", "btnDisable" }, Buttons(html, "Spooler"));
            Assert.DoesNotContain("MSExchangeIS", html);
        }

        [Fact]
        public void PickingASecondaryServerListsThatServersServices()
        {
            var admin = panel.SignIn("admin");
            var servers = JArray.Parse(PanelFixture.Get(admin, "SystemServices/GetAllSecondaryServers?credentialType=iaas"));
            // The order of the Text values is checked, and index 1, HyperV01, is the server picked
            // below.
            Assert.Equal(new[] { "Mail01", "HyperV01", "Linux01", "Office365 Cloud", "Backup01" }, servers.Select(s => (string)s["Text"]));
            string html = PanelFixture.Get(admin, "SystemServices/ListServices?serverIp=" + servers[1]["Value"]);
            Assert.Contains("data-ServiceName=\"vmms\"", html);
            Assert.DoesNotContain("W3SVC", html);
            // The grid's postback URL keeps the server, so a reload stays on it.
            Assert.Contains("serverIp=" + servers[1]["Value"], Regex.Match(html, "data-uri=\"([^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void RowCommandsChangeTheServicesStateOnEachServer()
        {
            var admin = panel.SignIn("admin");
            // Starting MSSQLSERVER succeeds, and its buttons then show it running with manual
            // start.
            Assert.Equal(1, (int)PanelFixture.Post(admin, "SystemServices/Start", "serverIp=", "serviceName=MSSQLSERVER")["Status"]);
            Assert.Equal(new[] { "btnStop", "btnPause", "btnRestart", "btnAutomatic", "btnDisable" },
                Buttons(PanelFixture.Get(admin, "SystemServices/ListServices?serverIp="), "MSSQLSERVER"));

            string mail = "serverIp=192.0.2.11";
            // Each command must succeed from the state the one before it left: Pause from running,
            // Continue back to running, Stop, Restart from stopped back to running, then startup
            // Manual, Automatic and finally Disabled.
            foreach (string command in new[] { "Pause", "Continue", "Stop", "Restart", "Manual", "Automatic", "Disable" })
            {
                Assert.Equal(1, (int)PanelFixture.Post(admin, "SystemServices/" + command, mail, "serviceName=MSExchangeIS")["Status"]);
            }
            // Reading servers.json checks that the state was stored, not only rendered.
            JToken service = panel.Data("servers.json").First(s => (string)s["ServerIp"] == "192.0.2.11")["Services"].First(s => (string)s["ServiceName"] == "MSExchangeIS");
            Assert.Equal("Running", (string)service["ServiceStatus"]);
            Assert.Equal("Disabled", (string)service["StartupStatus"]);
            // A running, disabled service offers neither Manual nor Automatic, leaving four
            // buttons.
            Assert.Equal(new[] { "btnStop", "btnPause", "btnRestart", "btnDisable" }, Buttons(PanelFixture.Get(admin, "SystemServices/ListServices?" + mail), "MSExchangeIS"));
        }

        [Fact]
        public void CommandsThatDoNotFitTheStateFailAndChangeNothing()
        {
            var admin = panel.SignIn("admin");
            JToken answer = PanelFixture.Post(admin, "SystemServices/Start", "serverIp=192.0.2.12", "serviceName=vmms");
            Assert.Equal(0, (int)answer["Status"]);
            Assert.Contains("not stopped", (string)answer["ErrorDescription"]);
            Assert.Equal(0, (int)PanelFixture.Post(admin, "SystemServices/Continue", "serverIp=192.0.2.12", "serviceName=vmms")["Status"]);
            Assert.Equal(new[] { "btnStop", "btnPause", "btnRestart", "btnManual", "btnDisable" }, Buttons(PanelFixture.Get(admin, "SystemServices/ListServices?serverIp=192.0.2.12"), "vmms"));
        }

        [Fact]
        public void OnlyTheHostAdminReachesTheServices()
        {
            // A client is refused the page and a reseller a command, both with 403.
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("client").GetAsync("SystemServices").Result.StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("reseller").PostAsync("SystemServices/Stop?serverIp=&serviceName=W3SVC", null).Result.StatusCode);
        }
    }
}
