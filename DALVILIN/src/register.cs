/*
 * Derives a 10-character registration code from a name and checks a supplied code by exact string
 * comparison with the derived one.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace DALVILIN
{
    public class register
    {
        public static bool IsValidCode(string name, string code)
        {
            return code == getCode(name);
        }

        public static string getCode(string name)
        {
            // Short names are padded to 8 characters, so "abc" and "abc" followed by five spaces
            // give the same code.
            if (name.Length < 8)
            {
                // pad with spaces.
                name = name + new String(' ', 8 - name.Length);
            }
            name = "SaLt" + name + "!@90";
            SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
            byte[] data = Encoding.UTF8.GetBytes(name);
            byte[] encodedBytes = sha.ComputeHash(data);
            sha.Clear();

            string strTmp = "";
            foreach (byte item in encodedBytes)
            {
                // Each hash byte ORed with 0xA is at least 10, so it adds 2 or 3 digits, e.g. 0x00
                // gives "10". The 20 SHA-1 bytes yield at least 40 characters, enough for the 10
                // kept.
                strTmp = strTmp + (item | 0xA) + "";
            }

            return strTmp.Substring(0,10);
        }
    }
}
