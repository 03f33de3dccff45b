/*
 * Encrypts a string with AES and returns Base64: the text is UTF-8 encoded, written through a
 * CryptoStream into memory, and the resulting bytes are Base64-encoded.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.IO;


namespace SyviRia.Dalberio.Helpers
{
    public class CriptoHelper
    {
        public string Encrypt(string input, byte[] key)
        {
            using (Aes aesAlg = Aes.Create())
            {
                byte[] encrypted;
                byte[] bytes = Encoding.UTF8.GetBytes(input);

                // CreateEncryptor throws unless the key is 16, 24 or 32 bytes long.
                using (ICryptoTransform encryptor = aesAlg.CreateEncryptor(key, new byte[16]))
                {
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            csEncrypt.Write(bytes, 0, bytes.Length);
                            // Writes the padded final block; without it ToArray would miss the
                            // last block.
                            csEncrypt.FlushFinalBlock();

                            encrypted = msEncrypt.ToArray();
                        }
                    }
                }

                return Convert.ToBase64String(encrypted);
            }
        }

    }
}
