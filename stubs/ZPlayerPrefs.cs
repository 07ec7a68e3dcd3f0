// Working replacement of the encrypted PlayerPrefs helper (outside code): each value is kept as a
// PlayerPrefs string under the same key, AES-encrypted with the fixed key and IV below, in Base64.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class ZPlayerPrefs
{
	static readonly byte[] Key = Encoding.ASCII.GetBytes("stand-in key for saved prefs 32b");
	static readonly byte[] IV = Encoding.ASCII.GetBytes("stand-in iv 16b.");

	public static void SetInt(string key, int value)
	{
		using (var aes = Aes.Create())
		{
			aes.Key = Key;
			byte[] plain = Encoding.UTF8.GetBytes(value.ToString());
			PlayerPrefs.SetString(key, Convert.ToBase64String(aes.EncryptCbc(plain, IV)));
		}
	}

	// 0 when the key is missing or does not hold an encrypted number.
	public static int GetInt(string key)
	{
		try
		{
			using (var aes = Aes.Create())
			{
				aes.Key = Key;
				byte[] plain = aes.DecryptCbc(Convert.FromBase64String(PlayerPrefs.GetString(key)), IV);
				return int.Parse(Encoding.UTF8.GetString(plain));
			}
		}
		catch (Exception e) when (e is FormatException || e is CryptographicException)
		{
			return 0;
		}
	}

	// The stored text as it is.
	public static string GetRowString(string key) => PlayerPrefs.GetString(key);

	public static void Save() => PlayerPrefs.Save();
}
