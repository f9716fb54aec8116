/*
 * Reads, writes and deletes registry keys and string values addressed by full paths such as
 * "HKCU\Software\App". Each public method splits the path at the first backslash, resolves the
 * hive through GetRootKey and opens the rest as a subkey. Exceptions are swallowed and reported as
 * false or a default value. The delete methods judge success by checking existence again
 * afterwards.
 */
using System;
using System.Security.AccessControl;
using Microsoft.Win32;

class RegistryWrapper
{
	public static string StrLeft(string sString, int iLength)
	{
		if (string.IsNullOrEmpty(sString)) {
			return "";
		}
		if (iLength > sString.Length) {
			iLength = sString.Length;
		}
		return sString.Substring(0, iLength);
	}

	/// <summary>
	/// Clamps the length to what remains after iStart, so StrMid("HKCU\Software", 5, 99) returns
	/// "Software"; a start equal to the length gives an empty string.
	/// </summary>
	public static string StrMid(string sString, int iStart, int iLength)
	{
		if (string.IsNullOrEmpty(sString)) {
			return "";
		}
		if (iStart > sString.Length) {
			return "";
		}
		if (iLength < 0) {
			return "";
		}
		if ((iStart + iLength) > sString.Length) {
			iLength = sString.Length - iStart;
		}
		return sString.Substring(iStart, iLength);
	}


	/// <summary>
	/// Passing the whole string length as the count relies on the clamping above to return
	/// everything from iStart on.
	/// </summary>
	public static string StrMid(string sString, int iStart)
	{
		return StrMid(sString, iStart, sString.Length);
	}


	public static string StrRight(string sString, int iLength)
	{
		if (string.IsNullOrEmpty(sString)) {
			return "";
		}
		if (iLength > sString.Length) {
			iLength = sString.Length;
		}
		return sString.Substring(sString.Length - iLength);
	}


	/// <summary>
	/// Hive names are accepted in long or abbreviated form, trimmed and case-insensitively. An
	/// unknown name gives null, which callers turn into false or the default value.
	/// </summary>
	private static RegistryKey GetRootKey(String sRoot)
	{
		sRoot = sRoot.Trim().ToUpperInvariant();
		switch (sRoot) {
			case "HKEY_CLASSES_ROOT":
			case "HKCR":
				return Registry.ClassesRoot;

			case "HKEY_CURRENT_CONFIG":
			case "HKCC":
				return Registry.CurrentConfig;

			case "HKEY_CURRENT_USER":
			case "HKCU":
				return Registry.CurrentUser;

			case "HKEY_DYN_DATA":
			case "HKDD":
				return Registry.DynData;

			case "HKEY_LOCAL_MACHINE":
			case "HKLM":
				return Registry.LocalMachine;

			case "HKEY_USERS":
			case "HKU":
				return Registry.Users;

			default :
				return null;

		}
	}

	/// <summary>
	/// Only the part before the first backslash is expanded, e.g. "hklm\Software" becomes
	/// "HKEY_LOCAL_MACHINE\Software", and unknown prefixes pass through trimmed and upper-cased.
	/// With no backslash the whole string is compared as given, so only an upper-case abbreviation
	/// is expanded.
	/// </summary>
	public static string ShortKeyToLongKey(string sKey)
	{
		string sRoot;
		int iSlash = sKey.IndexOf("\\");

		if (iSlash == -1) {
			sRoot = sKey;
		}
		else {
			sRoot = StrLeft(sKey, iSlash).Trim().ToUpperInvariant();
		}

		switch (sRoot) {
			case "HKCR":
				sRoot = "HKEY_CLASSES_ROOT";
				break;

			case "HKCC":
				sRoot = "HKEY_CURRENT_CONFIG";
				break;

			case "HKCU":
				sRoot = "HKEY_CURRENT_USER";
				break;

			case "HKDD":
				sRoot = "HKEY_DYN_DATA";
				break;

			case "HKLM":
				sRoot = "HKEY_LOCAL_MACHINE";
				break;

			case "HKU":
				sRoot = "HKEY_USERS";
				break;
		}
		if (iSlash == -1) {
			return sRoot;
		}
		return sRoot + "\\" + StrMid(sKey, iSlash + 1);
	}


	public static bool ExistKey(string sRegistryKey)
	{
		string[] sKeys;
		RegistryKey rkSubKey;
		bool bExists;
			
		// A path with no backslash, such as a bare hive name, yields one part and is reported as
		// missing.
		sKeys = sRegistryKey.Split(new char[] { '\\' }, 2);
		if (sKeys.Length != 2) {
			return false;
		}
		
		RegistryKey rkRoot = GetRootKey(sKeys[0]);
		if (rkRoot == null) {
			return false;
		}
		
		bExists = false;
		try {
			rkSubKey = rkRoot.OpenSubKey(sKeys[1]);
			if (rkSubKey != null) {
				bExists = true;
				rkSubKey.Close();
			}
		}
		catch{
			// Ignore
		}
		rkRoot.Close();
		return bExists;
	}


