/*
 * Scans a text buffer with a movable cursor and uses it to rewrite or collect parts of the text.
 * Each instance holds the text, a lower-cased copy used for case-insensitive searches, and an
 * offset. The read and skip methods search forward from the offset and move it. The replace
 * methods rewrite the whole text and leave the offset alone. The static helpers build a fresh
 * scanner for each call: ExtractText, RemoveSection and ExtractAll drop marked spans,
 * ParseParameters chains replacements, and CollectLinks strips spans, then walks the text twice,
 * resolving each value against a base URI into one of two caller lists.
 */
using System;
using System.Collections;
using System.Linq;
using System.IO;

namespace Text.Scanning
{
    public class TextScanner
    {
        /// <summary>
        /// Text being scanned; every offset the scanner holds or returns indexes into this string.
        /// </summary>
        private String szContent;
        /// <summary>
        /// Lower-cased copy of szContent, rebuilt whenever szContent changes, so offsets found here
        /// are used directly on szContent.
        /// </summary>
        private String szContentLowers;
        /// <summary>
        /// Cursor into szContent; searches start here, and successful reads leave it at most
        /// szContent.Length.
        /// </summary>
        private int nOffset;

        /// <summary>
        /// Starts with empty text and cursor 0, so searches fail until Content is set.
        /// </summary>
        public TextScanner()
        {
            szContent = "";
            szContentLowers = "";
        }

        public TextScanner(String szSource)
        {
            szContent = "";
            szContentLowers = "";
            Content = szSource;
        }


        #region properties
        public String Content
        {
            set
            {
                // Setting the text also rebuilds the lower-cased copy and returns the cursor to 0;
                // a null value makes ToLower throw.
                szContent = value;
                szContentLowers = value.ToLower();
                this.ResetPosition();
            }

            get { return this.szContent; }
        }
        #endregion properties

        public int GetPosition()
        {
            return nOffset;
        }

        #region cpSetUnvoidTag

        public static void CollectLinks(String szContent, String szBaseURL, ref ArrayList stackTags, ref ArrayList totalTag)
        {
            TextScanner mmWebPage = null;
            string szBase = null, szCurPageName = null;

            // Marked spans are removed before any scanning, so values inside them are never
            // collected.
            szContent = ExtractText(szContent);
            szContent = RemoveSection(szContent);

            mmWebPage = new TextScanner(szContent);
            // Case-insensitive replacement over the whole text, done before either cursor pass
            // begins.
            mmWebPage.ReplaceFromPosition(StringTable.CFrA7zMD9sS(15650), StringTable.CFrA7zMD9sS(12112));

            szBase = "";
            // A null base is treated as empty; otherwise it is trimmed and, below, given the
            // trailing marker when it lacks one.
            if (szBaseURL != null)
            {
                szBase = szBaseURL.Trim();
            }

            if (szBase.Length > 0 && szBase.EndsWith(StringTable.CFrA7zMD9sS(26762)) == false)
            {
                szBase += StringTable.CFrA7zMD9sS(26762);
            }

            szCurPageName = "";
            mmWebPage.ResetPosition();

            // First pass: each match moves the cursor past the start marker case-insensitively,
            // then reads up to the end marker case-sensitively. A failed read still leaves the
            // cursor advanced, so continue does not revisit the same match.
            while (mmWebPage.SkipPastIgnoreCase(StringTable.CFrA7zMD9sS(27104)))
            {
                if (mmWebPage.ReadUntil(StringTable.CFrA7zMD9sS(12112), ref szCurPageName) == false)
                {
                    continue;
                }

                szCurPageName = szCurPageName.Trim();

                // Empty values and values containing this marker are dropped in the first pass
                // only; the second pass has no such filter.
                if (szCurPageName.Length <= 0 || szCurPageName.IndexOf(StringTable.CFrA7zMD9sS(27052)) != -1)
                {
                    continue;
                }

                // Values starting with neither prefix are joined to the base through Uri; if
                // UriBuilder or Uri throws, the first prefix is prepended instead. In both cases
                // finally stores the result.
                if (!szCurPageName.StartsWith(StringTable.CFrA7zMD9sS(27070)) && !szCurPageName.StartsWith(StringTable.CFrA7zMD9sS(27088)))
                {
                    String strNewURL = szCurPageName;
                    try
                    {
                        strNewURL = new Uri(new UriBuilder(szBase).Uri, szCurPageName).ToString();
                    }
                    catch (Exception)
                    {
                        strNewURL = StringTable.CFrA7zMD9sS(27070) + szCurPageName;
                    }
                    finally
                    {
                        szCurPageName = strNewURL;
                    }
                }

                // ArrayList.Contains compares strings exactly and case-sensitively, so each
                // distinct value is added once, in first-seen order.
                if (stackTags.Contains(szCurPageName) == false)
                {
                    stackTags.Add(szCurPageName);
                }
            }

            // Rewinds so the second pass scans the whole text again for its own start marker and
            // fills totalTag.
            mmWebPage.ResetPosition();

            while (mmWebPage.SkipPastIgnoreCase(StringTable.CFrA7zMD9sS(27120)))
            {
                if (mmWebPage.ReadUntil(StringTable.CFrA7zMD9sS(12112), ref szCurPageName) == false)
                {
                    continue;
                }

                szCurPageName = szCurPageName.Trim();

                if (szCurPageName.Length <= 0)
                {
                    continue;
                }

                if (!szCurPageName.StartsWith(StringTable.CFrA7zMD9sS(27070)) && !szCurPageName.StartsWith(StringTable.CFrA7zMD9sS(27088)))
                {
                    String strNewURL = szCurPageName;
                    try
                    {
                        strNewURL = new Uri(new UriBuilder(szBase).Uri, szCurPageName).ToString();
                    }
                    catch (Exception)
                    {
                        strNewURL = StringTable.CFrA7zMD9sS(27070) + szCurPageName;
                    }
                    finally
                    {
                        szCurPageName = strNewURL;
                    }
                }

                if (totalTag.Contains(szCurPageName) == false)
                {
                    totalTag.Add(szCurPageName);
                }
            }
        }

