using System;

namespace VeldaZa.Tools
{
    public class XorEncryptor
    {
        /// <summary>
        /// Utility Class to support symmetrical encryption.  It takes the string to be encrypted
        /// and applies XOR to it with the given secret key.  When applied again it decrypts
        /// the string.
        /// </summary>
        /// <remarks>Risks Patterns in Secret Key allow easy cracking!</remarks>
        public static class EncryptorDecryptor
        {
            /// <summary>
            /// Encrypt a given string data to another string.
            /// </summary>
            /// <param name="textToEncrypt">String Data to encrypt</param>
            /// <param name="key">Secret Key</param>
            /// <returns>Encrypted string</returns>
            public static string EncryptDecrypt(string textToEncrypt, string key)
            {
                // Applying the same key twice restores the input, since (c ^ k) ^ k == c.
                System.Text.StringBuilder inSb = new System.Text.StringBuilder(textToEncrypt);
                // Output has the same length as the input; empty text gives an empty string.
                System.Text.StringBuilder outSb = new System.Text.StringBuilder(textToEncrypt.Length);

                int len = textToEncrypt.Length;
                // The key must be non-empty whenever the text is non-empty; otherwise key[0]
                // throws IndexOutOfRangeException.
                int keyLen = key.Length;
                int keyPos = 0;

                //Loop Through Pass String Character by Character
                for (int i = 0; i < len; i++)
                {
                    //Get Next Character from Secret Key
                    char secretKeyChar = key[keyPos];

                    //Get Character from Pass String From Current Offset
                    char strChar = inSb[i];

                    //Get Actual Character to be Save from both Sides
                    strChar = (char)(strChar ^ secretKeyChar);

                    //Append to a New String Builder
                    outSb.Append(strChar);
                    // The key repeats across the text: key "ab" on five characters uses a, b, a,
                    // b, a.
                    keyPos++;

                    //If reached last Secret Key Position then roll back to Initial One
                    if (keyPos == keyLen)
                        keyPos = 0;
                }
                return outSb.ToString();
            }

            /// <summary>
            /// Encrypt a given byte data to another byte array.
            /// </summary>
            /// <param name="textToEncrypt">Byte Data to encrypt</param>
            /// <param name="key">Secret Key</param>
            /// <returns>Encrypted bytes</returns>
            public static byte[] EncryptDecrypt(byte[] textToEncrypt, string key)
            {
                // Each key char is reduced modulo 255 to fit a byte, e.g. 300 becomes 45; an empty
                // key throws for non-empty data.
                int keyLen = key.Length;
                int keyPos = 0;

                // The input array is left unchanged; a new array of equal length is returned.
                byte[] outBytes = new byte[textToEncrypt.Length];

                //Loop Through Pass Data Byte by Byte
                for (int i = 0; i < textToEncrypt.Length; i++)
                {
                    //Get Next Character from Secret Key
                    byte secretKeyChar = (byte)(key[keyPos] % 255);

                    //Get Byte from Pass Data From Current Offset
                    byte strChar = textToEncrypt[i];

                    //Get Actual Byte to be Save from both Sides
                    outBytes[i] = (byte)(strChar ^ secretKeyChar);
                    keyPos++;

                    //If reached last Secret Key Position then roll back to Initial One
                    if (keyPos == keyLen)
                        keyPos = 0;
                }
                return outBytes;
            }
        }
    }
}
