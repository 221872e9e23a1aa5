using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>The settings of a Microsoft Online (Office 365) role: the partner service, its logins, and the regions sold.</summary>
    public class Office365ServerRole
    {
        public string SelectedOffice365ServerType { get; set; }
        [Required]
        public string Authority { get; set; }
        [Required]
        public string PartnerServiceApiRoot { get; set; }
        public string DomainSuffix { get; set; }
        [Required]
        public string CSPUserName { get; set; }
        [DataType(DataType.Password)]
        public string CSPUserPassword { get; set; }
        [Required]
        public string UserApplicationId { get; set; }
        [Required]
        public string ApplicationSecret { get; set; }
        [Required]
        public string ApplicationDomain { get; set; }
        [Required]
        public string ApplicationId { get; set; }
        /// <summary>The abbreviations of the countries that the role sells in.</summary>
        public List<string> Regions { get; set; }

        /// <summary>The form's choices, from the data file: the server types, and every country (a selected one's abbreviation ends in ':').</summary>
        [JsonIgnore]
        public IEnumerable<SelectListItem> Office365ServerTypes { get; set; } = new List<SelectListItem>();
        [JsonIgnore]
        public List<Country> Countries { get; set; }
    }

    public class Country
    {
        public string Abbrivation { get; set; }
        public string CountryName { get; set; }
    }
}
