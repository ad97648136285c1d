using System;
using System.IO;
using System.Text;

namespace App.Tests.Playback
{
    /// <summary>Small media files written byte by byte for the playback tests.</summary>
    internal static class Media
    {
        /// <summary>A mono 16-bit PCM WAV of a 440 Hz tone.</summary>
        internal static string WriteWav(string folder, string name, int milliseconds)
        {
            const int rate = 8000;
            int samples = rate * milliseconds / 1000;
            string path = Path.Combine(folder, name);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + samples * 2);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(rate);
                w.Write(rate * 2);
                w.Write((short)2);
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(samples * 2);
                for (int i = 0; i < samples; i++)
                {
                    w.Write((short)(8000 * Math.Sin(2 * Math.PI * 440 * i / rate)));
                }
            }
            return path;
        }

        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "playback-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
