using System;
using System.Text;

namespace PeltaRio
{
    /// <summary>
    /// Encoding of the login file Robot/extras/nll21bl.dll: the Base64 of the UTF-8 JSON text.
    /// </summary>
    public static class CryptorEngine
    {
        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        public static string Base64Decode(string base64EncodedData)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64EncodedData));
        }
    }
}
