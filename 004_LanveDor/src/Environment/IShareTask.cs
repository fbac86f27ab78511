/*
 * Shares a title and text asynchronously, returning a Task to await.
 */
using System.Threading.Tasks;

namespace LanveDor.Environment
{
    public interface IShareTask
    {
        Task ShareText(string title, string text);
    }
}
