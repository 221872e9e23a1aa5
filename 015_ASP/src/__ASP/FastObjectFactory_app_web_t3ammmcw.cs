/*
 * Exposes a private static method that creates a new gateway index page; the private constructor
 * blocks outside instantiation.
 */
namespace __ASP {
    internal class FastObjectFactory_app_web_t3ammmcw {
        
        private FastObjectFactory_app_web_t3ammmcw() {
        }
        
        private static object Create_ASP__Page_Views_Gateway_Index_cshtml() {
            return new ASP._Page_Views_Gateway_Index_cshtml();
        }
        
    }
}
#pragma warning restore 1591
