using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace QuabeLor.Utils
{
    /// <summary>
    /// Checks and hashes for values people type: empty texts, Portuguese tax numbers, passwords
    /// and PINs (stored as SHA-256 of the text followed by a salt).
    /// </summary>
    public static class Validacao
    {
        public static bool EVazio(string texto)
        {
            return string.IsNullOrWhiteSpace(texto);
        }

        /// <summary>
        /// Lowercase hex SHA-256 of texto + salt (UTF-8).
        /// </summary>
        public static string CalculateSha256(string texto, string salt)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes((texto ?? "") + (salt ?? "")));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// A new random salt (16 bytes, Base64).
        /// </summary>
        public static string GenerateSalt()
        {
            var bytes = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// An administrator password must have at least 8 characters with upper and lower case
        /// letters and digits.
        /// </summary>
        public static bool CheckPassComplexityAdmin(string password)
        {
            return !string.IsNullOrEmpty(password) && password.Length >= 8
                && password.Any(char.IsUpper) && password.Any(char.IsLower) && password.Any(char.IsDigit);
        }

        /// <summary>
        /// A Portuguese tax number: 9 digits, a valid first digit, and the mod-11 check digit.
        /// </summary>
        public static bool IsValidNIF(string nif)
        {
            if (string.IsNullOrEmpty(nif) || nif.Length != 9 || !nif.All(char.IsDigit))
                return false;
            if ("1235689".IndexOf(nif[0]) < 0 && !nif.StartsWith("45") && !nif.StartsWith("70") && !nif.StartsWith("71")
                && !nif.StartsWith("72") && !nif.StartsWith("74") && !nif.StartsWith("75") && !nif.StartsWith("77")
                && !nif.StartsWith("79") && !nif.StartsWith("90") && !nif.StartsWith("91") && !nif.StartsWith("98") && !nif.StartsWith("99"))
                return false;
            int soma = 0;
            for (int i = 0; i < 8; i++)
                soma += (nif[i] - '0') * (9 - i);
            int resto = soma % 11;
            int controlo = resto < 2 ? 0 : 11 - resto;
            return controlo == nif[8] - '0';
        }
    }
}
