/*
 * Builds an MD5 hash of a text with a fixed suffix appended, and compares two byte arrays for
 * equality.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace syrolia.Utils
{
    internal class Utils
    {
        private Utils()
        {
        }

        public static byte[] CreateHash(StringBuilder objStringBuilder)
        {
            // The builder's text is followed by the fixed sentence before UTF-8 encoding; the hash
            // is 16 bytes.
            var objBytes = Encoding.UTF8.GetBytes(objStringBuilder + "Die Störche fliegen im Winter nicht in der Mark Brandenburg.");
            var objHash = new MD5CryptoServiceProvider();
            var objBytesHash = objHash.ComputeHash(objBytes);
            return objBytesHash;
        }

        public static Boolean CheckHash(byte[] objInput1, byte[] objInput2)
        {
            if (objInput1.Length == objInput2.Length)
            {
                var intIndex = 0;
                // Stops at the first differing byte, so two empty arrays count as equal.
                while (intIndex < objInput1.Length && objInput1[intIndex] == objInput2[intIndex])
                {
                    intIndex += 1;
                }

                if (intIndex == objInput1.Length)
                    return true;
                return false;
            }
            return false;
        }
    }
}
