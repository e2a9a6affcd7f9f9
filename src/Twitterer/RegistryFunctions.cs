using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Twitterer
{
	/// <summary>
	/// Reads and writes the settings kept under HKEY_CURRENT_USER\Software\Twitterer.
	/// </summary>
	public static class RegistryFunctions
	{
		private const String keyName = "Software\\Twitterer";

		/// <summary>
		/// Returns the stored value, decrypted when encrypted is true, or "9999" when it is absent
		/// or can't be read; a value that can't be read is written to the logfile.
		/// </summary>
		public static String GetRegistryKey(String name, bool encrypted)
		{
			try
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName))
				{
					Object value = key == null ? null : key.GetValue(name);
					if (value == null)
						return "9999";
					if (!encrypted)
						return value.ToString();
					byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(value.ToString()), null, DataProtectionScope.CurrentUser);
					return Encoding.UTF8.GetString(data);
				}
			}
			catch (Exception ex)
			{
				FileHandling.WriteToLogFile("ERROR : Cannot read registry value " + name + " : " + ex.Message);
				return "9999";
			}
		}

		/// <summary>
		/// Stores the value; with encrypted true it is encrypted for the current user and kept as Base64 text.
		/// </summary>
		public static void AddRegistryKey(String name, String value, bool encrypted)
		{
			if (encrypted)
				value = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
			{
				key.SetValue(name, value);
			}
		}

		/// <summary>
		/// Removes the value; an absent value is no error.
		/// </summary>
		public static void DeleteRegistryKey(String name)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyName, true))
			{
				if (key != null)
					key.DeleteValue(name, false);
			}
		}
	}
}
