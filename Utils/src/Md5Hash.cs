using System.Security.Cryptography;
using System.Text;

namespace Utils
{
    public static class Md5Hash
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes, as lower-case hex.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
