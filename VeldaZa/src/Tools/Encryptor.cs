/*
 * Encrypts a string to Base64 and back with Rijndael using a key and IV derived from a password.
 * Encrypt and Decrypt both call Crypt, which runs the same derivation and only switches the
 * transform direction and the text encodings. Any failure returns null instead of throwing.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace VeldaZa.Tools
{
    public class Encryptor
    {
        public static string Encrypt(string data, string password)
        {
            return Crypt(data, password, true);
        }

        public static string Decrypt(string data, string password)
        {
            return Crypt(data, password, false);
        }
        
        /// <param name="password">Heslo pro sifrovani</param>
        /// <param name="encrypt">false = decrypt</param>
        private static string Crypt(string data, string password, bool encrypt)
        {
            byte[] saltArray = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            try
            {
                byte[] dataArray;
                if (encrypt)
                {
                    dataArray = System.Text.Encoding.Unicode.GetBytes(data);
                }
                else
                {
                    dataArray = Convert.FromBase64String(data);
                }

                // Same password and salt always give the same bytes, which is what lets Decrypt
                // rebuild the key Encrypt used.
                PasswordDeriveBytes secretKey = new PasswordDeriveBytes(password, saltArray);

                // Create a encryptor from the existing SecretKey bytes.
                Rijndael aesEncryptor = Rijndael.Create();
                // The two GetBytes calls read successive output from the same deriver, so the key
                // must be taken before the IV in both directions.
                aesEncryptor.Key = secretKey.GetBytes(32);
                aesEncryptor.IV = secretKey.GetBytes(16);

                using (ICryptoTransform cryptoTransform = encrypt ? aesEncryptor.CreateEncryptor() : aesEncryptor.CreateDecryptor())
                {
                    using (MemoryStream msTarget = new MemoryStream())
                    {
                        using (CryptoStream csTarget = new CryptoStream(msTarget, cryptoTransform, CryptoStreamMode.Write))
                        {
                            // Write destination data
                            csTarget.Write(dataArray, 0, dataArray.Length);
                            // Writes the final padded block; without it the last block would be
                            // missing from msTarget.
                            csTarget.FlushFinalBlock();

                            if (encrypt)
                            {
                                return Convert.ToBase64String(msTarget.ToArray());
                            }
                            else
                            {
                                return (System.Text.Encoding.Unicode.GetString(msTarget.ToArray()));
                            }

                        }
                    }
                }

            }
            catch
            {
                return null;
            }
        }
    }
}
