/*
 * Turns text into Base64 DES ciphertext and back, using one fixed byte array as both key and IV.
 * Nothing varies between calls, so the same input always yields the same output. Address relies on
 * this when it re-encrypts a password to find its stored UniqueKey.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace DDNS_Update.Classes
{
    public class Utils
    {
        public Utils()
        {
        }

        //Encrypt a string and return a encrypted string
        public string Encrypt(string originalString)
        {
            if (String.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("The string which needs to be encrypted can not be null.");
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // FlushFinalBlock writes the padded last block; without it the final bytes would be
            // missing from the stream.
            cryptoStream.FlushFinalBlock();
            writer.Flush();
            // GetBuffer can hold unused space past the data, so only Length bytes are encoded.
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
        }

        //Decrypt a string and return as a non-encrypted state
        public string Decrypt(string cryptedString)
        {
            // Null passes through as null instead of throwing.
            if (cryptedString == null)
            {
                return null;
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(cryptoStream);
            return reader.ReadToEnd();
        }

        private static byte[] bytes = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
    }
}
