/*
 * Turns strings into Base64 DES ciphertext and back, with UTF-8 used for the text and the shared
 * Keys array used as the IV in all three methods. EncryptString and DecryptString share the same
 * built-in key, so each reverses the other, while DecryptAppString decrypts with a different key.
 * Every method catches any exception and returns its input unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace MiveDex.UniversalSecurity
{
	public class StringSecurity
	{

		/// <summary>
		/// This is the shared IV, so changing it stops these methods from decrypting ciphertext
		/// made earlier.
		/// </summary>
		static readonly byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Fill in the string to be encrypted.
        /// </summary>
		public static string EncryptString(string encryptString)
		{
			string returnString;
			try
			{
				byte[] bValue;    
				byte[] bKey        =System.Text.Encoding.UTF8.GetBytes ("abc@mail.example");
				byte[] bIV         = Keys;  
				bValue             = Encoding.UTF8.GetBytes(encryptString);

				DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
				using (MemoryStream memStream = new MemoryStream())
				{
					using (CryptoStream encStream = new CryptoStream(memStream, desProvider.CreateEncryptor(bKey, bIV), CryptoStreamMode.Write))
					{   
						encStream.Write(bValue, 0, bValue.Length);   
						// This writes the final padded block into memStream, and reading ToArray
						// before it would miss that block.
						encStream.FlushFinalBlock();   
						returnString=Convert.ToBase64String(memStream.ToArray()); 
					}
				}
			}
			catch
			{
				// A null input makes GetBytes throw, so null comes back as null, and any other
				// failure also returns the plaintext as it was given.
				return encryptString;
			}
			return returnString;
		}
        /// <summary>
        /// Fill in the string to be decrypted.
        /// </summary>
		public static string DecryptString(string decryptString)
		{

			string returnString;
			try
			{
				byte[] bKey			=System.Text.Encoding.UTF8.GetBytes("abc@mail.example");
				byte[] bIV			=Keys;
				// Input that is not Base64 throws FormatException here, so the catch returns it
				// unchanged.
				byte[] bValue			=Convert.FromBase64String(decryptString);
				DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
				using (MemoryStream memStream=new MemoryStream())
				{
					CryptoStream encStream = new CryptoStream(memStream, desProvider.CreateDecryptor(bKey, bIV), CryptoStreamMode.Write);
					encStream.Write(bValue, 0, bValue.Length);
					using (encStream){
						encStream.FlushFinalBlock();
						// FlushFinalBlock has already stripped the padding, so these bytes decode
						// back to the original UTF-8 text.
						returnString = Encoding.UTF8.GetString(memStream.ToArray());  
					}
				}
			}
			catch
			{
				return decryptString;
			}
			return returnString;
		}
        public static string DecryptAppString(string decryptString)
        {
            string returnString;
            try
            {
                byte[] bKey = System.Text.Encoding.UTF8.GetBytes("KEY_HERE");
                // Despite its name, bIV holds the decoded ciphertext, and the IV passed below is
                // Keys.
                byte[] bIV = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
                using (MemoryStream memStream = new MemoryStream())
                {
                    CryptoStream encStream = new CryptoStream(memStream, desProvider.CreateDecryptor(bKey, Keys), CryptoStreamMode.Write);
                    using (encStream)
                    {
                        encStream.Write(bIV, 0, bIV.Length);
                        encStream.FlushFinalBlock();
                        returnString = Encoding.UTF8.GetString(memStream.ToArray());
                    }
                }
            }
            catch
            {
                // A wrong key or bad padding also ends up here and returns the input.
                return decryptString;
            }
            return returnString;
        }
	}
}
