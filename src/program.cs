/*
 * Asks one question on the console and hashes the trimmed answer with MD5. Only when that digest
 * matches a stored 16-byte value does it use the digest as both AES key and IV to decrypt an
 * embedded byte array and print the text. Any other answer gets a refusal and nothing is
 * decrypted.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace BinaryAnalysisEasy
{
	class Easy
	{
		public Easy() 
		{
		}
		
		static void Main(string[] args) 
		{
			string flag = "ee962c21cd2a484d729c06b33355d0593cc97bf3ceebff765ea89708a8234d9a1e5335e4a023b1e433a86855a23c7673";
			byte[] encryptedFlag = new byte[] {0x43, 0x6C, 0x81, 0xDB, 0x60, 0xD0, 0xE5, 0xB7, 0xDF, 0x66, 0xAB, 0x49, 0x9E, 0xAF, 0x7D, 0xA3, 0x91, 0x33, 0xD6, 0x09, 0x63, 0x11, 0x52, 0x8C, 0xF3, 0x52, 0x3A, 0xF2, 0x05, 0xD9, 0xE0, 0x60, 0xB3, 
				0xA9, 0x98, 0x1E, 0x0D, 0xD9, 0x1C, 0x1E, 0x9E, 0x52, 0xC5, 0xAF, 0x0F, 0xC6, 0xDB, 0x89 };
				
			Console.WriteLine("What is Crunchbeard's favorite breakfast cereal?");
            Console.Write("Answer: ");
			string decryptedFlag;
			string answer = Console.ReadLine();
			// A null from ReadLine, as at end of input, becomes empty so hashing never sees null,
			// and surrounding spaces don't change the digest.
			answer = (answer ?? "").Trim();
			string hash = "68c6cedc2edc7a6786f05a4419f29f32";
			byte[] hashByteArr = { 0xAE, 0xE1, 0xEE, 0x52, 0x62, 0x75, 0x7C, 0xF6, 0x7B, 0x61, 0x9F, 0xF6, 0x3E, 0x96, 0x72, 0xB6 };
			byte[] answerKey;
			
			using (MD5 md5Answer = MD5.Create()) 
			{
				byte[] inputBytes = Encoding.ASCII.GetBytes(answer);
				answerKey = md5Answer.ComputeHash(inputBytes);
			}
			if (answerKey.SequenceEqual(hashByteArr) == true) 
			{
				using (Aes aesAlg = Aes.Create()) 
				{
					// The 16-byte MD5 digest makes a 128-bit AES key, and reusing it as the IV
					// fits the 16-byte block size.
					aesAlg.Key = answerKey;
					aesAlg.IV = answerKey;
					
					ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
					
					using (MemoryStream msDecrypt = new MemoryStream(encryptedFlag)) 
					{
						using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read)) 
						{
							using (StreamReader srDecrypt = new StreamReader(csDecrypt)) 
							{
								// The Aes defaults are CBC mode with PKCS7 padding, and the reader
								// decodes the plaintext as UTF-8 unless a byte-order mark says
								// otherwise.
								decryptedFlag = srDecrypt.ReadToEnd();
							}
						}
					}
					Console.WriteLine("That's CORRECT!  Congratulations!  Here is the flag...");	
					Console.WriteLine(decryptedFlag);
					
				}
			} 
			else 
			{
				Console.WriteLine("I'm sorry, but although Crunchbeard will eat almost ANY breakfast cereal(he eats it without milk, which a lot of people find truly disgusting), that is not his FAVORITE cereal.  Therefore, I cannot share the flag with you.  Please try again.");
			}
			
		}
	}
}
