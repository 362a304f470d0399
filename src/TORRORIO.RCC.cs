/*
 * Looks up byte resources in a packed content tree laid out as theme, then associate, then
 * content, and builds one such tree in memory. CreateRCC unpacks bytes into a root node;
 * SearchContent walks its children by text, and the per-theme getters pass their theme name to it.
 * GetSoundRCC also pulls 16-bit samples out of a WAV entry. Res builds its tree once, packs it and
 * keeps the packed bytes in rcc, ready for CreateRCC.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public partial class TORRORIO
{
    //======================================================================================RCC
    ///RCC (Repository-Crypt-Cell): хранилище ресурсов, упакованный AC.
    ///TAC (ThemeAssociateContent): тема -> ассоциация -> содержимое (b).

    public class RCC
    {
        public AC Croot;
    }

    public static class TAC
    {
        public static RCC CreateRCC(byte[] ba)
        {
            return new RCC { Croot = AC.Unpack(ba) };
        }

        /// <summary>
        /// Ordinal equality on text at both levels. If the first matching theme lacks the
        /// associate, later themes with the same text are still searched. The first hit returns its
        /// b; returns null if nothing matches.
        /// </summary>
        public static byte[] SearchContent(string theme, string associate, RCC rcc)
        {
            foreach (AC Ctheme in rcc.Croot.LstC)
                if (Ctheme.text == theme)
                    foreach (AC Cassociate in Ctheme.LstC)
                        if (Cassociate.text == associate) return Cassociate.b;
            return null;
        }
    }

    //-----------------------------------------------------------------Ресурсы
    public static byte[] GetImageRCC(string name, RCC rcc) { return TAC.SearchContent("Image", name, rcc); }
    /// <summary>
    /// Keys in the letter, digit and symbol themes are single characters, as Res builds them, e.g.
    /// "a".
    /// </summary>
    public static byte[] GetEN(string key, RCC rcc) { return TAC.SearchContent("EN", key, rcc); }
    public static byte[] GetUA(string key, RCC rcc) { return TAC.SearchContent("UA", key, rcc); }
    public static byte[] GetRU(string key, RCC rcc) { return TAC.SearchContent("RU", key, rcc); }
    public static byte[] GetNUM(string key, RCC rcc) { return TAC.SearchContent("NUM", key, rcc); }
    public static byte[] GetSMBL(string key, RCC rcc) { return TAC.SearchContent("SMBL", key, rcc); }
    public static byte[] GetCNTR(string key, RCC rcc) { return TAC.SearchContent("CNTR", key, rcc); }

    /// <summary>
    /// Сэмплы WAV (PCM 16 бит) в диапазоне -1..1.
    /// </summary>
    public static float[] GetSoundRCC(string name, RCC rcc)
    {
        byte[] wav = TAC.SearchContent("Sound", name, rcc);
        // Missing sound gives null rather than an empty array.
        if (wav == null) return null;

        BinaryReader r = new BinaryReader(new MemoryStream(wav));
        // Skips the 12-byte RIFF header without checking it.
        r.ReadBytes(12); //RIFF, размер, WAVE
        // Needs a full 8-byte chunk header (id and size) to continue, so trailing bytes shorter
        // than that end the loop.
        while (r.BaseStream.Position + 8 <= wav.Length)
        {
            string id = Encoding.ASCII.GetString(r.ReadBytes(4));
            int size = r.ReadInt32();
            if (id != "data")
            {
                // Chunks that are not data, such as "fmt ", are skipped by their stated size.
                r.ReadBytes(size);
                continue;
            }
            // Two bytes per sample, so an odd last byte is dropped: 8820 bytes give 4410 samples.
            float[] sample = new float[size / 2];
            for (int i = 0; i < sample.Length; i++)
                sample[i] = r.ReadInt16() / 32768f;
            return sample;
        }
        // Reaching here means no data chunk was found.
        return null;
    }

    //======================================================================================Res
    ///res.rcc версии 1.6. Рисунков нет: одна пустая PNG-заглушка служит всем картинкам и клавишам; sel.wav - тишина.

    public static class Res
    {
        private static readonly byte[] blank = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 1, 0, 0, 0, 1, 8, 2, 0, 0, 0, 144, 119, 83, 222,
            0, 0, 0, 12, 73, 68, 65, 84, 120, 156, 99, 248, 255, 255, 63, 0, 5, 254, 2, 254, 13, 239, 70, 184, 0, 0, 0, 0, 73, 69, 78, 68, 174, 66, 96, 130 };

        /// <summary>
        /// Built and packed once, when Res is first used.
        /// </summary>
        public static readonly byte[] rcc = Create();

        private static byte[] Create()
        {
            AC Croot = new AC { t = "RCC" };
            Croot.C = Theme("Ver", new[] { "Ver" }, AC.ToBA("1.6"));
            Croot.C = Theme("Image", new[] { "TORRORIO.png", "NISOO7piko.png", "TVV.png", "Unity_Logo.png", "blueball.png", "cursor2.png",
                "documents.png", "folder.png", "fonts.png", "memo.png", "ret_over.png", "sun.png" }, blank);
            // 4410 samples at 44100 Hz is a tenth of a second of silence.
            Croot.C = Theme("Sound", new[] { "sel.wav" }, Silence(4410));
            Croot.C = Theme("EN", Chars("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ"), blank);
            Croot.C = Theme("UA", Chars("абвгдеєжзиіїйклмнопрстуфхцчшщьюяАБВГДЕЄЖЗИІЇЙКЛМНОПРСТУФХЦЧШЩЬЮЯ"), blank);
            Croot.C = Theme("RU", Chars("абвгдежзийклмнопрстуфхцчшщъыьэюяАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯ"), blank);
            Croot.C = Theme("NUM", Chars("0123456789"), blank);
            Croot.C = Theme("SMBL", Chars(" !\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}"), blank);
            // Control keys are named by words rather than single characters.
            Croot.C = Theme("CNTR", "BS DEL DOWN END ENTER ESC HOME INS LEFT OK PGDN PGUP RIGHT SHIFT TAB UP en ru ua".Split(' '), blank);
            return AC.Pack(Croot);
        }

        /// <summary>
        /// Every associate gets the same content array.
        /// </summary>
        private static AC Theme(string theme, IEnumerable<string> associates, byte[] content)
        {
            AC Ctheme = new AC { text = theme, t = "Theme" };
            foreach (string associate in associates)
                Ctheme.C = new AC { text = associate, t = "Associate", b = content };
            return Ctheme;
        }

        /// <summary>
        /// One string per UTF-16 char of s.
        /// </summary>
        private static IEnumerable<string> Chars(string s)
        {
            foreach (char c in s)
                yield return c.ToString();
        }

        //WAV PCM 16 бит, моно, 44100 Гц, из нулевых сэмплов.
        private static byte[] Silence(int samples)
        {
            // Header for the given count: 4410 samples give a data size of 8820, a RIFF size of
            // 36+8820 = 8856, and a file of 8864 bytes. The byte rate is 88200 and the block size
            // is 2. The char arrays are ASCII, so each id is written as 4 bytes.
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVE".ToCharArray());
            w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(44100); w.Write(44100 * 2); w.Write((short)2); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(samples * 2); w.Write(new byte[samples * 2]);
            return ms.ToArray();
        }
    }
}
