using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BRARENEX.Web.Models.SnapShot;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class VmSnapShotTests
    {
        private readonly PanelFixture panel;

        public VmSnapShotTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The client's VM 1 on the hypervisor's state, as it stands now.</summary>
        private JToken Vm1(JToken servers)
        {
            // First throws if the server or the VM is missing, so a changed data file fails here
            // rather than later.
            return servers.First(s => (string)s["ServerIp"] == "192.0.2.12")["VirtualMachines"].First(v => (string)v["VmName"] == "carl-web01");
        }

        /// <summary>Gives VM 1 its three seeded snapshots and a fourth, the newest, written here (id 4), none applied.</summary>
        private void FourSnapShotsOnVm1()
        {
            // The path climbs four levels from the test run's base folder to the web project's
            // App_Data, so it depends on that folder layout.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../BRARENEX.Web/App_Data/servers.json");
            JToken vm = Vm1(JToken.Parse(File.ReadAllText(shipped)));
            ((JArray)vm["SnapShots"]).Add(JObject.FromObject(new { SnapShotId = 4, SnapShotName = "Before the test", DateTaken = DateTime.Now, Description = "Taken by a test" }));
            JToken servers = panel.Data("servers.json");
            // Only VM 1 is swapped for the rebuilt copy; the rest of the fixture's current data,
            // other tests' changes included, is written back as it is.
            Vm1(servers).Replace(vm);
            File.WriteAllText(Path.Combine(panel.Root, "App_Data", "servers.json"), servers.ToString());
        }

        private static int[] SnapShots(string html)
        {
            return Regex.Matches(html, "data-SnapShotId=\"(\\d+)\"").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        [Fact]
        public void TheOwnerSeesTheMachinesSnapShotsNewestFirst()
        {
            FourSnapShotsOnVm1();
            string html = PanelFixture.Get(panel.SignIn("client"), "Vm/SnapShot/1");
            Assert.Contains("carl-web01", html);
            // Newest first: 4, taken at run time, then the seeded 3, 2 and 1.
            Assert.Equal(new[] { 4, 3, 2, 1 }, SnapShots(html));
            Assert.Contains("Before PHP upgrade", html);
        }

        [Fact]
        public void ApplyRevertsTheMachineToTheSnapShot()
        {
            FourSnapShotsOnVm1();
            JToken answer = PanelFixture.Post(panel.SignIn("client"), "Vm/ApplySnapShot", "vmId=1", "snapShotId=2");
            Assert.True((bool)answer["IsSuccess"]);
            // The success message also comes in ErrorDescription.
            Assert.Equal("The machine was reverted to the snapshot.", (string)answer["ErrorDescription"]);
            Assert.Equal(2, (int)Vm1(panel.Data("servers.json"))["AppliedSnapShotId"]);
        }

        [Fact]
        public void RemoveDropsTheSnapShotOnceAndAnAgainIsRefused()
        {
            FourSnapShotsOnVm1();
            var client = panel.SignIn("client");
            Assert.True((bool)PanelFixture.Post(client, "Vm/DeleteSnapShot", "vmId=1", "snapShotId=4")["IsSuccess"]);
            Assert.True((bool)PanelFixture.Post(client, "Vm/DeleteSnapShot", "vmId=1", "snapShotId=1")["IsSuccess"]);
            // After dropping the newest and the oldest, 3 and 2 are left.
            Assert.Equal(new[] { 3, 2 }, SnapShots(PanelFixture.Get(client, "Vm/ListSnapShots/1")));

            JToken again = PanelFixture.Post(client, "Vm/DeleteSnapShot", "vmId=1", "snapShotId=4");
            Assert.False((bool)again["IsSuccess"]);
            Assert.Equal("No such snapshot on this machine.", (string)again["ErrorDescription"]);
            Assert.Equal(2, Vm1(panel.Data("servers.json"))["SnapShots"].Count());
        }

        [Fact]
        public void OnlyTheOwnerOrTheHostReachesAMachine()
        {
            var reseller = panel.SignIn("reseller");
            // VM 1 is the client's, so the reseller gets 404 and a refused apply, while the admin
            // reaches VM 2 as well.
            Assert.Equal(HttpStatusCode.NotFound, reseller.GetAsync("Vm/SnapShot/1").Result.StatusCode);
            Assert.False((bool)PanelFixture.Post(reseller, "Vm/ApplySnapShot", "vmId=1", "snapShotId=2")["IsSuccess"]);
            Assert.Equal(new[] { 1 }, SnapShots(PanelFixture.Get(panel.SignIn("admin"), "Vm/SnapShot/2")));
        }

        [Fact]
        public void ThePageHoldsAllRowsAndRefreshRowTheOne()
        {
            var all = new[] { 1, 3, 2 }.Select(i => new VirtualMachineSnapshotModel { SnapShotId = i, DateTaken = new DateTime(2026, 1, i) }).ToList();
            // Rows sorts by DateTaken descending, so Jan 3, 2 and 1 give ids 3, 2, 1. Page 2 is
            // empty because all three rows fit on page 1. With the third argument true, only the
            // snapshot whose id is the fourth argument is kept.
            Assert.Equal(new[] { 3, 2, 1 }, VirtualMachineSnapshotsListModel.Rows(all, 1, false, 0).Select(s => s.SnapShotId));
            Assert.Empty(VirtualMachineSnapshotsListModel.Rows(all, 2, false, 0));
            Assert.Equal(new[] { 2 }, VirtualMachineSnapshotsListModel.Rows(all, 1, true, 2).Select(s => s.SnapShotId));
        }
    }
}
