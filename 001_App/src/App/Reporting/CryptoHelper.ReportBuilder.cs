/*
 * Reads license and feature settings into the fields of a CryptoHelper.ReportBuilder. LoadLicense
 * opens three configuration sections in turn from the supplied license source. Every section name
 * and key is fetched by number from Resources2.ResourceStrings. Each value is read through
 * reader.GetValue or the GetSetting helper and turned into a bool, int, enum, date or string. Most
 * settings sit in their own try/catch and fall back to a constant, another field or the field's
 * existing value when the key is absent or will not parse. The rest are unguarded, so a bad value
 * there throws out partway, leaving earlier fields updated and later ones as they were.
 */
using System;

namespace App.Reporting
{
	internal sealed partial class CryptoHelper
	{
		internal sealed partial class ReportBuilder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void LoadLicense(CryptoHelper.ILicenseSource source)
			{
				// The first of three sections. GetFactory's result is cast to ConfigFactory, so
				// any other type throws InvalidCastException before a single setting is read.
				ConfigReader reader = ((ConfigFactory)GetFactory(source)).GetReader(Resources2.ResourceStrings.GetString2(291664));

				// This read is unguarded. bool.Parse throws on null or on anything but
				// "true"/"false" (case and surrounding whitespace ignored), so the key is
				// required. A failure here stops the method before any other field changes.
				m_Flag1 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(291700)));
				// This is the pattern used throughout: test the key for null, parse it if present,
				// or else take the default. The catch gives the same default when parsing throws.
				// For example, a stored "yes" makes bool.Parse throw FormatException, and m_Flag2
				// becomes false.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(291868)) != null) {
						m_Flag2 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(291868)));
					} else {
						m_Flag2 = false;
					}
				} catch {
					m_Flag2 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(291900)) != null) {
						// Presence is tested with reader.GetValue, but the value is read through
						// GetSetting with the same key. The catch covers a throw from either
						// accessor.
						m_Flag3 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(291900)));
					} else {
						m_Flag3 = false;
					}
				} catch {
					m_Flag3 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(291762)) != null) {
						// This parse goes through the ToBoolean helper rather than bool.Parse.
						// Here an absent or failing key gives true, not false.
						m_Flag4 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(291762)));
					} else {
						m_Flag4 = true;
					}
				} catch {
					m_Flag4 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(291818)) != null) {
						m_Flag5 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(291818)));
					} else {
						m_Flag5 = false;
					}
				} catch {
					m_Flag5 = false;
				}
				// m_Text1 is cleared on every load; no key feeds it.
				m_Text1 = "";
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(291976)) != null) {
						m_Text2 = reader.GetValue(Resources2.ResourceStrings.GetString2(291976));
					} else {
						m_Text2 = "";
					}
				} catch {
					m_Text2 = "";
				}
				try {
					// Here the null test goes through GetSetting and the value through GetValue,
					// the reverse of the m_Flag3 block.
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(291996)) != null) {
						m_Text3 = reader.GetValue(Resources2.ResourceStrings.GetString2(291996));
					} else {
						m_Text3 = "";
					}
				} catch {
					m_Text3 = "";
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292016)) != null) {
						m_Text4 = reader.GetValue(Resources2.ResourceStrings.GetString2(292016));
					} else {
						m_Text4 = "";
					}
				} catch {
					m_Text4 = "";
				}
				// This block and the next have no try. Only an absent key gets the false default;
				// a present but non-boolean value throws out of LoadLicense and leaves every later
				// field unchanged.
				if (reader.GetValue(Resources2.ResourceStrings.GetString2(292192)) != null) {
					m_Flag6 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292192)));
				} else {
					m_Flag6 = false;
				}
				if (reader.GetValue(Resources2.ResourceStrings.GetString2(292234)) != null) {
					m_Flag7 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292234)));
				} else {
					m_Flag7 = false;
				}
				// The catch is empty, so the two failure cases differ. An absent key sets m_Flag8
				// to true, but a value that fails to parse leaves m_Flag8 with whatever it held
				// before this call.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292274)) != null) {
						m_Flag8 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292274)));
					} else {
						m_Flag8 = true;
					}
				} catch {
				}
				// For m_Flag9, an absent key gives false, while a parse failure leaves the
				// previous value.
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(292318)) != null) {
						m_Flag9 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(292318)));
					} else {
						m_Flag9 = false;
					}
				} catch {
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292356)) != null) {
						m_Flag10 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(292356)));
					} else {
						m_Flag10 = false;
					}
				} catch {
					m_Flag10 = false;
				}
				// For m_Flag11, an absent key gives true, while a parse failure leaves the
				// previous value.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292430)) != null) {
						m_Flag11 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292430)));
					} else {
						m_Flag11 = true;
					}
				} catch {
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(292480)) != null) {
						m_Flag12 = ToBoolean(GetSetting(reader, Resources2.ResourceStrings.GetString2(292480)));
					} else {
						m_Flag12 = false;
					}
				} catch {
					m_Flag12 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292518)) != null) {
						m_Flag13 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(292518)));
					} else {
						m_Flag13 = true;
					}
				} catch {
					m_Flag13 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292564)) != null) {
						m_Flag14 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(292564)));
					} else {
						m_Flag14 = false;
					}
				} catch {
					m_Flag14 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(292600)) != null) {
						m_Flag15 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(292600)));
					} else {
						m_Flag15 = false;
					}
				} catch {
					m_Flag15 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(292638)) != null) {
						m_Flag16 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292638)));
					} else {
						m_Flag16 = false;
					}
				} catch {
					m_Flag16 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292684)) != null) {
						m_Flag17 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(292684)));
					} else {
						m_Flag17 = false;
					}
				} catch {
					m_Flag17 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(292722)) != null) {
						m_Flag18 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(292722)));
					} else {
						m_Flag18 = false;
					}
				} catch {
					m_Flag18 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292758)) != null) {
						m_Flag19 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292758)));
					} else {
						m_Flag19 = false;
					}
				} catch {
					m_Flag19 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292800)) != null) {
						m_Flag20 = ToBoolean(GetSetting(reader, Resources2.ResourceStrings.GetString2(292800)));
					} else {
						m_Flag20 = false;
					}
				} catch {
					m_Flag20 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(292838)) != null) {
						m_Flag21 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(292838)));
					} else {
						m_Flag21 = false;
					}
				} catch {
					m_Flag21 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292870)) != null) {
						m_Flag22 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(292870)));
					} else {
						m_Flag22 = true;
					}
				} catch {
					m_Flag22 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292902)) != null) {
						m_Flag23 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(292902)));
					} else {
						m_Flag23 = true;
					}
				} catch {
					m_Flag23 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(292978)) != null) {
						m_Flag24 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(292978)));
					} else {
						m_Flag24 = false;
					}
				} catch {
					m_Flag24 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293042)) != null) {
						m_Flag25 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(293042)));
					} else {
						m_Flag25 = false;
					}
				} catch {
					m_Flag25 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293092)) != null) {
						m_Flag26 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(293092)));
					} else {
						m_Flag26 = false;
					}
				} catch {
					m_Flag26 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293156)) != null) {
						m_Flag27 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(293156)));
					} else {
						m_Flag27 = false;
					}
				} catch {
					m_Flag27 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(293220)) != null) {
						m_Flag28 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(293220)));
					} else {
						m_Flag28 = false;
					}
				} catch {
					m_Flag28 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(293278)) != null) {
						m_Flag29 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(293278)));
					} else {
						m_Flag29 = true;
					}
				} catch {
					m_Flag29 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(293324)) != null) {
						m_Flag30 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(293324)));
					} else {
						m_Flag30 = false;
					}
				} catch {
					m_Flag30 = false;
				}
				// ToInt32 converts the setting. An absent key or a failed conversion both give 9.
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293392)) != null) {
						m_Number1 = ToInt32(reader.GetValue(Resources2.ResourceStrings.GetString2(293392)));
					} else {
						m_Number1 = 9;
					}
				} catch {
					m_Number1 = 9;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293472)) != null) {
						m_Flag31 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(293472)));
					} else {
						m_Flag31 = false;
					}
				} catch {
					m_Flag31 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(293568)) != null) {
						m_Flag32 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(293568)));
					} else {
						m_Flag32 = false;
					}
				} catch {
					m_Flag32 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(293654)) != null) {
						m_Flag33 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(293654)));
					} else {
						m_Flag33 = true;
					}
				} catch {
					m_Flag33 = true;
				}
				// For m_Flag34 and m_Flag35 (next block), an absent key gives true and a
				// conversion failure keeps the old value, because both catches are empty.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(293706)) != null) {
						m_Flag34 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(293706)));
					} else {
						m_Flag34 = true;
					}
				} catch {
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293758)) != null) {
						m_Flag35 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(293758)));
					} else {
						m_Flag35 = true;
					}
				} catch {
				}
				// This read is unguarded. An absent key gives true, and a non-boolean value throws
				// out of the method.
				if (GetSetting(reader, Resources2.ResourceStrings.GetString2(293938)) != null) {
					m_Flag36 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(293938)));
				} else {
					m_Flag36 = true;
				}

				// These three strings are stored exactly as the accessors return them, null
				// included, with no empty-string substitution and no try around them.
				m_Text5 = reader.GetValue(Resources2.ResourceStrings.GetString2(294030));
				m_Text6 = reader.GetValue(Resources2.ResourceStrings.GetString2(294100));
				m_Text7 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294180));
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(294220)) != null) {
						m_Text8 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294220));
					} else {
						m_Text8 = "";
					}
				} catch {
					m_Text8 = "";
				}
				// Both a null result and a throw end up as "" in m_Text9.
				try {
					m_Text9 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294154));
					if (m_Text9 == null) {
						m_Text9 = "";
					}
				} catch {
					m_Text9 = "";
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(294542)) != null) {
						m_Text10 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294542));
					} else {
						m_Text10 = "";
					}
				} catch {
					m_Text10 = "";
				}
				// m_Text11 is stored as returned, with no default. The next block, by contrast,
				// maps null or a failure to "".
				m_Text11 = reader.GetValue(Resources2.ResourceStrings.GetString2(294260));
				try {
					m_Text12 = reader.GetValue(Resources2.ResourceStrings.GetString2(294328));
					if (m_Text12 == null) {
						m_Text12 = "";
					}
				} catch {
					m_Text12 = "";
				}
				// m_Flag37 is converted with no null test and no try, so any throw from ToBoolean
				// propagates.
				m_Flag37 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(294378)));
				// m_Flag38 is assigned only when the key is present and its text is non-empty.
				// Otherwise it keeps its prior value. A non-boolean value still throws, since
				// there is no try.
				if (GetSetting(reader, Resources2.ResourceStrings.GetString2(294438)) != null && GetLength(reader.GetValue(Resources2.ResourceStrings.GetString2(294438))) > 0) {
					m_Flag38 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294438)));
				}
				// The raw setting text goes straight to m_Provider.Load; how a missing value is
				// handled is up to Load.
				m_Provider.Load(reader.GetValue(Resources2.ResourceStrings.GetString2(294478)));
				m_Text13 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294500));
				// The pair list is a single string of alternating keys and values separated by
				// '|'.
				string pairText = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(294602));
				string[] pairs = (string[])SplitText(pairText, new char[]{'|'});
				// Integer division sets the number of pairs. For example, "a|b|c|d|e" splits into
				// 5 parts, so 5 / 2 = 2 iterations add (a,b) and (c,d), and the trailing e is
				// ignored.
				for (int i = 0; i < pairs.Length / 2; i++) {
					// The key and the value both get the same two substitutions in the same order:
					// text 294570 becomes 61742, then text 294586 becomes 215646. The order
					// matters if the first replacement can produce text the second one searches
					// for.
					m_ValueTable.Add(((string)ReplaceText(pairs[i * 2], Resources2.ResourceStrings.GetString2(294570), Resources2.ResourceStrings.GetString2(61742))).Replace(Resources2.ResourceStrings.GetString2(294586), Resources2.ResourceStrings.GetString2(215646)), ReplaceText(pairs[i * 2 + 1].Replace(Resources2.ResourceStrings.GetString2(294570), Resources2.ResourceStrings.GetString2(61742)), Resources2.ResourceStrings.GetString2(294586), Resources2.ResourceStrings.GetString2(215646)));
				}
				// m_Flag39 is the last read from the first section and is unguarded.
				m_Flag39 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(294660)));

				// The second section is opened the same way. Reusing reader means no later read
				// can see the first section's keys.
				reader = ((ConfigFactory)GetFactory(source)).GetReader(Resources2.ResourceStrings.GetString2(294724));
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296242)) != null) {
						m_Flag40 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(296242)));
					} else {
						m_Flag40 = true;
					}
				} catch {
					m_Flag40 = true;
				}
				// m_Text14 is only written when the key is present, so an absent key keeps the old
				// value. A throw, however, sets it to "".
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296316)) != null) {
						m_Text14 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296316));
					}
				} catch {
					m_Text14 = "";
				}
				// m_Flag41 and m_Flag42 are unguarded and therefore required. m_Flag42 must load
				// before the next blocks because it is the fallback for m_Flag43, m_Flag44 and
				// m_Flag45.
				m_Flag41 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(294754)));
				m_Flag42 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(294958)));
				// These three flags are seeded from m_Flag42 and then overridden by their own keys
				// when present. For example, if m_Flag42 is true and m_Flag44's key is missing,
				// m_Flag44 is true; if that key holds "false", m_Flag44 is false.
				m_Flag43 = m_Flag42;
				m_Flag44 = m_Flag42;
				m_Flag45 = m_Flag42;
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295088)) != null) {
						m_Flag43 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295088)));
					} else {
						m_Flag43 = m_Flag42;
					}
				} catch {
					m_Flag43 = m_Flag42;
				}
				try {
					// m_Flag46 defaults to true regardless of m_Flag42.
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(294804)) != null) {
						m_Flag46 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(294804)));
					} else {
						m_Flag46 = true;
					}
				} catch {
					m_Flag46 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(295152)) != null) {
						m_Flag44 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295152)));
					} else {
						m_Flag44 = m_Flag42;
					}
				} catch {
					m_Flag44 = m_Flag42;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295020)) != null) {
						m_Flag45 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(295020)));
					} else {
						m_Flag45 = m_Flag42;
					}
				} catch {
					m_Flag45 = m_Flag42;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295218)) != null) {
						m_Flag47 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(295218)));
					} else {
						m_Flag47 = true;
					}
				} catch {
					m_Flag47 = true;
				}
				// This read is unguarded. An absent key gives true, and a conversion failure
				// throws.
				if (reader.GetValue(Resources2.ResourceStrings.GetString2(294854)) != null) {
					m_Flag48 = ToBoolean(GetSetting(reader, Resources2.ResourceStrings.GetString2(294854)));
				} else {
					m_Flag48 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(294906)) != null) {
						m_Flag49 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(294906)));
					} else {
						m_Flag49 = true;
					}
				} catch {
					m_Flag49 = true;
				}
				// m_Flag50 is written here and then again by the next block from a different key,
				// so the next block's result is what remains. A non-boolean value here still
				// throws out of the method first.
				if (reader.GetValue(Resources2.ResourceStrings.GetString2(295562)) != null) {
					m_Flag50 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295562)));
				} else {
					m_Flag50 = false;
				}
				if (reader.GetValue(Resources2.ResourceStrings.GetString2(295304)) != null) {
					m_Flag50 = ToBoolean(reader.GetValue(Resources2.ResourceStrings.GetString2(295304)));
				} else {
					m_Flag50 = false;
				}
				// m_Flag51 is cleared on every load without reading a key.
				m_Flag51 = false;
				// This block and the next two have no try, so a present but unparsable value in
				// any of them throws out of the method.
				if (reader.GetValue(Resources2.ResourceStrings.GetString2(296616)) != null) {
					m_Flag52 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(296616)));
				} else {
					m_Flag52 = false;
				}
				if (GetSetting(reader, Resources2.ResourceStrings.GetString2(296820)) != null) {
					m_Flag53 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(296820)));
				} else {
					m_Flag53 = false;
				}
				if (GetSetting(reader, Resources2.ResourceStrings.GetString2(296666)) != null) {
					m_Flag54 = ToBoolean(GetSetting(reader, Resources2.ResourceStrings.GetString2(296666)));
				} else {
					m_Flag54 = false;
				}
				// ParseEnum maps the text onto LicenseTypes.LicenseLevel. An absent key or
				// unparsable text leaves m_LicenseLevel unchanged.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296720)) != null) {
						m_LicenseLevel = (LicenseTypes.LicenseLevel)ParseEnum(typeof(LicenseTypes.LicenseLevel), reader.GetValue(Resources2.ResourceStrings.GetString2(296720)));
					}
				} catch {
				}
				// m_Flag55 is read with an unguarded bool.Parse, so its key is required.
				m_Flag55 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295664)));
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(295406)) != null) {
						m_Flag56 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295406)));
					} else {
						m_Flag56 = false;
					}
				} catch {
					m_Flag56 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295444)) != null) {
						m_Flag57 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295444)));
					} else {
						m_Flag57 = true;
					}
				} catch {
					m_Flag57 = true;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295482)) != null) {
						m_Flag58 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295482)));
					} else {
						m_Flag58 = true;
					}
				} catch {
					m_Flag58 = true;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295524)) != null) {
						m_Flag59 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(295524)));
					} else {
						m_Flag59 = true;
					}
				} catch {
					m_Flag59 = true;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(295712)) != null) {
						m_Flag60 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295712)));
					} else {
						m_Flag60 = false;
					}
				} catch {
					m_Flag60 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(295768)) != null) {
						m_Flag61 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(295768)));
					} else {
						m_Flag61 = false;
					}
				} catch {
					m_Flag61 = false;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(296402)) != null) {
						m_Flag62 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(296402)));
					} else {
						m_Flag62 = false;
					}
				} catch {
					m_Flag62 = false;
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296464)) != null) {
						m_Flag63 = bool.Parse((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296464)));
					} else {
						m_Flag63 = true;
					}
				} catch {
					m_Flag63 = true;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(296536)) != null) {
						m_Flag64 = bool.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(296536)));
					} else {
						m_Flag64 = false;
					}
				} catch {
					m_Flag64 = false;
				}
				// String == is an ordinal comparison and accepts null. Text equal to resource
				// 297804 selects Trial_Days; anything else, a missing value included, selects
				// Runtime_Minutes.
				if ((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(295842)) == Resources2.ResourceStrings.GetString2(297804)) {
					m_TrialTime = LicenseTypes.LicenseLevel.Trial_Days;
				} else {
					m_TrialTime = LicenseTypes.LicenseLevel.Runtime_Minutes;
				}
				// m_TrialMinute is converted with no try, so a failure here throws out of the
				// method.
				m_TrialMinute = ToInt32(GetSetting(reader, Resources2.ResourceStrings.GetString2(295886)));
				// Convert.ToInt32(string) returns 0 for null and throws FormatException or
				// OverflowException on bad text. The empty catch, together with the missing else,
				// leaves m_Number2 unchanged in those cases or when the key is absent. The same
				// holds for m_Number3, m_Number4, m_Number6 and m_Number7.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296770)) != null) {
						m_Number2 = System.Convert.ToInt32((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296770)));
					}
				} catch {
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(295930)) != null) {
						m_Number3 = System.Convert.ToInt32(reader.GetValue(Resources2.ResourceStrings.GetString2(295930)));
					}
				} catch {
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(295972)) != null) {
						m_Number4 = ToInt32(GetSetting(reader, Resources2.ResourceStrings.GetString2(295972)));
					}
				} catch {
				}
				// For m_Number5, an absent key or a failed conversion both give -1.
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(296024)) != null) {
						m_Number5 = ToInt32(reader.GetValue(Resources2.ResourceStrings.GetString2(296024)));
					} else {
						m_Number5 = -1;
					}
				} catch {
					m_Number5 = -1;
				}
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(296092)) != null) {
						m_Number6 = System.Convert.ToInt32((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296092)));
					}
				} catch {
				}
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296140)) != null) {
						m_Number7 = System.Convert.ToInt32((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296140)));
					}
				} catch {
				}
				// The text is cut by position: characters 0–3 form the year, 4–5 the month and 6–7
				// the day. Text shorter than eight characters makes Substring throw
				// ArgumentOutOfRangeException, and so does a month outside 1–12. Either way the
				// throw is caught and m_Date1 keeps its old value.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296198)) != null) {
						string year = ((string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296198))).Substring(0, 4);
						string month = reader.GetValue(Resources2.ResourceStrings.GetString2(296198)).Substring(4, 2);
						string day = (string)SubstringOf(GetSetting(reader, Resources2.ResourceStrings.GetString2(296198)), 6, 2);
						m_Date1 = new DateTime(ToInt32(year), System.Convert.ToInt32(month), System.Convert.ToInt32(day));
					}
				} catch {
				}
				// m_Date2 uses the same eight-character layout and the same keep-old-value rule on
				// failure.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(296884)) != null) {
						string year = reader.GetValue(Resources2.ResourceStrings.GetString2(296884)).Substring(0, 4);
						string month = (string)SubstringOf(GetSetting(reader, Resources2.ResourceStrings.GetString2(296884)), 4, 2);
						string day = reader.GetValue(Resources2.ResourceStrings.GetString2(296884)).Substring(6, 2);
						m_Date2 = new DateTime(ToInt32(year), System.Convert.ToInt32(month), System.Convert.ToInt32(day));
					}
				} catch {
				}

				// The third section comes from source.GetConfigFactory() directly, without
				// GetFactory or the ConfigFactory cast.
				reader = source.GetConfigFactory().GetReader(Resources2.ResourceStrings.GetString2(296934));
				// m_Text15 is unguarded and stored as returned.
				m_Text15 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(296952));
				// A null result or a throw both give the resource text 291612 as m_Text16's
				// default.
				try {
					m_Text16 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(297520));
					if (m_Text16 == null) {
						m_Text16 = Resources2.ResourceStrings.GetString2(291612);
					}
				} catch {
					m_Text16 = Resources2.ResourceStrings.GetString2(291612);
				}
				try {
					m_Text17 = reader.GetValue(Resources2.ResourceStrings.GetString2(296986));
					if (m_Text17 == null) {
						m_Text17 = "";
					}
				} catch {
					m_Text17 = "";
				}
				m_Text18 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(297028));
				m_Text19 = (string)GetSetting(reader, Resources2.ResourceStrings.GetString2(297078));
				// m_Text20 is assigned only when the setting's text is non-empty. A null from
				// GetSetting makes ToString throw NullReferenceException, which is caught and
				// leaves the field as it was.
				try {
					if (GetLength(GetSetting(reader, Resources2.ResourceStrings.GetString2(297118)).ToString()) > 0) {
						m_Text20 = reader.GetValue(Resources2.ResourceStrings.GetString2(297118));
					}
				} catch {
				}
				// m_Text21 is read before m_Text22 because the next block falls back to it.
				m_Text21 = reader.GetValue(Resources2.ResourceStrings.GetString2(297240));
				// For m_Text22, non-empty text is copied and empty text leaves the field
				// unchanged. A throw, for example from calling ToString on a null setting, copies
				// m_Text21 instead.
				try {
					if (GetSetting(reader, Resources2.ResourceStrings.GetString2(297292)).ToString().Length > 0) {
						m_Text22 = reader.GetValue(Resources2.ResourceStrings.GetString2(297292));
					}
				} catch {
					m_Text22 = m_Text21;
				}
				// For m_Text23, non-empty text is copied. Empty text, or a throw such as ToString
				// on a null value, leaves the field unchanged.
				try {
					if (reader.GetValue(Resources2.ResourceStrings.GetString2(297340)).ToString().Length > 0) {
						m_Text23 = reader.GetValue(Resources2.ResourceStrings.GetString2(297340));
					}
				} catch {
				}
				// These last two reads are unguarded, and their conversion is left to ConvertValue
				// and CryptoHelper.ValueParser.Parse. A throw here ends the load after every other
				// field has already been set.
				m_ModuleIndex = ConvertValue(reader.GetValue(Resources2.ResourceStrings.GetString2(297404)));
				m_ParsedValue = CryptoHelper.ValueParser.Parse(reader.GetValue(Resources2.ResourceStrings.GetString2(297464)));
			}
		}
	}
}
