using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Collections;

namespace Localization {
    public partial class CultureItem {
        /// <summary>
        /// Text that the item shows wherever it is rendered as a string, because ToString returns
        /// this field; it can be changed after construction while Culture cannot.
        /// </summary>
        public String Name;
        public readonly CultureInfo Culture;

        public CultureItem(string name, CultureInfo culture) {
            this.Name = name;
            this.Culture = culture;
        }

        public override string ToString() {
            return this.Name;
        }
    }
}

namespace Cultures {
    using NameFormat = System.Globalization.LanguageCollector.LanguageNameDisplay;

    public partial class CultureCatalog {
        /// <summary>
        /// CultureInfo objects for the culture folders found next to the executable, filled once by
        /// the constructor and kept in that folder order.
        /// </summary>
        System.Collections.ArrayList cultures;

        public CultureCatalog() {
            this.cultures = FindInstalledCultures();
        }

        /// <summary>
        /// Builds one item per stored culture, in the same order, and sets selectedIndex to the
        /// item for the current UI culture. If the current UI culture is not stored, it uses the
        /// item for that culture's parent, and it uses -1 when neither is stored. For example, with
        /// UI culture "de-AT" and stored cultures "de" at 0 and "de-AT" at 2, the index is first
        /// set to 0 and then to 2.
        /// </summary>
        public Localization.CultureItem[] FindCultures(NameFormat format, out int selectedIndex) {
            string currentName;

            Localization.CultureItem[] items =
                new Localization.CultureItem[this.cultures.Count];

            selectedIndex = -1;
            currentName = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

            string parentName =
                System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.Name;

            for (int i = 0; i < this.cultures.Count; i++) {
                CultureInfo culture = (CultureInfo)this.cultures[i];
                string name = GetDisplayName(culture, format);

                items[i] = new Localization.CultureItem(name, culture);

                if (currentName == culture.Name) {
                    selectedIndex = i;
                } else if (selectedIndex == -1 && parentName == culture.Name) {
                    selectedIndex = i;
                }
            }

            return items;
        }

        private string GetDisplayName(CultureInfo culture, NameFormat format) {
            switch (format) {
            case NameFormat.DisplayName :
                return culture.DisplayName;
            case NameFormat.EnglishName :
                return culture.EnglishName;
            case NameFormat.NativeName :
                return culture.NativeName;
            }
            // Any format value other than these three gives an empty name.
            return "";
        }

        private Hashtable GetCulturesByName() {
            CultureInfo[] all = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures);
            Hashtable byName = new Hashtable(all.Length);

            foreach (CultureInfo culture in all) {
                // Keys are exact culture names, and a Hashtable with no comparer compares them
                // case-sensitively.
                byName.Add(culture.Name, culture);
            }

            return byName;
        }

        private ArrayList FindInstalledCultures() {
            ArrayList found = new ArrayList();
            Hashtable byName = GetCulturesByName();
            string folder = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            string[] directories = System.IO.Directory.GetDirectories(folder);

            foreach (string directory in directories) {
                string name = System.IO.Path.GetFileName(directory);
                // The Hashtable indexer returns null for a missing key, so a folder whose name is
                // not a culture name is skipped.
                CultureInfo culture = (CultureInfo)byName[name];

                if (culture != null)
                    found.Add(culture);
            }

            return found;
        }

        /// <summary>
        /// Orders cultures by their Name using string.Compare's culture-sensitive comparison.
        /// </summary>
        private class CultureNameComparer : System.Collections.IComparer {
            int System.Collections.IComparer.Compare(object a, object b) {
                return CompareByName((CultureInfo)a, (CultureInfo)b);
            }

            public int CompareByName(CultureInfo a, CultureInfo b) {
                return string.Compare(a.Name, b.Name);
            }
        }
    }
}
