using System;
using System.Security.Cryptography;
using System.Text;

namespace QuabeLor
{
    /// <summary>
    /// The fiscal hash of documents: each document's hash covers its date, creation time, number,
    /// total and the previous document's hash, so the documents of a series form a chain that
    /// breaks if one of them changes.
    /// </summary>
    public static class MioSecurity
    {
        /// <summary>
        /// SHA-256 of the UTF-8 text, as Base64 (44 characters), or as upper-case hexadecimal
        /// (64 characters) for region 3 documents. Both are long enough for the 4 characters the
        /// document's QR code takes from positions 1, 11, 21 and 31.
        /// </summary>
        public static string Encript(string texto, bool regiao3)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(texto ?? ""));
            if (!regiao3) return Convert.ToBase64String(hash);
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
