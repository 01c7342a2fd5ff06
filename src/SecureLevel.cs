using System;
using System.Text;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace RAD
{
    /// <summary>
    /// Holds a letter-rotation helper and two TripleDES pairs; all four TripleDES methods produce
    /// the same ciphertext format.
    /// </summary>
    public class SecureLevel
    {
        public string GetgenStr(string strValue)
        {
            return GenNewString(strValue);
        }
        
        /// <summary>
        /// Rotates ASCII letters by 13 and keeps case, so applying it twice restores the input. For
        /// example, 'a' (97) becomes 'n' (110) and 'N' (78) becomes 'A' (65). Digits, symbols and
        /// non-ASCII characters pass through unchanged, an empty string returns empty, and null
        /// throws at ToCharArray.
        /// </summary>
        private string GenNewString(string strValue)
        {
            int i;
            int CharId;
            int NewCharId;
            string NewString = "";

            char[] StrChars = strValue.ToCharArray();

            for (i = 0; i <= StrChars.Length - 1; i++)
            {
                CharId = StrChars[i];
                NewCharId = CharId;

                // Each range holds 13 letters, so +13 or -13 always lands inside the same case.
                if (NewCharId >= 97 && NewCharId <= 109)
                {
                    NewCharId += 13;
                }
                else if (NewCharId >= 110 && NewCharId <= 122)
                {
                    NewCharId -= 13;
                }
                else if (NewCharId >= 65 && NewCharId <= 77)
                {
                    NewCharId += 13;
                }
                else if (NewCharId >= 78 && NewCharId <= 90)
                {
                    NewCharId -= 13;
                }
                NewString = NewString + (char)NewCharId;
            }
            return NewString;
        }

        // This encrypts
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            // Input is taken as UTF-8, so a non-ASCII character adds several bytes before padding.
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);
            System.Configuration.AppSettingsReader settingsReader =
                                                new AppSettingsReader();
            string key = SecretKey;
            //If hashing use get hashcode regards to your key
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 gives 16 bytes, which is a valid TripleDES key length. Without hashing, the
                // key's UTF-8 bytes must be exactly 16 or 24, or setting Key throws.
                keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
                //Always release the resources and flush data
                // of the Cryptographic service provide. Best Practice

                hashmd5.Clear();
            }
            else
                keyArray = System.Text.Encoding.UTF8.GetBytes(key);

            // ECB takes no IV, so the same text and key always give the same ciphertext. Decrypt
            // therefore needs only the key and the same useHashing value.
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm
            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes.
            //We choose ECB(Electronic code Book)
            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)

            tdes.Padding = PaddingMode.PKCS7;

            // PKCS7 rounds up to the next 8-byte block and always adds padding. For example, 5
            // bytes become 8, 8 bytes become 16, and 16 bytes become 24 Base64 characters.
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            //transform the specified region of bytes array to resultArray
            byte[] resultArray =
              cTransform.TransformFinalBlock(toEncryptArray, 0,
              toEncryptArray.Length);
            //Release resources held by TripleDes Encryptor
            tdes.Clear();
            //Return the encrypted data into unreadable string format
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        // This decrypts the same text what was encrypted above
        public static string Decrypt(string cipherString, bool useHashing)
        {
            // Non-Base64 input throws FormatException. A wrong key or mismatched useHashing
            // usually fails the padding check with CryptographicException.
            byte[] keyArray;
            //get the byte code of the string

            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            System.Configuration.AppSettingsReader settingsReader =
                                                new AppSettingsReader();
            string key = SecretKey;

            if (useHashing)
            {
                //if hashing was used get the hash code with regards to your key
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
                //release any resource held by the MD5CryptoServiceProvider

                hashmd5.Clear();
            }
            else
            {
                //if hashing was not implemented get the byte code of the key
                keyArray = System.Text.Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            //set the secret key for the tripleDES algorithm

            tdes.Key = keyArray;
            //mode of operation. there are other 4 modes. 
            //We choose ECB(Electronic code Book)

            tdes.Mode = CipherMode.ECB;
            //padding mode(if any extra byte added)
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(
                                 toEncryptArray, 0, toEncryptArray.Length);
            //Release resources held by TripleDes Encryptor                

            tdes.Clear();
            //return the Clear decrypted TEXT

            return System.Text.Encoding.UTF8.GetString(resultArray);
        }


        /// <summary>
        /// Produces the same output as the static Encrypt for the same input, so either Decrypt or
        /// Decryption can read it.
        /// </summary>
        public String Encryption(String toEncrypt, Boolean useHashing)
        {
            Byte[] keyArray;

            Byte[] toEncryptArray = System.Text.UTF8Encoding.UTF8.GetBytes(toEncrypt);

            String key = SecretKey;

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

                keyArray =
                hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(key));
            }
            else
                keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;

            tdes.Mode = CipherMode.ECB;

            tdes.Padding = PaddingMode.PKCS7;


            ICryptoTransform cTransform = tdes.CreateEncryptor();

            Byte[] resultArray =

            cTransform.TransformFinalBlock(toEncryptArray, 0,

                                           toEncryptArray.Length);


            return Convert.ToBase64String(resultArray, 0, resultArray.Length);

        }

        public String Decryption(String toDecrypt, Boolean useHashing)
        {
            Byte[] keyArray;

            Byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);


            String key = SecretKey;


            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();

                keyArray =

                hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            }
            else

                keyArray = UTF8Encoding.UTF8.GetBytes(key);
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;

            tdes.Mode = CipherMode.ECB;

            tdes.Padding = PaddingMode.PKCS7;


            ICryptoTransform cTransform = tdes.CreateDecryptor();

            Byte[] resultArray = cTransform.TransformFinalBlock(

                                 toEncryptArray, 0, toEncryptArray.Length);

            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Every method here derives its key from this value, so changing it makes all earlier
        /// ciphertexts undecryptable.
        /// </summary>
        private static string SecretKey
        {
            get { return "YOUR_SECRET_KEY"; }
        }
    }
}
