using System;
using System.IO;
using System.Text;

/// <summary>
/// Names a file's kind by its first bytes, for files whose name has no (known) suffix.
/// </summary>
public static class FileSignature
{
	/// <summary>The suffix (with its dot) the file's header stands for, or null when unknown or unreadable.</summary>
	public static string DetectExtension(string path)
	{
		byte[] header = new byte[16];
		int length;
		try
		{
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				length = stream.Read(header, 0, header.Length);
		}
		catch (IOException)
		{
			return null;
		}
		catch (UnauthorizedAccessException)
		{
			return null;
		}
		if (length < 4)
			return null;
		string ascii = Encoding.ASCII.GetString(header, 0, length);
		if (ascii.StartsWith("RIFF") && length >= 12)
		{
			string form = ascii.Substring(8, 4);
			return form == "AVI " ? ".avi" : form == "WAVE" ? ".wav" : null;
		}
		if (header[0] == 0x1A && header[1] == 0x45 && header[2] == 0xDF && header[3] == 0xA3)
			return ".mkv";
		if (length >= 8 && ascii.Substring(4, 4) == "ftyp")
			return ".mp4";
		if (header[0] == 0 && header[1] == 0 && header[2] == 1 && (header[3] == 0xBA || header[3] == 0xB3))
			return ".mpg";
		if (header[0] == 0x30 && header[1] == 0x26 && header[2] == 0xB2 && header[3] == 0x75)
			return ".wmv";
		if (ascii.StartsWith("FLV"))
			return ".flv";
		if (ascii.StartsWith("ID3") || (header[0] == 0xFF && (header[1] & 0xE0) == 0xE0))
			return ".mp3";
		if (ascii.StartsWith("OggS"))
			return ".ogg";
		if (ascii.StartsWith("fLaC"))
			return ".flac";
		if (ascii.StartsWith("Rar!"))
			return ".rar";
		if (header[0] == 0x50 && header[1] == 0x4B && header[2] == 3 && header[3] == 4)
			return ".zip";
		if (header[0] == 0xFF && header[1] == 0xD8 && header[2] == 0xFF)
			return ".jpg";
		if (header[0] == 0x89 && ascii.Substring(1, 3) == "PNG")
			return ".png";
		if (ascii.StartsWith("GIF8"))
			return ".gif";
		if (ascii.StartsWith("BM"))
			return ".bmp";
		return null;
	}
}
