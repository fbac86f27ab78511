/*
 * Hashes strings one-way: UTF-8 bytes go through SHA-512, and the 64-byte digest comes back as
 * 88-character Base64 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LanveDor.Services
{
    public class CryptographyService : ICryptographyService
    {
        public string HashString(string value)
        {
            return HashSHA512(value);
        }

        private static string HashSHA512(string value)
        {
            // A null value throws from GetBytes.
            using (var sha512 = SHA512.Create())
                return Convert.ToBase64String(sha512.ComputeHash(Encoding.UTF8.GetBytes(value)));
        }
    }
}
