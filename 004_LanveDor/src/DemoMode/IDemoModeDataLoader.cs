using System.Threading.Tasks;

namespace LanveDor.DemoMode
{
    /// <summary>
    /// Class that implement this interface will be used to load demo mode data from different source.
    /// </summary>
    public interface IDemoModeDataLoader
    {
        /// <summary>
        /// Asynchronous; await it before relying on the loaded demo data.
        /// </summary>
        Task LoadData();
    }
}
