/*
 * Copies a string of text to the device clipboard.
 */
using LanveDor.Services.Models;

namespace LanveDor.Services
{
    public interface IClipboardService
    {
        void CopyToClipboard(string text);
    }
}
