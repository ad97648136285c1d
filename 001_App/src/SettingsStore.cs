using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using Microsoft.Win32;

/// <summary>
/// Writes the settings bag to a registry key and reads it back: one value per public property, named after it.
/// </summary>
public static class SettingsStore
{
	private static PropertyInfo[] GetProperties()
	{
		// The two obfuscated names are the same settings as AutoStart and EnableDLFreeSpaceAlert: stored once.
		return Array.FindAll(typeof(Configuration2.AppSettings).GetProperties(BindingFlags.Instance | BindingFlags.Public),
			p => p.CanRead && p.CanWrite && p.Name != "fnlPoUVGfNF" && p.Name != "vBBPot6M8n3");
	}

	public static void Save(Configuration2.AppSettings settings, RegistryKey key)
	{
		foreach (PropertyInfo property in GetProperties())
		{
			object value = property.GetValue(settings, null);
			Type type = property.PropertyType;
			if (value == null)
			{
				if (key.GetValue(property.Name) != null)
					key.DeleteValue(property.Name, false);
			}
			else if (type == typeof(string[]))
				key.SetValue(property.Name, value, RegistryValueKind.MultiString);
			else if (type == typeof(bool))
				key.SetValue(property.Name, (bool)value ? 1 : 0, RegistryValueKind.DWord);
			else if (type == typeof(int))
				key.SetValue(property.Name, (int)value, RegistryValueKind.DWord);
			else if (type == typeof(long))
				key.SetValue(property.Name, (long)value, RegistryValueKind.QWord);
			else if (type == typeof(Size))
				key.SetValue(property.Name, string.Format(CultureInfo.InvariantCulture, "{0},{1}", ((Size)value).Width, ((Size)value).Height));
			else if (type == typeof(Point))
				key.SetValue(property.Name, string.Format(CultureInfo.InvariantCulture, "{0},{1}", ((Point)value).X, ((Point)value).Y));
			else
				key.SetValue(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
		}
		key.Flush();
	}

	public static void Load(Configuration2.AppSettings settings, RegistryKey key)
	{
		foreach (PropertyInfo property in GetProperties())
		{
			object value = key.GetValue(property.Name);
			if (value == null)
				continue;
			try
			{
				Type type = property.PropertyType;
				object converted;
				if (type == typeof(string[]))
					converted = value as string[] ?? new string[] { Convert.ToString(value, CultureInfo.InvariantCulture) };
				else if (type == typeof(bool))
					converted = Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
				else if (type == typeof(Size) || type == typeof(Point))
				{
					string[] parts = Convert.ToString(value, CultureInfo.InvariantCulture).Split(',');
					int a = int.Parse(parts[0], CultureInfo.InvariantCulture);
					int b = int.Parse(parts[1], CultureInfo.InvariantCulture);
					converted = type == typeof(Size) ? (object)new Size(a, b) : new Point(a, b);
				}
				else
					converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				property.SetValue(settings, converted, null);
			}
			catch (FormatException)
			{
			}
			catch (InvalidCastException)
			{
			}
			catch (IndexOutOfRangeException)
			{
			}
		}
	}
}
