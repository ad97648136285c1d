/*
 * Reads hardware details through WMI (System.Management), caches two setting values, assembles a
 * report of hardware entries, and converts dates to and from a string of digits. The three query
 * methods and BuildHardwareReport create a ManagementClass from a resource string, enumerate its
 * instances and read named properties, turning any failure into an empty string or a missing entry
 * rather than an exception. EncodeDate and DecodeDate mirror each other: four date bytes go
 * through EncryptToDigits on the way out, and three-character digit groups go through
 * DecryptStreamQuietly on the way back.
 */
using System;
using System.IO;
using System.Management;

namespace App.Reporting
{
    internal sealed partial class CryptoHelper
    {
        /// <summary>
        /// Walks the instances in enumeration order and returns the first non-empty string form of
        /// one property, or "" if none has it. A null or empty value moves on to the next instance.
        /// An exception on one instance is swallowed and the loop goes on. A failure in creating
        /// the class or enumerating it makes the whole method return "".
        /// </summary>
        private static string QueryFirstNonEmptyProperty()
        {
            string value;
            string result;
            try
            {
                value = string.Empty;
                ManagementClass managementClass = new ManagementClass(Resources2.ResourceStrings.GetString2(287064));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    try
                    {
                        string propertyName = Resources2.ResourceStrings.GetString2(287806);
                        // The value == string.Empty test keeps a value already found from being
                        // overwritten, although the break below already ends the loop once a value
                        // is set.
                        if (item.Properties[propertyName] != null
                            && item.Properties[propertyName].Value != null
                            && value == string.Empty)
                        {
                            value = item.Properties[propertyName].Value.ToString();
                            if (value.Length != 0)
                            {
                                break;
                            }
                            // A value whose ToString() is empty is reset so the next instance is
                            // still examined.
                            value = string.Empty;
                        }
                    }
                    catch
                    {
                    }
                }
                if (value == string.Empty)
                {
                    value = "";
                }
                result = value;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Lazy cache driven by a separate loaded flag, so an empty or null result from
        /// ReadFirstSettingValue is also cached and is not read again.
        /// </summary>
        private static string GetCachedFirstValue()
        {
            if (!CachedSetting13Loaded)
            {
                CachedSetting13 = ReadFirstSettingValue();
                CachedSetting13Loaded = true;
            }
            return CachedSetting13;
        }

        /// <summary>
        /// Same search as QueryFirstNonEmptyProperty on the same WMI class but for a different
        /// property: the first instance whose value is non-null and has a non-empty string form
        /// wins. If nothing matches or the query throws, the result is "".
        /// </summary>
        private static string QueryFirstNonNullProperty()
        {
            string value;
            string result;
            try
            {
                value = string.Empty;
                ManagementClass managementClass = new ManagementClass(Resources2.ResourceStrings.GetString2(287064));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    try
                    {
                        string propertyName = Resources2.ResourceStrings.GetString2(286998);
                        if (value == string.Empty
                            && item.Properties[propertyName] != null
                            && item.Properties[propertyName].Value != null)
                        {
                            value = item.Properties[propertyName].Value.ToString();
                            if (value.Length != 0)
                            {
                                break;
                            }
                            value = string.Empty;
                        }
                    }
                    catch
                    {
                    }
                }
                if (value == string.Empty)
                {
                    value = "";
                }
                result = value;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Same lazy pattern as GetCachedFirstValue, backed by its own pair of CachedSetting14
        /// fields and filled by ReadSecondSettingValue.
        /// </summary>
        private static string GetCachedSecondValue()
        {
            if (!CachedSetting14Loaded)
            {
                CachedSetting14 = ReadSecondSettingValue();
                CachedSetting14Loaded = true;
            }
            return CachedSetting14;
        }

        /// <summary>
        /// Third variant of the first-non-empty search on the same class, reading another property.
        /// Per-instance errors are skipped and any outer error yields "".
        /// </summary>
        private static string QueryNamedPropertyValue()
        {
            string value;
            string result;
            try
            {
                value = string.Empty;
                ManagementClass managementClass = new ManagementClass(Resources2.ResourceStrings.GetString2(287064));
                ManagementObjectCollection instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    try
                    {
                        string propertyName = Resources2.ResourceStrings.GetString2(287506);
                        if (value == string.Empty
                            && item.Properties[propertyName] != null
                            && item.Properties[propertyName].Value != null)
                        {
                            value = item.Properties[propertyName].Value.ToString();
                            if (value.Length != 0)
                            {
                                break;
                            }
                            value = string.Empty;
                        }
                    }
                    catch
                    {
                    }
                }
                if (value == string.Empty)
                {
                    value = "";
                }
                result = value;
            }
            catch
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Runs three independent WMI queries, each in its own try block, and adds at most one
        /// ConfigReader entry per query in a fixed order. The result therefore holds zero to three
        /// entries, and a failed query leaves no gap marker.
        /// </summary>
        internal static ILicenseSource BuildHardwareReport()
        {
            ILicenseSource report = new ILicenseSource();
            ManagementObjectCollection instances = null;
            ManagementClass managementClass = null;

            try
            {
                managementClass = new ManagementClass(Resources2.ResourceStrings.GetString2(286962));
                instances = managementClass.GetInstances();
                // Only the first instance is used because of the break after Add. An empty
                // collection adds nothing.
                foreach (ManagementObject item in instances)
                {
                    ConfigReader entry = new ConfigReader(Resources2.ResourceStrings.GetString2(286986));

                    string firstName = Resources2.ResourceStrings.GetString2(286998);
                    // Unlike the query methods, this indexes the property without a null check. A
                    // missing property throws, the catch swallows it, and no entry is added for
                    // this class because Add comes after every SetValue.
                    if (item.Properties[firstName].Value != null)
                    {
                        // Every SetValue call passes "" as its third argument. A null property
                        // value is stored as "" rather than skipped, so a present entry always
                        // carries all of its names.
                        entry.SetValue(firstName, item.Properties[firstName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(firstName, "", "");
                    }

                    string secondName = Resources2.ResourceStrings.GetString2(214338);
                    if (item.Properties[secondName].Value != null)
                    {
                        entry.SetValue(secondName, item.Properties[secondName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(secondName, "", "");
                    }

                    string thirdName = Resources2.ResourceStrings.GetString2(287026);
                    if (item.Properties[thirdName].Value != null)
                    {
                        entry.SetValue(thirdName, item.Properties[thirdName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(thirdName, "", "");
                    }

                    report.GetEntries().Add(entry);
                    break;
                }
            }
            catch
            {
            }

            try
            {
                // Queries the same WMI class as the three query methods and records only the
                // property that QueryFirstNonNullProperty returns. Here the value comes from the
                // first instance, even if it is empty.
                managementClass = new ManagementClass(Resources2.ResourceStrings.GetString2(287064));
                instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    ConfigReader entry = new ConfigReader(Resources2.ResourceStrings.GetString2(287098));

                    string firstName = Resources2.ResourceStrings.GetString2(286998);
                    if (item.Properties[firstName].Value != null)
                    {
                        entry.SetValue(firstName, item.Properties[firstName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(firstName, "", "");
                    }

                    report.GetEntries().Add(entry);
                    break;
                }
            }
            catch
            {
            }

            try
            {
                // The third section reads three properties. One of them shares its name with the
                // first property of the other two sections.
                managementClass = new ManagementClass(Resources2.ResourceStrings.GetString2(287112));
                instances = managementClass.GetInstances();
                foreach (ManagementObject item in instances)
                {
                    ConfigReader entry = new ConfigReader(Resources2.ResourceStrings.GetString2(287146));

                    string firstName = Resources2.ResourceStrings.GetString2(286998);
                    if (item.Properties[firstName].Value != null)
                    {
                        entry.SetValue(firstName, item.Properties[firstName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(firstName, "", "");
                    }

                    string secondName = Resources2.ResourceStrings.GetString2(82502);
                    if (item.Properties[secondName].Value != null)
                    {
                        entry.SetValue(secondName, item.Properties[secondName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(secondName, "", "");
                    }

                    string thirdName = Resources2.ResourceStrings.GetString2(287168);
                    if (item.Properties[thirdName].Value != null)
                    {
                        entry.SetValue(thirdName, item.Properties[thirdName].Value.ToString(), "");
                    }
                    else
                    {
                        entry.SetValue(thirdName, "", "");
                    }

                    report.GetEntries().Add(entry);
                    break;
                }
            }
            catch
            {
            }

            return report;
        }

        /// <summary>
        /// Formats each byte from ReadHardwareInventory with one resource format string and
        /// concatenates the results in order. An empty array gives "".
        /// </summary>
        public string ToHexString()
        {
            byte[] data = ReadHardwareInventory();
            string text = "";
            for (int index = 0; index < data.Length; index++)
            {
                text += data[index].ToString(Resources2.ResourceStrings.GetString2(287824));
            }
            return text;
        }

        /// <summary>
        /// Packs the date into four bytes: the two halves of the formatted year, then the month
        /// (1–12) and the day (1–31), all of which fit in a byte. For example, if the format yields
        /// "2024", 15 March 2024 becomes 20, 24, 3, 15 before EncryptToDigits.
        /// </summary>
        public static string EncodeDate(DateTime date)
        {
            byte[] bytes = new byte[4];
            // Substring(0, 2) and Substring(2, 2) need the formatted year to have at least four
            // characters, otherwise they throw.
            bytes[0] = Convert.ToByte(date.Year.ToString(Resources2.ResourceStrings.GetString2(287832)).Substring(0, 2));
            bytes[1] = Convert.ToByte(date.Year.ToString(Resources2.ResourceStrings.GetString2(287832)).Substring(2, 2));
            bytes[2] = Convert.ToByte(date.Month);
            bytes[3] = Convert.ToByte(date.Day);
            return EncryptToDigits(bytes);
        }

        /// <summary>
        /// Inverse of EncodeDate. The text is split into groups of three characters, each parsed as
        /// a byte value of 0–255. Trailing characters beyond a multiple of three are ignored, and a
        /// non-numeric group or one above 255 throws.
        /// </summary>
        public static DateTime DecodeDate(string text)
        {
            byte[] bytes = new byte[text.Length / 3];
            for (int index = 0; index < text.Length / 3; index++)
            {
                bytes[index] = Convert.ToByte(text.Substring(index * 3, 3));
            }

            // The stream is rewound to position 0 so that decryption reads from the first byte
            // written.
            MemoryStream stream = new MemoryStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Position = 0L;

            CryptoHelper helper = new CryptoHelper();
            bytes = helper.DecryptStreamQuietly(stream, true);

            string format = Resources2.ResourceStrings.GetString2(287840);
            // Rebuilds the year by concatenating the first two decrypted bytes, so the format must
            // restore the leading zero. For example, 20 and 5 give 2005 only if 5 formats as "05".
            // An invalid month or day, or fewer than four decrypted bytes, throws here.
            return new DateTime(Convert.ToInt32(bytes[0].ToString(format) + bytes[1].ToString(format)), (int)bytes[2], (int)bytes[3]);
        }
    }
}
