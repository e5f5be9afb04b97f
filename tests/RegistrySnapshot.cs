/*
 * Saves a current-user registry subtree, deletes it while a test runs and rebuilds it with the
 * same values and kinds on Dispose; the registry is shared, so parallel test runs are turned off.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Com.weldaVo.iwAddinObjects.Tests
{
	// Takes a key of the current user out of the way for a test, and puts it back as it was when disposed.
	public class RegistrySnapshot : IDisposable
	{
		private readonly string m_Path;
		/// <summary>
		/// Maps each key's path relative to m_Path, empty for the key itself and "\sub" below it,
		/// to its values, each kept as value and kind.
		/// </summary>
		private readonly Hashtable m_Keys = new Hashtable();

		public RegistrySnapshot(string path)
		{
			m_Path = path;
			using (var key = Registry.CurrentUser.OpenSubKey(path))
			{
				if (key != null)
					Read(key, "");
			}
			// Passing false makes the delete do nothing when the key is absent.
			Registry.CurrentUser.DeleteSubKeyTree(path, false);
		}

		private void Read(RegistryKey key, string name)
		{
			var values = new Hashtable();
			foreach (var value in key.GetValueNames())
				values[value] = new object[] { key.GetValue(value, null, RegistryValueOptions.DoNotExpandEnvironmentNames), key.GetValueKind(value) };
			m_Keys[name] = values;
			foreach (var sub in key.GetSubKeyNames())
			{
				using (var subKey = key.OpenSubKey(sub))
					Read(subKey, name + "\\" + sub);
			}
		}

		public void Dispose()
		{
			// If the key was absent at the start, m_Keys is empty and Dispose only deletes what
			// the test wrote.
			Registry.CurrentUser.DeleteSubKeyTree(m_Path, false);
			foreach (DictionaryEntry entry in m_Keys)
			{
				using (var key = Registry.CurrentUser.CreateSubKey(m_Path + entry.Key))
				{
					foreach (DictionaryEntry value in (Hashtable)entry.Value)
						key.SetValue((string)value.Key, ((object[])value.Value)[0], (RegistryValueKind)((object[])value.Value)[1]);
				}
			}
		}
	}
}
