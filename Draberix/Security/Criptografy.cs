using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Draberix.Security
{
    /// <summary>
    /// The one-way form in which the program sends a secret to its services: the SHA-256 of the
    /// text (UTF-8) in lower-case hex.
    /// </summary>
    public static class Criptografy
    {
        public static string Crypto(string texto)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(texto ?? "")).Select(b => b.ToString("x2")));
        }
    }
}