	public static bool ExistValue(string sKey, string sValueName)
	{
		string[] sKeys;
		RegistryKey rkSubKey;
		bool bExists;
		object oResult;
			
		sKeys = sKey.Split(new char[] { '\\' }, 2);
		if (sKeys.Length != 2) {
			return false;
		}

		RegistryKey rkRoot = GetRootKey(sKeys[0]);
		if (rkRoot == null) {
			return false;
		}
		bExists = false;
		try {
			rkSubKey = rkRoot.OpenSubKey(sKeys[1]);
			if (rkSubKey != null) {
				oResult = rkSubKey.GetValue(sValueName, null, RegistryValueOptions.None);
				if (oResult != null) {
					bExists = true;
				}
				rkSubKey.Close();
			}
		}
		catch {
			// Ignore
		}
		rkRoot.Close();
		return bExists;
	}


	public static bool ExistValue(string sKey)
	{
		// The last backslash separates the value name, so "HKCU\Software\App\Size" checks value
		// "Size" in "HKCU\Software\App".
		int iSlash = sKey.LastIndexOf('\\');

		if (iSlash == -1) {
			return false;
		}
		return ExistValue(StrLeft(sKey, iSlash), StrMid(sKey, iSlash + 1));
	}


	public static bool DeleteKey(string sKey, bool bRecursiv)
	{
		string[] sKeys;
		RegistryKey rkRoot;
		
		sKeys = sKey.Split(new char[] { '\\' }, 2);
		if (sKeys.Length != 2) {
			return false;
		}
		
		rkRoot = GetRootKey(sKeys[0]);
		if (rkRoot == null) {
			return false;
		}
		// A non-recursive delete of a key that still has subkeys throws and is ignored, so the
		// check below reports false. Deleting an absent key reports true.
		try {
			if (bRecursiv) {
				rkRoot.DeleteSubKeyTree(sKeys[1]);
			}
			else {
				rkRoot.DeleteSubKey(sKeys[1], false);
			}
		}
		catch {
			// Ignore
		}
		rkRoot.Close();
		return !ExistKey(sKey);
	}


	public static bool DeleteValue(string sKey, string sValueName)
	{
		string[] sKeys;
		RegistryKey rkRoot, rkSubKey;

		sKeys = sKey.Split(new char[] { '\\' }, 2);
		if (sKeys.Length != 2) {
			return false;
		}

		rkRoot = GetRootKey(sKeys[0]);
		if (rkRoot == null) {
			return false;
		}
		try {
			// Opened writable for the delete. A missing value is ignored and a missing key skips
			// the delete, and both end in true from the check below.
			rkSubKey = rkRoot.OpenSubKey(sKeys[1], true);
			if (rkSubKey != null) {
				rkSubKey.DeleteValue(sValueName, false);
				rkSubKey.Close();
			}
		}
		catch {
			// Ignore
		}
		rkRoot.Close();
		return !ExistValue(sKey, sValueName);
	}


	public static string GetValueString(string sKey, string sValueName, string sDefaultValue)
	{
		string[] sKeys;
		RegistryKey rkSubKey;
		string sValue;
		object oContent;
		
		sKeys = sKey.Split(new char[] { '\\' }, 2);
		if (sKeys.Length != 2) {
			return sDefaultValue;
		}
			
		RegistryKey rkRoot = GetRootKey(sKeys[0]);
		if (rkRoot == null) {
			return sDefaultValue;
		}
		sValue = sDefaultValue;
		try {
			rkSubKey = rkRoot.OpenSubKey(sKeys[1]);
			if (rkSubKey != null) {
				// Any value kind is converted with ToString, e.g. a DWORD of 5 gives "5". With
				// RegistryValueOptions.None, expandable strings come back with environment
				// variables expanded.
				oContent = rkSubKey.GetValue(sValueName, null, RegistryValueOptions.None);
				if (oContent != null) {
					sValue = oContent.ToString();
				}
				rkSubKey.Close();
			}
		}
		catch {
			// Ignore
		}
		rkRoot.Close();
		return sValue;
	}

	public static string GetValueString(string sRegistryKey, string sValueName) 
	{
		return GetValueString(sRegistryKey, sValueName, "");
	}


	public static bool SetValueString(string sKey, string sValueName, string sData) 
	{
		string[] sKeys;
		RegistryKey rkRoot, rkSubKey;
		bool bResult;

		sKeys = sKey.Split(new char[] { '\\' }, 2);
		if (sKeys.Length != 2) {
			return false;
		}
		
		rkRoot = GetRootKey(sKeys[0]);
		if (rkRoot == null) {
			return false;
		}
		bResult = false;
		try {
			// CreateSubKey opens the key or creates it along with any missing parents, so no prior
			// ExistKey call is needed. The value is stored as REG_SZ.
			rkSubKey = rkRoot.CreateSubKey(sKeys[1], RegistryKeyPermissionCheck.ReadWriteSubTree);
			if (rkSubKey != null) {
				try {
					rkSubKey.SetValue(sValueName, sData, RegistryValueKind.String);
					bResult = true;
				}
				catch {
				// Ignore
				}
				rkSubKey.Close();
			}
		}
		catch {
			// Ignore
		}
		rkRoot.Close();
		return bResult;
	}
}
