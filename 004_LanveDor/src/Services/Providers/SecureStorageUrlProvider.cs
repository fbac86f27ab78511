/*
 * Returns constant strings for a storage-service endpoint, its header key and a file identifier.
 */
namespace LanveDor.Services.Providers
{
    public class SecureStorageUrlProvider : ISecureStorageUrlProvider
    {
        public string SecureStorageUrl => $"https://api.storage.example/storage-service/storage/";
        public string SecureStorageHeaderKey => $"<SECURE_STORAGE_API_KEY>";
        public string FileID => $"<SECURE_STORAGE_FILE_ID>";
    }
}
