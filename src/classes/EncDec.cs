/*
 * Encrypts a string with Rijndael in CBC mode and returns the ciphertext as Base64. The key and IV
 * strings are turned into their UTF-8 bytes. The message is written through a StreamWriter into a
 * CryptoStream that fills a MemoryStream, and the Base64 text of that buffer is the result.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace SudokuGenerator.classes
{
    public class EncDec
    {
        public static string EncryptString(string message, string KeyString, string IVString)
        {
            byte[] Key = System.Text.Encoding.UTF8.GetBytes(KeyString);
            byte[] IV = System.Text.Encoding.UTF8.GetBytes(IVString);
            string final_encrypted_string = null;

            RijndaelManaged rijndel = new RijndaelManaged();
            rijndel.Key = Key;
            rijndel.IV = IV;
            rijndel.Mode = CipherMode.CBC;

            try
            {
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, rijndel.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    using (StreamWriter sw = new StreamWriter(cs))
                    {
                        sw.Write(message);
                        // Closing the writer also closes the CryptoStream, which writes the padded
                        // last block; ms.ToArray must run after that or the output is cut short.
                        sw.Close();
                    }
                    cs.Close();
                }
                byte[] encrypted = ms.ToArray();
                final_encrypted_string = Convert.ToBase64String(encrypted);
                ms.Close();

            }
            catch (CryptographicException e)
            {
                Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
                return null;
            }
            catch (UnauthorizedAccessException e)
            {
                Console.WriteLine("A file error occurred: {0}", e.Message);
                return null;
            }

            catch (Exception e)
            {
                Console.WriteLine("An error occurred: {0}", e.Message);
            }
            finally
            {
                rijndel.Clear();
            }
            return final_encrypted_string;

        }

    }
}
