namespace BRARENEX.Web.Models.Reports
{
    /// <summary>The dashboard's counts of what the signed-in user owns.</summary>
    public class PanelStatsModel
    {
        public int ServicePlans { get; set; }
        public int SoldPlans { get; set; }
        public int Customers { get; set; }
        public int StaffMembers { get; set; }
        public int ClientTickets { get; set; }
        public int Messages { get; set; }
    }
}
