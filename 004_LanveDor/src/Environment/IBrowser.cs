/*
 * Opens a URL either through OpenUrl or explicitly in a browser.
 */
namespace LanveDor.Environment
{
    public interface IBrowser
    {
        void OpenUrl(string url);

        void OpenUrlInBrowser(string url);
    }
}
