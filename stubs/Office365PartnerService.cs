// STAND-IN for the Office 365 partner service, which sells the Office 365 offers of each region. No service is
// contacted: the offers of each region are kept in the data file that Web.config's Office365OffersFile names.
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web.Hosting;
using BRARENEX.Web.Models.Office365;
using Newtonsoft.Json;

namespace BRARENEX.Web.Stubs
{
    public static class PartnerService
    {
        /// <summary>The offers of a region (by its code); none for a region that the service does not serve.</summary>
        public static List<Office365Offer> GetOffers(string region)
        {
            string path = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["Office365OffersFile"]);
            var regions = JsonConvert.DeserializeObject<Dictionary<string, List<Office365Offer>>>(File.ReadAllText(path));
            List<Office365Offer> offers;
            return region != null && regions.TryGetValue(region, out offers) ? offers : new List<Office365Offer>();
        }
    }
}