        /// <summary>
        /// Keeps the text outside marked spans. Each loop reads up to the next start marker
        /// (case-sensitive), appends it, then skips past the end marker. When no start marker
        /// remains, the rest is appended. An unclosed span returns the input unchanged. Example,
        /// writing S and E for the markers: "aSxEb" appends "a", skips "x", then appends "b",
        /// giving "ab".
        /// </summary>
        public static String ExtractText(String szSource)
        {
            String szContent = "", szCurWatchOne = "";
            TextScanner web = new TextScanner(szSource);

            while (true)
            {
                if (web.ReadUntil(StringTable.CFrA7zMD9sS(27144), ref szCurWatchOne) == true)
                {
                    szContent += szCurWatchOne;

                    if (web.SkipPast(StringTable.CFrA7zMD9sS(27134)) == false)
                    {
                        return szSource;
                    }
                }
                else
                {
                    web.ReadRemainder(ref szCurWatchOne);
                    szContent += szCurWatchOne;
                    break;
                }
            }

            return szContent;
        }

        /// <summary>
        /// Searches a lower-cased copy but cuts from the original, so the result keeps its case.
        /// Example: first marker at 2, second found at 5 searching from 3, start 6, last third
        /// marker at 10 gives Substring(6, 4). A missing marker, or a last third marker before the
        /// start, returns the input unchanged.
        /// </summary>
        public static String ExtractValue(String szSource)
        {
            String szContent = szSource.ToLower();
            int nCurPos, nPos;

            nCurPos = szContent.IndexOf(StringTable.CFrA7zMD9sS(27156));
            if (nCurPos == -1)
                return szSource;

            nCurPos++;
            nCurPos = szContent.IndexOf(StringTable.CFrA7zMD9sS(27164), nCurPos);
            if (nCurPos == -1)
                return szSource;

            nCurPos++;
            nPos = szContent.LastIndexOf(StringTable.CFrA7zMD9sS(27170));
            if (nPos == -1 || nPos < nCurPos)
                return szSource;

            return szSource.Substring(nCurPos, nPos - nCurPos);
        }

        /// <summary>
        /// Returns the text strictly between the first and last occurrence of one marker. Example:
        /// occurrences at 2 and 9 give Substring(3, 6). With zero or one occurrence nE is not
        /// greater than nS, so the input is returned.
        /// </summary>
        public static String GetLastSegment(String szSource)
        {
            int nS = szSource.IndexOf(StringTable.CFrA7zMD9sS(12112)), nE;
            nE = szSource.LastIndexOf(StringTable.CFrA7zMD9sS(12112));

            if (nE <= nS)
                return szSource;

            if (nS != -1)
                return szSource.Substring(nS + 1, nE - nS - 1);
            else
                return szSource;
        }

