/*
 * Builds hyphenated join codes from cryptographically random bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace CyleRa.Compete.Services.Competitions.Models
{
	public class JoinCodeGenerator 
	{
		protected RNGCryptoServiceProvider Random { get; set; }

		public JoinCodeGenerator()
		{
			Random = new RNGCryptoServiceProvider();
		}

		public string GenerateJoinCode()
		{
			string characters = "ABCDEFGHIJKLMNOPQRSTUV1234567890";

			StringBuilder sb = new StringBuilder();

			byte[] data = new byte[8];
			Random.GetBytes(data);

			foreach( byte b in data )
			{
				// Example: byte 200 gives 200 % 32 = 8, the letter I. Eight bytes make eight
				// characters, and a hyphen is inserted at index 4, giving something like
				// ABCD-1234.
				sb.Append(characters[b % characters.Length]);
			}

			string code = sb.ToString();

			return code.Insert(code.Length / 2, "-");
		}	
	}
}
