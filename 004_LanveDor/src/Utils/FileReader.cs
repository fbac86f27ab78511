/*
 * Reads a file at a path as text or as raw bytes.
 */
namespace LanveDor.Utils
{
    public interface IFileReader
    {
        string ReadFile(string filePath);
        byte[] ReadFileBytes(string filePath);
    }
}
