using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuabeLor.Business
{
    /// <summary>
    /// Encryption of stored secrets (the database password in the app config): AES-CBC with a key
    /// derived from a pass phrase and a salt (PBKDF2 with the named hash and iteration count); the
    /// text is Base64 of a random IV followed by the cipher text.
    /// </summary>
    public static class SecurityRGPD
    {
        private static byte[] DeriveKey(string passPhrase, string salt, string hashAlgorithm, int iterations, int keySize)
        {
            using (var kdf = new Rfc2898DeriveBytes(passPhrase, Encoding.UTF8.GetBytes(salt), iterations, new HashAlgorithmName(hashAlgorithm)))
                return kdf.GetBytes(keySize / 8);
        }

        public static string EncryptData(string plainText, string passPhrase, string salt, string hashAlgorithm, int iterations, int keySize)
        {
            using (var aes = Aes.Create())
            {
                aes.KeySize = keySize;
                aes.Key = DeriveKey(passPhrase, salt, hashAlgorithm, iterations, keySize);
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText ?? "");
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws when the text was not encrypted with this pass phrase and salt.
        /// </summary>
        public static string DecryptData(string cipherText, string passPhrase, string salt, string hashAlgorithm, int iterations, int keySize)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            using (var aes = Aes.Create())
            {
                int ivLength = aes.BlockSize / 8;
                if (all.Length < ivLength * 2 || all.Length % ivLength != 0)
                    throw new CryptographicException("SecurityRGPD: texto não cifrado");
                aes.KeySize = keySize;
                aes.Key = DeriveKey(passPhrase, salt, hashAlgorithm, iterations, keySize);
                byte[] iv = new byte[ivLength];
                Array.Copy(all, iv, ivLength);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(all, ivLength, all.Length - ivLength);
                    return new UTF8Encoding(false, true).GetString(plain);
                }
            }
        }

        /// <summary>
        /// True when the text is already encrypted with this pass phrase and salt (with the
        /// parameters the callers use: SHA1, 2 iterations, 256-bit key).
        /// </summary>
        public static bool CheckEncript(string text, string passPhrase, string salt)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            try
            {
                DecryptData(text, passPhrase, salt, "SHA1", 2, 256);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
