/*
 * Contract for a startup sequence that is run by awaiting Begin.
 */
using System.Threading.Tasks;

namespace LanveDor
{
    public interface IStartupFlow
    {
        Task Begin();
    }
}
