using System.Xml;

namespace XmlSupport
{
    /// <summary>
    /// Attribute reads with a default for a missing or unreadable value.
    /// </summary>
    public static class XmlAttributes
    {
        public static string GetString(XmlReader reader, string name, string def)
        {
            string value = reader.GetAttribute(name);
            return value ?? def;
        }

        public static long GetInt64(XmlReader reader, string name, long def)
        {
            long value;
            if (long.TryParse(reader.GetAttribute(name), out value))
            {
                return value;
            }
            return def;
        }
    }
}
