using System.Collections.Generic;

namespace BRARENEX.Web.Models.Resource
{
    /// <summary>A resource of the catalogue that plans are made of.</summary>
    public class ResourceModel
    {
        public int ResourceId { get; set; }
        public string DisplayName { get; set; }
        public string SystemName { get; set; }
        /// <summary>The section: "global", "system" (one section per server role) or another group.</summary>
        public string ResourceType { get; set; }
        /// <summary>The server role of a "system" resource.</summary>
        public string ServerRoleTypes { get; set; }
        public int DisplayIndex { get; set; }
        /// <summary>"manual": the plan names the role's provider.</summary>
        public string ProviderSelection { get; set; }
        /// <summary>The providers of the role that offer this resource, space-separated.</summary>
        public string SupportedRoleProviders { get; set; }
        /// <summary>"limit": a quantity that caps use.</summary>
        public string ResourceBehaviourType { get; set; }
        public int DefaultValue { get; set; }
        public List<ResourceComponentModel> ResourceComponents { get; set; }
    }

    /// <summary>A setting of a resource (its default value), or a plan's value of it.</summary>
    public class ResourceComponentModel
    {
        public string ComponentName { get; set; }
        public string Value { get; set; }
    }
}
