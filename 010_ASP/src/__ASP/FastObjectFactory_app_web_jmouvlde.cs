/*
 * Holds one private static method per view page, each returning a new instance of that page; the
 * private constructor prevents creating the holder itself.
 */
namespace __ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    internal class FastObjectFactory_app_web_jmouvlde {
        
        private FastObjectFactory_app_web_jmouvlde() {
        }
        
        private static object Create_ASP__Page_Views_Organizations_ListOrganizations_cshtml() {
            return new ASP._Page_Views_Organizations_ListOrganizations_cshtml();
        }
        
        private static object Create_ASP__Page_Views_Organizations_Index_cshtml() {
            return new ASP._Page_Views_Organizations_Index_cshtml();
        }
    }
}
