using System;
using System.Security.Cryptography;
using System.Text;

namespace Assets.GameScripts
{
     /// <summary>
     /// Computes an MD5 of a string's UTF-8 bytes and keeps it as lowercase hex.
     /// </summary>
     public class BoostMD5
    {
        /// <summary>
        /// Always 32 characters: 16 digest bytes, two hex digits each.
        /// </summary>
        public string hash;

        // Hash an input string and store the hash as
        // a 32 character hexadecimal string.
        public BoostMD5(string source)
        {
            // Create a new instance of the MD5 object.
            using (MD5 md5Hash = MD5.Create())
            {
                // Hash the input.
                hash = GetMd5Hash(md5Hash, source);

                // Display the hash.
                Console.WriteLine("The MD5 hash of " + source + " is: " + hash + ".");

                // Verify a hash against a string.
                Console.WriteLine("Verifying the hash...");
                // Rehashes with the same MD5 instance, so this check only reports to the console
                // and never changes hash.
                if (VerifyMd5Hash(md5Hash, source, hash))
                {
                    Console.WriteLine("The hashes are the same.");
                }
                else
                {
                    Console.WriteLine("The hashes are not same.");
                }
            }
        }
        // Verify an MD5 hash.
        static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // Hash the input.
            string hashOfInput = GetMd5Hash(md5Hash, input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // Case is ignored, so an uppercase hex string still matches the lowercase one built
            // here.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        static string GetMd5Hash(MD5 md5Hash, string input)
        {

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two digits, e.g. 5 becomes "05", keeping the string
                // length fixed.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
    }
}
