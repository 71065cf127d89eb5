using System;
using System.Security.Cryptography;
using System.Text;

namespace SAMLibrary
{
    /// <summary>
    /// Hashes for row ids and the reverse of the stored form of the database password.
    /// </summary>
    public class HashUtility
    {
        /// <summary>
        /// The lowercase hex SHA-256 digest of the UTF-8 text.
        /// </summary>
        public static string SHA256(string text)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                StringBuilder builder = new StringBuilder();
                foreach (byte b in hash) builder.Append(b.ToString("x2"));
                return builder.ToString();
            }
        }

        /// <summary>
        /// config.xml stores the password as Base64 of its UTF-8 text.
        /// </summary>
        public static string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
        }
    }
}
