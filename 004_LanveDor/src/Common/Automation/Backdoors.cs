/*
 * Collects the string names of automation hooks for login state, forced logout, proxy rewrites and
 * device or brand queries, so every reference to a hook uses the same spelling.
 */
namespace LanveDor.Common.Automation
{
    public static class Backdoors
    {
        public const string FORCE_LOGOUT = "forceLogout";
        public const string GET_USER_AGENT = "getUserAgent";
        public const string GET_BRAND_NAME = "getBrandName";
        public const string ADD_RESPONSE_REWRITE = "addResponseRewrite";
        public const string CLEAR_PROXY_SETTINGS = "clearProxySettings";
        public const string IS_LOGGED_OUT = "isLoggedOut";
        public const string GET_OS_VERSION = "getOsVersion";
        public const string IS_LOGGED_IN = "isLoggedIn";
    }
}
