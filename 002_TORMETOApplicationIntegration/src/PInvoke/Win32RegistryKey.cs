/*
 * Wraps a RegistryKey opened through the 64-bit registry view so callers can walk subkeys and read
 * values as strings. OpenFromRoot opens a hive and a first subkey, and OpenSubKey descends
 * further. Each returned wrapper owns its own RegistryKey and must be disposed, and a missing key
 * comes back as null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

namespace TORMETO.BaseFramework.PInvoke
{
	/// <summary>
	/// advapi32 のレジストリ定義。
	/// </summary>
	public static class AdvApi32
	{
		/// <summary>HKEY_LOCAL_MACHINE のハンドル値。</summary>
		public static readonly UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
	}

	/// <summary>
	/// 32bit プロセスから 64bit のレジストリビューを参照するためのキー。
	/// </summary>
	/// <remarks>
	/// <see cref="RegistryKey.OpenBaseKey"/> の 64bit ビューで開きます (Mono ではファイルベースのレジストリ)。
	/// </remarks>
	public sealed class Win32RegistryKey : IDisposable
	{
		private RegistryKey m_Key;

		private Win32RegistryKey(RegistryKey key)
		{
			this.m_Key = key;
		}

		/// <summary>ルートキーからサブキーを開きます。存在しない場合は null を返します。</summary>
		public static Win32RegistryKey OpenFromRoot(UIntPtr root, string subKey)
		{
			// The handle value is cast to RegistryHive, whose members carry the predefined HKEY
			// values. The base key is disposed at once because only the opened subkey is kept.
			using (var baseKey = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)root.ToUInt32()), RegistryView.Registry64))
			{
				var key = baseKey.OpenSubKey(subKey);
				return key == null ? null : new Win32RegistryKey(key);
			}
		}

		/// <summary>サブキーを開きます。存在しない場合は null を返します。</summary>
		public Win32RegistryKey OpenSubKey(string name)
		{
			var key = this.m_Key.OpenSubKey(name);
			return key == null ? null : new Win32RegistryKey(key);
		}

		public List<string> GetSubKeyNames()
		{
			return this.m_Key.GetSubKeyNames().ToList();
		}

		/// <summary>文字列値を返します。値がない場合は defaultValue を返します。</summary>
		public string GetValue(string name, string defaultValue)
		{
			var value = this.m_Key.GetValue(name, defaultValue);
			// The stored value is returned as an object, so non-string values such as DWORDs come
			// back through ToString.
			return value == null ? null : value.ToString();
		}

		public void Dispose()
		{
			if (this.m_Key != null)
			{
				this.m_Key.Dispose();
				this.m_Key = null;
			}
		}
	}
}
