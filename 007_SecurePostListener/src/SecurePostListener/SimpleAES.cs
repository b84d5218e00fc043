using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace SecurePostListener
{
    /// <summary>
    /// Symmetric encryption of UTF-8 text with the static key and IV below. Encrypt and Decrypt
    /// must use the same pair for a round trip to succeed.
    /// </summary>
    class SimpleAES
    {
		// Placeholder key and IV; supply the real values.
		private static byte[] s_ek1 = new byte[32];
		/// <summary>
		/// The 32-byte key selects 256-bit Rijndael. The IV length must equal the default 16-byte
		/// block size.
		/// </summary>
		private static byte[] s_iv1 = new byte[16];

		/// <summary>
		/// Base64 lets the ciphertext travel as text, and DecryptString reverses it.
		/// </summary>
		public static string EncryptToString(string TextValue)
		{
			return System.Convert.ToBase64String(Encrypt(TextValue));
		}

		public static byte[] Encrypt(String TextValue)
		{
			//Our instance of rijndael
			RijndaelManaged rijndaelEn = new RijndaelManaged();

			//Create the ICryptoTransform - your encryptor/decryptor
			ICryptoTransform encryptor = rijndaelEn.CreateEncryptor(s_ek1, s_iv1);
			ICryptoTransform decryptor = rijndaelEn.CreateDecryptor(s_ek1, s_iv1);

            //Our memory stream used to hold the encrypted information
            MemoryStream memStreamEncryptedData = new MemoryStream();

			//Create our crypto stream - used for actual encryption and write it to our memory stream
			byte[] baTextValue = Encoding.UTF8.GetBytes(TextValue);
			CryptoStream encStream = new CryptoStream(memStreamEncryptedData, encryptor, CryptoStreamMode.Write);

			//Write our encrypted data to our memory stream
			encStream.Write(baTextValue, 0, baTextValue.Length);
			// This writes the padded last block; without it the tail of the data never reaches the
			// memory stream. With the default PKCS7 padding, 5 UTF-8 bytes give 16 bytes of
			// ciphertext and exactly 16 give 32.
			encStream.FlushFinalBlock();

            //Move to the begining
			memStreamEncryptedData.Position = 0;

			//Read it back into a byte array to pass to the calling routine
			byte[] baEncryptedData = new byte[memStreamEncryptedData.Length];

			//Read it into our byte array
			memStreamEncryptedData.Read(baEncryptedData, 0, baEncryptedData.Length);

			//Close our streams and cleanup
			encStream.Close();
            memStreamEncryptedData.Close();

            // Return our encrypted value
            return baEncryptedData;
		}

		/// <summary>
		/// Input that is not Base64 throws FormatException before any decryption.
		/// </summary>
		public static String DecryptString(String EncryptedString)
		{
            // Decrypt our string
            string sTemp = Decrypt(System.Convert.FromBase64String(EncryptedString));

			// Return our decrypted string
			return sTemp;
		}

		public static String Decrypt(byte[] EncryptedValue)
		{
			//Our instance of rijndael
			RijndaelManaged rijndaelEn = new RijndaelManaged();

			//Create the ICryptoTransform - your encryptor/decryptor
			ICryptoTransform encryptor = rijndaelEn.CreateEncryptor(s_ek1, s_iv1);
			ICryptoTransform decryptor = rijndaelEn.CreateDecryptor(s_ek1, s_iv1);

            //Prepare our memory stream
            MemoryStream memStreamEncryptedData = new MemoryStream();

			//Prepare our decryption stream and write our encrypted data to our memory stream
			CryptoStream decStream = new CryptoStream(memStreamEncryptedData, decryptor, CryptoStreamMode.Write);
			decStream.Write(EncryptedValue, 0, EncryptedValue.Length);
			// Padding is removed here. Data from a different key or damaged data usually fails
			// here with a CryptographicException.
			decStream.FlushFinalBlock();

			//Move to the begining
			memStreamEncryptedData.Position = 0;

			//Read the decrypted data out of our memory stream
			byte[] baDecryptedData = new byte[memStreamEncryptedData.Length];
			memStreamEncryptedData.Read(baDecryptedData, 0, baDecryptedData.Length);

			//Close our memory stream
			memStreamEncryptedData.Close();

            //Return our decrypted value
            return System.Text.Encoding.UTF8.GetString(baDecryptedData);
		}

		/// <summary>
		/// This is the inverse of ByteArrToString: each byte is three decimal digits, so "065255"
		/// gives {65, 255}. Empty input throws. A length that is not a multiple of 3 ends in an
		/// out-of-range Substring, and a triple above 255 overflows byte.Parse.
		/// </summary>
		public static byte[] StrToByteArray(string str)
		{
			if (str.Length == 0)
				throw new Exception("Invalid string value in StrToByteArray");

			byte val;
			byte[] byteArr = new byte[str.Length / 3];
			int i = 0;
			int j = 0;
			do
			{
				val = byte.Parse(str.Substring(i, 3));
				byteArr[j++] = val;
				i += 3;
			}
			while (i < str.Length);
			return byteArr;
		}

		/// <summary>
		/// Each byte is zero-padded to three digits, so {7, 42} gives "007042". An empty array
		/// gives "".
		/// </summary>
		public static string ByteArrToString(byte[] byteArr)
		{
			byte val;
			string tempStr = "";
			for (int i = 0; i <= byteArr.GetUpperBound(0); i++)
			{
				val = byteArr[i];
				if (val < (byte)10)
					tempStr += "00" + val.ToString();
				else if (val < (byte)100)
					tempStr += "0" + val.ToString();
				else
					tempStr += val.ToString();
			}
			return tempStr;
		}
	}
}
