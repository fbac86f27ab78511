/*
 * Opens a map at an Address with a caption. Every other argument is optional and defaults to null,
 * except source, which defaults to "Home".
 */
using LanveDor.Services.Models;

namespace LanveDor.Environment
{
    public interface IOpenMapTask
    {
        void OpenMap(string caption,
                     Address location,
                     string jobId = null,
                     string jobNumber = null,
                     string jobTitle = null,
                     string jobCompany = null,
                     string source = "Home",
                     string interviewId = null,
                     string sisterBrand = null);
    }
}
