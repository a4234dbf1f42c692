using System;
using System.Collections.Generic;

public sealed class MruList
{
	protected string Key = string.Empty;

	protected List<string> Items = new List<string>();

	protected int MaxCount = 10;

	public MruList(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			throw new ArgumentNullException(StringTable.Lookup(-2117077097));
		}
		Key = key;
	}

	public string[] GetItems()
	{
		return Items.ToArray();
	}

	public void AddRecent(string item)
	{
		if (string.IsNullOrEmpty(item))
		{
			return;
		}
		// Removing first makes re-adding an existing item move it to the front instead of listing
		// it twice.
		Items.Remove(item);
		Items.Insert(0, item);
		// Trims from the end after the insert, so the list holds at most MaxCount entries and the
		// oldest ones drop off; with MaxCount 10, adding an eleventh item removes the one at index
		// 10.
		for (int index = Items.Count - 1; index >= MaxCount; index--)
		{
			Items.RemoveAt(index);
		}
	}

	public bool RemoveRecent(string item)
	{
		return Items.Remove(item);
	}

	private string GetRegistryPath()
	{
		return AppConstants.ShortcutPath + StringTable.Lookup(-2117077089) + Key;
	}

	public void Load()
	{
		// Load replaces the list rather than merging; if the key is missing the list stays empty.
		Items.Clear();
		Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegistryPath());
		if (registryKey != null)
		{
			for (int num = MaxCount - 1; num >= 0; num--)
			{
				string text = (string)registryKey.GetValue(Convert.ToString(num + 1));
				if (!string.IsNullOrEmpty(text))
				{
					AddRecent(text);
				}
			}
			registryKey.Close();
		}
	}

	public void Save()
	{
		Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(GetRegistryPath());
		if (registryKey != null)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				// Slot names are one-based, so item 0 is stored under "1" and item 9 under "10".
				registryKey.SetValue(Convert.ToString(i + 1), Items[i]);
			}
			// Slots past the current count are deleted so entries left over from an earlier,
			// longer list do not come back on the next Load; the false argument keeps a missing
			// value from throwing.
			for (int j = Items.Count; j < MaxCount; j++)
			{
				registryKey.DeleteValue(Convert.ToString(j + 1), false);
			}
			registryKey.Close();
		}
	}
}
