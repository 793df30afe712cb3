/*
 * Adds two string helpers: one returns the text between two markers, and the other decrypts Base64
 * RSA ciphertext with an XML key into UTF-8 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        public static string GetBetween(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            // Example: "a[b]c" with "[" and "]" finds "[" at 1, starts at 2, finds "]" at 3 and
            // returns "b"; a missing marker gives an empty string.
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(key);
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
            }
        }
    }
}