        public static String ParseParameters(String szSource)
        {
            Hashtable transTable = null;
            int nCurrent = 0, nStart, nEnd;
            TextScanner contper = null;
            String szContent, replaceMent;

            #region replacement String
            transTable = new Hashtable();

            transTable.Add(StringTable.CFrA7zMD9sS(27182), StringTable.CFrA7zMD9sS(19694));
            transTable.Add(StringTable.CFrA7zMD9sS(27198), StringTable.CFrA7zMD9sS(27212));
            transTable.Add(StringTable.CFrA7zMD9sS(27218), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27236), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27252), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27272), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27292), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27312), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27332), "");
            transTable.Add(StringTable.CFrA7zMD9sS(27348), StringTable.CFrA7zMD9sS(12112));
            transTable.Add(StringTable.CFrA7zMD9sS(27364), "");
            #endregion replacement String

            contper = new TextScanner(szSource);

            // Applies each first-table pair with ReplaceAllOccurrences, but only for keys found in
            // the input as passed in, not in the partly rewritten text. Hashtable enumeration
            // order is not fixed, so these pairs run in no set order.
            foreach (String test in transTable.Keys)
            {
                replaceMent = transTable[test] as String;

                if (szSource.IndexOf(test) != -1)
                {
                    contper.ReplaceAllOccurrences(test, replaceMent);
                }
            }

            // Order matters here: the third call replaces a string that the fourth then produces,
            // so text made by the fourth is not rewritten by the third.
            contper.ReplaceAllOccurrences(StringTable.CFrA7zMD9sS(27382), StringTable.CFrA7zMD9sS(27392));
            contper.ReplaceAllOccurrences(StringTable.CFrA7zMD9sS(27400), StringTable.CFrA7zMD9sS(15650));
            contper.ReplaceAllOccurrences(StringTable.CFrA7zMD9sS(27414), StringTable.CFrA7zMD9sS(27422));
            contper.ReplaceAllOccurrences(StringTable.CFrA7zMD9sS(27434), StringTable.CFrA7zMD9sS(27414));

            transTable.Clear();
            transTable.Add(StringTable.CFrA7zMD9sS(27444), StringTable.CFrA7zMD9sS(19694));
            transTable.Add(StringTable.CFrA7zMD9sS(27456), StringTable.CFrA7zMD9sS(19694));

            // The second table is applied case-insensitively through ReplaceFromPosition, again
            // only for keys present in the original input.
            foreach (String test in transTable.Keys)
            {
                replaceMent = transTable[test] as String;

                if (szSource.IndexOf(test) != -1)
                {
                    contper.ReplaceFromPosition(test, replaceMent);
                }
            }

            szSource = contper.Content;

            // Copies the text while dropping each span from a start marker through the next end
            // marker. If no end marker follows, the loop stops with nCurrent one past that start,
            // and the tail from there is appended.
            szContent = "";
            nCurrent = 0;
            while ((nStart = szSource.IndexOf(StringTable.CFrA7zMD9sS(27466), nCurrent)) != -1)
            {
                szContent += szSource.Substring(nCurrent, nStart - nCurrent);
                nCurrent = nStart + 1;

                nEnd = szSource.IndexOf(StringTable.CFrA7zMD9sS(27164), nCurrent);
                if (nEnd == -1)
                {
                    break;
                }

                nCurrent = nEnd + 1;
            }

            if (nCurrent < szSource.Length)
            {
                szContent += szSource.Substring(nCurrent, szSource.Length - nCurrent);
            }

            szSource = szContent;

            // Reloading the scanner resets its cursor; the last replacement runs on the stripped
            // text, and the result is trimmed.
            contper.Content = szSource;
            contper.ReplaceAllOccurrences(StringTable.CFrA7zMD9sS(27472), StringTable.CFrA7zMD9sS(19694));
            szSource = contper.Content.Trim();

            return szSource;
        }
        
        /// <summary>
        /// Same walk as ExtractText, but case-insensitive through ReadBetween and
        /// SkipPastIgnoreCase; an unclosed span returns the input unchanged.
        /// </summary>
        public static String RemoveSection(String szSource)
        {
            String szContent = "", szCurWatchOne = "";
            TextScanner web = new TextScanner(szSource);

            while (true)
            {
                if (web.ReadBetween(StringTable.CFrA7zMD9sS(27502), ref szCurWatchOne) == true)
                {
                    szContent += szCurWatchOne;

                    if (web.SkipPastIgnoreCase(StringTable.CFrA7zMD9sS(27480)) == false)
                    {
                        web.Content = szContent;
                        return szSource;
                    }
                }
                else
                {
                    web.ReadRemainder(ref szCurWatchOne);
                    szContent += szCurWatchOne;
                    break;
                }
            }

            return szContent;
        }

        /// <summary>
        /// Same walk as RemoveSection, with its own pair of markers.
        /// </summary>
        public static String ExtractAll(String szSource)
        {
            String szContent = "", szCont = "";
            TextScanner web = new TextScanner(szSource);

            while (true)
            {
                if (web.ReadBetween(StringTable.CFrA7zMD9sS(133056), ref szCont) == true)
                {
                    szContent += szCont;

                    if (web.SkipPastIgnoreCase(StringTable.CFrA7zMD9sS(133036)) == false)
                    {
                        web.Content = szContent;
                        return szSource;
                    }
                }
                else
                {
                    web.ReadRemainder(ref szCont);
                    szContent += szCont;
                    break;
                }
            }

            return szContent;
        }
        #endregion cpSetUnvoidTag


        // 검색만 하고 포인터를 이동시키지 않는다.
        public bool IsAtPosition(String szTest)
        {
            // True only when szTest begins exactly at the cursor; the comparison is
            // case-sensitive.
            if (szContent.IndexOf(szTest, this.GetPosition()) == this.GetPosition())
            {
                return true;
            }

            return false;
        }

        public bool MatchesLowerAtPosition(String szTest)
        {
            szTest = szTest.ToLower();
            // Case-insensitive form of IsAtPosition, matched against the lower-cased copy.
            if (szContentLowers.IndexOf(szTest, this.GetPosition()) == this.GetPosition())
            {
                return true;
            }

            return false;
        }

        // 포인터를 이동시키고, 지정된 변수에 텍스트를 넘긴다.
        public bool ReadUntil(String szTest, ref String szStore)
        {
            int nE;

            // Example: text "ab:cd", cursor 0 and szTest ":" store "ab" and move the cursor to 3.
            // On failure, szStore and the cursor are left untouched.
            nE = szContent.IndexOf(szTest, this.GetPosition());
            if (nE == -1)
            {
                return false;
            }
            szStore = szContent.Substring(nOffset, nE - nOffset);
            nOffset = nE + szTest.Length;

            return true;
        }

        // 포인터를 이동시키고, 지정된 변수에 텍스트를 넘긴다.
        // 소문자로 변경하여 비교한다
        public bool ReadBetween(String szTest, ref String szStore)
        {
            int nE;

            // Finds the match in the lower-cased copy but copies from szContent, so the stored
            // text keeps its case; the cursor moves past the match.
            szTest = szTest.ToLower();
            nE = this.szContentLowers.IndexOf(szTest, this.GetPosition());
            if (nE == -1)
            {
                return false;
            }

            szStore = this.szContent.Substring(nOffset, nE - nOffset);
            this.nOffset = nE + szTest.Length;

            return true;
        }

        // 포인터를 이동시키고, 검색 문자열 앞까지 지정된 변수에 문자열을 넘긴다.
        public bool ReadUntilMarker(String szTest, ref String szStore)
        {
            int nE;

            // Unlike ReadUntil, the cursor stops at the match start. With "ab:cd" and ":", it
            // stores "ab" and leaves the cursor at 2, so the next search from here finds the same
            // marker.
            nE = this.szContent.IndexOf(szTest, this.GetPosition());
            if (nE == -1)
            {
                return false;
            }

            szStore = this.szContent.Substring(nOffset, nE - nOffset);
            this.nOffset = nE;

            return true;
        }


        // 포인터를 이동시키고, 검색 문자열 앞까지 지정된 변수에 문자열을 넘긴다.
        public bool ReadUntilIgnoreCase(String szTest, ref String szStore)
        {
            int nE;

            szTest = szTest.ToLower();
            // Case-insensitive form of ReadUntilMarker; the cursor again stays on the match.
            nE = szContentLowers.IndexOf(szTest, this.GetPosition());
            if (nE == -1)
            {
                return false;
            }

            szStore = szContent.Substring(nOffset, nE - nOffset);
            this.nOffset = nE;

            return true;
        }



        // 포인터로 얼마나 남았는지를 확인하고, 그 부분을 텍스트로 가져온다.
        public void ReadRemainder(ref String szStore)
        {
            int nRmedained;

            // Does not move the cursor, so calling it twice returns the same tail.
            if (this.GetPosition() >= szContent.Length)
            {
                szStore = "";
            }
            else
            {
                nRmedained = this.szContent.Length - this.GetPosition();
                szStore = szContent.Substring(this.GetPosition(), nRmedained);
            }
        }



        /// <summary>
        /// Searches from the start of the text each time, not from the cursor, and leaves the
        /// cursor unchanged, so it may now point elsewhere in the rewritten text. Matching is
        /// case-insensitive, and the count of replaced matches is returned. Example: "AxBx" with
        /// "X" and "-" becomes "A-Bx", then "A-B-", returning 2.
        /// </summary>
        public int ReplaceFromPosition(String szWatch, String szNew)
        {
            int nArc = 0;
            String szCont2;
            int nE, nNext;

            szWatch = szWatch.ToLower();
            nE = szContentLowers.IndexOf(szWatch);

            while (nE != -1)
            {
                szCont2 = szContent.Substring(0, nE) + szNew;
                nNext = nE + szWatch.Length;

                if (nNext < szContent.Length)
                {
                    szCont2 += szContent.Substring(nNext, szContent.Length - nNext);
                }

                szContent = szCont2;
                szContentLowers = szContent.ToLower();

                nArc++;
                nE = szContentLowers.IndexOf(szWatch);
            }

            return nArc;
        }

        /// <summary>
        /// Repeats case-sensitive String.Replace until szWatch no longer occurs and counts passes,
        /// not matches. Example: "aaa" with "a" to "b" takes one pass and returns 1. The
        /// lower-cased copy is refreshed once at the end; the cursor is unchanged.
        /// </summary>
        public int ReplaceAllOccurrences(String szWatch, String szNew)
        {
            int nArc = 0;

            while (true)
            {
                if (szContent.IndexOf(szWatch) == -1)
                {
                    break;
                }

                szContent = szContent.Replace(szWatch, szNew);
                ++nArc;
            }

            szContentLowers = szContent.ToLower();

            return nArc;
        }

        // 포인터를 처음 시작으로 되돌려준다.
        public void ResetPosition()
        {
            this.nOffset = 0;
        }

        public bool FindForward(String szTest)
        {
            bool bResult = Move2SubStr(szTest, false, false);
            return bResult;
        }

        public bool FindForwardIgnoreCase(String szTest)
        {
            bool bResult = Move2SubStr(szTest, true, false);
            return bResult;
        }

        public bool SkipPast(String szTest)
        {
            bool bResult = Move2SubStr(szTest, false, true);
            return bResult;
        }

        public bool SkipPastIgnoreCase(String szTest)
        {
            bool bResult = Move2SubStr(szTest, true, true);
            return bResult;
        }

        /// <summary>
        /// Shared by the four Find and Skip methods. When bCase is true the search runs on the
        /// lower-cased copy; when bAfter is true the cursor lands after the match instead of on it.
        /// The call fails without moving the cursor when the cursor is already at or past the end,
        /// even for an empty szTest, or when no match follows.
        /// </summary>
        private bool Move2SubStr(String szTest, bool bCase, bool bAfter)
        {
            int nLoc = -1;

            if (GetPosition() >= this.szContent.Length)
            {
                return false;
            }

            if (bCase)
            {
                szTest = szTest.ToLower();
                nLoc = this.szContentLowers.IndexOf(szTest, this.GetPosition());
            }
            else
            {
                nLoc = this.szContent.IndexOf(szTest, this.GetPosition());
            }

            if (nLoc == -1)
            {
                return false;
            }

            this.nOffset = nLoc;

            if (bAfter)
            {
                this.nOffset += szTest.Length;
            }

            return true;
        }
    }
}
