/*
 * Finds the UI languages shipped with the application by matching subfolder names next to the
 * executable against every known culture name. It then builds display items for them and works out
 * which one is current. The folder scan runs once, in the constructor, so GetLanguages reports
 * only the folders that existed at construction.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace System.Globalization
{
	using CultureInfoDisplayItem = Localization.CultureItem;

	public class LanguageCollector
	{
		/// <summary>
		/// Holds the ArrayList of CultureInfo built by FindAvailableLanguages; GetLanguages casts
		/// it back.
		/// </summary>
		private object languages;

		public LanguageCollector()
		{
			languages = FindAvailableLanguages();
		}

		/// <summary>
		/// Returns one item per found culture, in scan order. It sets currentLanguage to the index
		/// of the UI culture's exact name, otherwise the first match of its parent name, otherwise
		/// -1.
		/// </summary>
		public CultureInfoDisplayItem[] GetLanguages(LanguageCollector.LanguageNameDisplay languageNameToDisplay, out int currentLanguage)
		{
			ArrayList available = (ArrayList)languages;
			var result = new CultureInfoDisplayItem[available.Count];
			currentLanguage = -1;
			var currentUICulture = Thread.CurrentThread.CurrentUICulture;
			var name = currentUICulture.Name;
			var parentName = currentUICulture.Parent.Name;
			int i = 0;
			while (i < available.Count)
			{
				CultureInfo cultureInfo = (CultureInfo)available[i];
				string displayName = GetLanguageName(cultureInfo, languageNameToDisplay);
				result[i] = new CultureInfoDisplayItem(displayName, cultureInfo);
				bool flag;
				// An exact match always wins, even after a parent match, while a parent match
				// counts only when nothing is chosen yet. With UI culture de-DE and folders [de,
				// de-DE], index 0 is chosen first and then replaced by 1.
				if (name == cultureInfo.Name)
				{
					flag = false;
				}
				else
				{
					if (currentLanguage != -1)
					{
						flag = true;
					}
					else
					{
						flag = parentName != cultureInfo.Name;
					}
				}
				if (!flag)
				{
					currentLanguage = i;
				}
				i++;
			}
			return result;
		}

		private string GetLanguageName(CultureInfo cultureInfo, LanguageCollector.LanguageNameDisplay languageNameToDisplay)
		{
			string result;
			{
				var withBlock = languageNameToDisplay;
				if (withBlock == LanguageNameDisplay.DisplayName)
				{
					result = cultureInfo.DisplayName;
				}
				else
				{
					if (withBlock == LanguageNameDisplay.EnglishName)
					{
						result = cultureInfo.EnglishName;
					}
					else
					{
						if (withBlock == LanguageNameDisplay.NativeName)
						{
							result = cultureInfo.NativeName;
						}
						else
						{
							// Any other enum value yields an empty name.
							result = "";
						}
					}
				}
			}
			return result;
		}

		private Hashtable CreateCultureTable()
		{
			CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
			var hashtable = new Hashtable(cultures.Length);
			CultureInfo cultureInfo;
			CultureInfo[] array = cultures;
			int i = 0;
			while (i < array.Length)
			{
				cultureInfo = array[i];
				// Hashtable keys use case-sensitive string equality, so a folder name must match a
				// culture name exactly: de-DE matches, but DE-de does not.
				hashtable.Add(cultureInfo.Name, cultureInfo);
				i++;
			}
			return hashtable;
		}

		private ArrayList FindAvailableLanguages()
		{
			ArrayList cultureInfos = new ArrayList();
			var hashtable = CreateCultureTable();
			string text = Path.GetDirectoryName(Application.ExecutablePath);
			string[] directories = Directory.GetDirectories(text);
			int i = 0;
			while (i < directories.Length)
			{
				string directory = directories[i];
				string folderName = Path.GetFileName(directory);
				// A missing key returns null, so folders that are not culture names are skipped.
				CultureInfo cultureInfo = (CultureInfo)hashtable[folderName];
				if (cultureInfo != null)
				{
					cultureInfos.Add(cultureInfo);
				}
				i++;
			}
			return cultureInfos;
		}

		/// <summary>
		/// Orders cultures by Name using culture-sensitive string.Compare.
		/// </summary>
		private class CultureNameComparer : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				return CompareByName((CultureInfo)x, (CultureInfo)y);
			}

			public int CompareByName(CultureInfo x, CultureInfo y)
			{
				return string.Compare(x.Name, y.Name);
			}
		}

		public enum LanguageNameDisplay
		{
			DisplayName,
			EnglishName,
			NativeName,
		}
	}
}
