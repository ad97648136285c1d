/*
 * Pulls delimited values out of text with a forward-moving cursor, and resolves link-like values
 * against a base address. Each instance holds the text, a lowercased copy for case-insensitive
 * searches, and a position. The seek and read methods search from that position and move it
 * forward. The Content setter and ResetPosition put it back at zero. The static helpers build
 * parsers over their input and chain these calls. CollectUrls strips marked and parameter
 * sections, then seeks each key, reads the value up to a delimiter and resolves it. NormalizeQuery
 * runs fixed replacement chains and drops tag spans.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net.Mime;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using System.ComponentModel.Design.Serialization;
using Microsoft.VisualBasic;
using System.Web;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;

namespace StringParsers {
  public partial class StringParser {
    private string content;
    /// <summary>
    /// Kept equal to content.ToLower() by the Content setter, SetParameter and ReplaceAll.
    /// Case-insensitive searches find an index in this copy and then cut the result out of content
    /// at that index.
    /// </summary>
    private string lowerContent;
    /// <summary>
    /// Cursor shared by every search and read method. SetParameter and ReplaceAll edit the text
    /// without moving it, so afterwards it can point into changed text.
    /// </summary>
    private int position;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public StringParser() {
      // Constructor
      Diagnostics2.Startup2.Log();
      // Both fields are set before Initialize runs, so they are non-null from that point on.
      content = "";
      lowerContent = "";

      Initialize(this);
    }
    
    public string Content
    { 
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return content;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        // Besides storing the text, the setter refreshes the lowercase copy and rewinds the
        // cursor, so an old position never indexes into new text.
        content = value;
        lowerContent = content.ToLower();
        ResetPosition();
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)] 
    public int GetPosition() {
      return position;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CollectUrls(string text, string baseUrl, ref ArrayList urls, ref ArrayList extraUrls) {
      // Find all URLs in a string
      StringParser parser;
      // The urls and extraUrls lists are only appended to, never reassigned, so callers must pass
      // non-null lists.
      string baseAddress, url = "";

      text = RemoveMarkedSections(text);
      text = StripParameters(text);
      parser = new StringParser(text);
      // This rewrites one string, matched case-insensitively, into the same delimiter that
      // TryReadValue below ends each value at, so both forms end a value.
      parser.SetParameter(Resources2.ResourceStrings.GetString2(48346), Resources2.ResourceStrings.GetString2(44808));
      baseAddress = "";

      if(baseUrl != null) {
        baseAddress = baseUrl.Trim();
      }

      // The separator is appended only to a non-empty base, so an empty base stays empty and the
      // Uri resolution further down throws into the catch.
      if(baseAddress.Length > 0 && !baseAddress.EndsWith(Resources2.ResourceStrings.GetString2(59538))) {
        baseAddress += Resources2.ResourceStrings.GetString2(59538);
      }

      url = "";
      parser.ResetPosition();
        
      // Each match leaves the cursor just past the key. TryReadValue then takes the text from
      // there up to the next delimiter and moves past it. If the read fails, the next seek starts
      // again from the same cursor.
      while(parser.SeekToIgnoreCase(Resources2.ResourceStrings.GetString2(59880))) {
        if(!parser.TryReadValue(Resources2.ResourceStrings.GetString2(44808), ref url)) {
          continue;
        }

        url = url.Trim();

        // This first pass also skips values containing one extra marker; the second pass does not
        // check for it.
        if(url.Length <= 0 || url.IndexOf(Resources2.ResourceStrings.GetString2(59828)) != -1) {
          continue;
        }

        // Values with either prefix are kept as they are. Any other value is resolved against a
        // UriBuilder on the base. If that throws, for instance because the base is empty or not a
        // valid URI, the first prefix is put in front of the value instead.
        if(!url.StartsWith(Resources2.ResourceStrings.GetString2(59846))) {
          if(!url.StartsWith(Resources2.ResourceStrings.GetString2(59864))) {
            try {
              url = new Uri(new UriBuilder(baseAddress).Uri, url).ToString();
            } catch(Exception) {
              url = Resources2.ResourceStrings.GetString2(59846) + url;
            }
          }
        }

        // ArrayList.Contains compares strings by value, so a URL found twice, or already in the
        // list from the caller, is added once.
        if(!urls.Contains(url)) {
          urls.Add(url);
        }
      }

      // The second pass rescans the whole text from the start for a different key and collects
      // into extraUrls instead.
      parser.ResetPosition();
        
      while(parser.SeekToIgnoreCase(Resources2.ResourceStrings.GetString2(59896))) {
        if(!parser.TryReadValue(Resources2.ResourceStrings.GetString2(44808), ref url)) {
          continue;
        }

        url = url.Trim();
  
        if(url.Length <= 0) {
          continue;
        }
          
        if(!url.StartsWith(Resources2.ResourceStrings.GetString2(59846))) {
          if(!url.StartsWith(Resources2.ResourceStrings.GetString2(59864))) {
            try {
              url = new Uri(new UriBuilder(baseAddress).Uri, url).ToString();
            } catch(Exception) {
              url = Resources2.ResourceStrings.GetString2(59846) + url;
            }
          }
        }
  
        if(!extraUrls.Contains(url)) {
          extraUrls.Add(url);
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string RemoveMarkedSections(string text) {
      string result, part;
      StringParser parser;

      result = "";
      part = "";
      parser = new StringParser(text);
  
      // The value read is the text before the next opening marker, and it is kept. SeekTo then
      // jumps past the matching closing marker, dropping everything in between.
      while(parser.TryReadValue(Resources2.ResourceStrings.GetString2(59920), ref part)) {
        result += part;

        if(!parser.SeekTo(Resources2.ResourceStrings.GetString2(59910))) {
          // If an opening marker has no closing marker, the whole input comes back unchanged
          // rather than partly stripped.
          return text;
        }
      }

      // Text after the last removed section is kept. It is the whole input when no opening marker
      // exists.
      parser.ReadRemainder(ref part);
      result += part;
  
      return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ExtractBetween(string text) {
      string lower;
      int start, end;

      lower = text.ToLower();
  
      // The search runs on the lowercased copy. Its indexes are then used on the original text.
      start = lower.IndexOf(Resources2.ResourceStrings.GetString2(59932));
        
      if(start == -1) {
        return text;
      }

      // Example: the first key at 3 makes the second search start at 4. If the second key is found
      // at 9, the start becomes 10. With the last third key at 20, the call returns Substring(10,
      // 10).
      start++;
      start = lower.IndexOf(Resources2.ResourceStrings.GetString2(59940), start);

      if(start == -1) {
        return text;
      }
  
      start++;
      end = lower.LastIndexOf(Resources2.ResourceStrings.GetString2(59946));
        
      if(end == -1 || end < start) {
        return text;
      }
  
      return text.Substring(start, end - start);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ExtractBeforeMarker(string text) {
      int first, last;

      first = text.IndexOf(Resources2.ResourceStrings.GetString2(44808));
        
      if(first == -1) {
        return text;
      }

      last = text.LastIndexOf(Resources2.ResourceStrings.GetString2(44808));

      if(last <= first) {
        return text;
      }

      // Example: first at 2 and last at 10 gives Substring(2, 7), which is indices 2 to 8. The
      // result begins at the first marker itself and excludes the character just before the last
      // marker.
      return text.Substring(first, last - first - 1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string NormalizeQuery(string text) {
      Hashtable replacements;
      StringParser parser;
      string replacement, result;
      int index, tagStart, tagEnd;
      
      replacements = new Hashtable();

      replacements.Add(Resources2.ResourceStrings.GetString2(59958), Resources2.ResourceStrings.GetString2(52476));
      replacements.Add(Resources2.ResourceStrings.GetString2(59974), Resources2.ResourceStrings.GetString2(59988));
      replacements.Add(Resources2.ResourceStrings.GetString2(59994), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60012), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60028), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60048), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60068), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60088), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60108), "");
      replacements.Add(Resources2.ResourceStrings.GetString2(60124), Resources2.ResourceStrings.GetString2(44808));
      replacements.Add(Resources2.ResourceStrings.GetString2(60140), "");

      parser = new StringParser(text);
      
      // Hashtable enumeration order is not defined, so these replacements run in no fixed order.
      // The presence check looks at the original text, so a key produced only by an earlier
      // replacement is skipped.
      foreach(string key in replacements.Keys) {
        replacement = replacements[key] as string;

        if(text.IndexOf(key) == -1) {
          continue;
        }

        parser.ReplaceAll(key, replacement);
      }
      
      // These four run in this order. The value that the last one writes is the same string the
      // third one replaces, so the third does not rewrite it again.
      parser.ReplaceAll(Resources2.ResourceStrings.GetString2(60158), Resources2.ResourceStrings.GetString2(60168));
      parser.ReplaceAll(Resources2.ResourceStrings.GetString2(60176), Resources2.ResourceStrings.GetString2(48346));
      parser.ReplaceAll(Resources2.ResourceStrings.GetString2(60190), Resources2.ResourceStrings.GetString2(60198));
      parser.ReplaceAll(Resources2.ResourceStrings.GetString2(60210), Resources2.ResourceStrings.GetString2(60190));

      replacements.Clear();
      replacements.Add(Resources2.ResourceStrings.GetString2(60220), Resources2.ResourceStrings.GetString2(52476));
      replacements.Add(Resources2.ResourceStrings.GetString2(60232), Resources2.ResourceStrings.GetString2(52476));
      
      foreach(string key in replacements.Keys) {
        replacement = replacements[key] as string;

        if(text.IndexOf(key) == -1) {
          continue;
        }

        // Unlike the first group, these replacements ignore case, but the gate above still uses a
        // case-sensitive check on the original text.
        parser.SetParameter(key, replacement);
      }

      text = parser.Content;
      result = "";
      index = 0;
      
      // Each opening tag marker and everything up to and including the next closing marker is
      // dropped, while the text between tags is kept.
      for(tagStart = text.IndexOf(Resources2.ResourceStrings.GetString2(60242), index); tagStart != -1; tagStart = text.IndexOf(Resources2.ResourceStrings.GetString2(60242), index)) {
        string part = text.Substring(index, tagStart - index);

        result += part;
        index = tagStart + 1;
        tagEnd = text.IndexOf(Resources2.ResourceStrings.GetString2(59940), index);

        if(tagEnd == -1) {
          // With no closing marker, the loop stops. The text from one character past the unmatched
          // opener is still appended below.
          break;
        }

        index = tagEnd + 1;
      }

      if(index < text.Length) {
        result += text.Substring(index, text.Length - index);
      }

      text = result;
      // Reassigning Content rewinds the cursor and refreshes the lowercase copy before the final
      // replacement.
      parser.Content = text;
      parser.ReplaceAll(Resources2.ResourceStrings.GetString2(60248), Resources2.ResourceStrings.GetString2(52476));
      text = parser.Content.Trim();
      
      return text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string StripParameters(string text) {
      string result, part;
      StringParser parser;
      
      part = "";
      parser = new StringParser(text);
      result = "";
      
      // This works the same way as RemoveMarkedSections, but matches both markers
      // case-insensitively.
      while(parser.TryReadNamedValue(Resources2.ResourceStrings.GetString2(60278), ref part)) {
        result += part;

        // When the closing marker is missing, the method returns the original text, not the
        // partial result.
        if(!parser.SeekToIgnoreCase(Resources2.ResourceStrings.GetString2(60256))) {
          parser.Content = result;
          return text;
        }
      }

      parser.ReadRemainder(ref part);
      result = result + part;

      return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string StripTaggedSections(string text) {
      string result, part;
      StringParser parser;
      
      result = "";
      part = "";
      parser = new StringParser(text);
  
      while(parser.TryReadNamedValue(Resources2.ResourceStrings.GetString2(166404), ref part)) {
        result = result + part;

        if(!parser.SeekToIgnoreCase(Resources2.ResourceStrings.GetString2(166384))) {
          parser.Content = result;
          return text;
        }
      }
    
      parser.ReadRemainder(ref part);
      result += part;

      return result;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ContainsText(string text) {
      // This is true only when the text starts exactly at the cursor, not anywhere after it. The
      // cursor does not move.
      if(content.IndexOf(text, GetPosition()) == GetPosition()) {
        return true;
      }
  
      return false;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ContainsTextIgnoreCase(string text) {
      text = text.ToLower();
      
      if(lowerContent.IndexOf(text, GetPosition()) == GetPosition()) {
        return true;
      }
  
      return false;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryReadValue(string marker, ref string value) {
      int index;
      
      index = content.IndexOf(marker, GetPosition());
      
      if(index == -1) {
        return false;
      }
      
      // The marker is consumed, so the next read starts just after it. Example: content "a=b;c" at
      // 0 with marker ";" yields "a=b" and moves to 4.
      value = content.Substring(position, index - position);
      position = index + marker.Length;
      return true;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryReadNamedValue(string marker, ref string value) {
      int index;

      // This is the case-insensitive form of TryReadValue. The returned value keeps the original
      // casing.
      marker = marker.ToLower();
      index = lowerContent.IndexOf(marker, GetPosition());
      
      if(index == -1) {
        return false;
      }
      
      value = content.Substring(position, index - position);
      position = index + marker.Length;
      return true;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryReadToken(string marker, ref string value) {
      int index;

      index = content.IndexOf(marker, GetPosition());
      
      if(index == -1) {
        return false;
      }

      value = content.Substring(position, index - position);
      // Unlike TryReadValue, this stops at the marker without consuming it, so the next read from
      // here begins with the marker.
      position = index;

      return true;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool TryFindToken(string marker, ref string value) {
      int index;

      marker = marker.ToLower();
      index = lowerContent.IndexOf(marker, GetPosition());
  
      if(index == -1) {
        return false;
      }
  
      value = content.Substring(position, index - position);
      position = index;
      return true;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadRemainder(ref string remainder) {
      int length;
      
      remainder = "";
      
      // Returns empty when the cursor is at or past the end. The cursor is not advanced.
      if(GetPosition() < content.Length) {
        length = content.Length - GetPosition();
        remainder = content.Substring(GetPosition(), length);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SetParameter(string oldValue, string newValue) {
      int count, index;
      string result;
      int end;
      
      count = 0;
      oldValue = oldValue.ToLower();
      // Each pass rebuilds the text and searches again from index 0, not from the last
      // replacement. Example: "aXbxc" with "x" and "-" gives "a-b-c" and a count of 2.
      index = lowerContent.IndexOf(oldValue);
      
      while(index != -1) {
        result = content.Substring(0, index) + newValue;
        
        end = index + oldValue.Length;
        
        if(end < content.Length) {
          string rest = content.Substring(end, content.Length - end);
          result += rest;
        }
        
        content = result;
        lowerContent = content.ToLower();
        
        count++;
        index = lowerContent.IndexOf(oldValue);
      }
      
      return count;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int ReplaceAll(string oldValue, string newValue) {
      int count;
      
      count = 0;
  
      // The count is the number of whole Replace passes, not of occurrences. Example: "aaa" with
      // "aa" and "a" becomes "aa" after the first pass and "a" after the second, so it returns 2.
      // Matching is case-sensitive.
      for(; content.IndexOf(oldValue) != -1; count++) {
        content = content.Replace(oldValue, newValue);
      }
  
      lowerContent = content.ToLower(); 
      
      return count;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ResetPosition() {
      // Initialize the index value
      position = 0;
    }  
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Contains2(string text) {
      // Find without skipping still moves the cursor to the start of the match. So despite its
      // name, this and ContainsIgnoreCase change the position.
      bool found = Find(text, false, false);
      return found;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool ContainsIgnoreCase(string text) {
      bool found = Find(text, true, false);
      return found;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SeekTo(string text) {
      bool found = Find(text, false, true);
      return found;
    }
  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool SeekToIgnoreCase(string text) {
      bool found = Find(text, true, true);
      return found;
    }

    //--Helper functions
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool Find(string text, bool ignoreCase, bool skipPast) {
      // Base function used by Find functions.
      int index;
      
      // A cursor at or past the end always fails, even for an empty search text.
      if(GetPosition() >= content.Length) {
        return false;
      }

      if(ignoreCase) {
        text = text.ToLower();
        index = lowerContent.IndexOf(text, GetPosition());
      } else {
        index = content.IndexOf(text, GetPosition());
      }
  
      if(index == -1) {
        return false;
      }
        
      // The cursor lands on the match start. With skipPast it lands just past the match. Example:
      // "abcabc" at 1 seeking "abc" moves to 3, or to 6 when skipping.
      position = index;
      
      if(skipPast) {
        position += text.Length;
      }

      return true;
    }
  }
}
