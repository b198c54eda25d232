/*
 * Encrypts text with AES under a fixed key into Base64, decrypts it back, and wraps Json.NET
 * serialization. Encrypto puts a random IV in front of each cipher text and Decrypto reads it back
 * from there, so Decrypto only accepts Encrypto's output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace DalvaTo.Api.Common
{
    /// <summary>
    /// 对称加密: the API envelope's cipher. UTF-8 text in, Base64 text out (a fresh IV before the
    /// cipher text), and back. The app and the API server share this class and so its key.
    /// </summary>
    public class SymmetricMethod
    {
        /// <summary>
        /// The 32-byte SHA-256 digest of a fixed string gives AES a 256-bit key, computed once per
        /// process.
        /// </summary>
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DalvaTo.Api.Common.SymmetricMethod"));

        public string Encrypto(string source)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    // The IV is written first, unencrypted, so Decrypto can find it, and the same
                    // text gives different output on each call.
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(source);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    // This runs only after the CryptoStream is disposed, which writes the final
                    // padded block.
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public string Decrypto(string source)
        {
            var data = Convert.FromBase64String(source);
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                // BlockSize is 128 bits, so the IV is 16 bytes. A 5-byte text gives a 16-byte IV
                // plus one 16-byte padded block: 32 bytes, or 44 Base64 characters.
                var iv = new byte[aes.BlockSize / 8];
                // Input shorter than 16 bytes throws here.
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }

    /// <summary>
    /// Base64 编码
    /// </summary>
    public class Base64
    {
    }

    /// <summary>
    /// JSON 序列化
    /// </summary>
    public class JsonSerizlize
    {
        public string ReturnData(object data)
        {
            return JsonConvert.SerializeObject(data);
        }

        public T JsonToT<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
