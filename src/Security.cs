/*
 * Reversibly encrypts a string with DES under one fixed key and IV and returns Base64, and
 * decrypts such Base64 back to the string. The query-string pair uses the same cipher. It
 * URL-encodes on the way out and expects already decoded text on the way in.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace galriLor
{
	/// <summary>
	/// Security 的摘要说明：可逆加密（管理员帐户、URL参数）。
	/// </summary>
	public class Security
	{
		/// <summary>
		/// DES needs an 8-byte key and IV, and each ASCII string gives one byte per character. They
		/// are static, so text encrypted by any instance decrypts with any other.
		/// </summary>
		private static readonly byte[] Key=Encoding.ASCII.GetBytes("galriLor");
		private static readonly byte[] IV=Encoding.ASCII.GetBytes("LcyShop8");

		public string EncryptPassWord(string str)
		{
			DESCryptoServiceProvider des=new DESCryptoServiceProvider();
			// UTF-8 keeps Chinese text intact through the round trip.
			byte[] data=Encoding.UTF8.GetBytes(str);
			return Convert.ToBase64String(des.CreateEncryptor(Key,IV).TransformFinalBlock(data,0,data.Length));
		}

		public string DecryptPassWord(string str)
		{
			DESCryptoServiceProvider des=new DESCryptoServiceProvider();
			byte[] data=Convert.FromBase64String(str);
			return Encoding.UTF8.GetString(des.CreateDecryptor(Key,IV).TransformFinalBlock(data,0,data.Length));
		}

		/// <summary>
		/// 加密URL参数（已做URL编码）
		/// </summary>
		public string EncryptQueryString(string str)
		{
			return HttpUtility.UrlEncode(EncryptPassWord(str));
		}

		/// <summary>
		/// No URL decoding happens here, so pass the value as Request.QueryString already decoded
		/// it. Escapes such as %2B left in the text make Convert.FromBase64String throw.
		/// </summary>
		public string DecryptQueryString(string str)
		{
			return DecryptPassWord(str);
		}
	}
}
