/*
 * Defines a tree of content nodes with five strings, a byte array and child lists, and turns it
 * into bytes and back. The C, A and R setters append to their lists, so one node can be built up
 * in an object initializer. Pack writes a node depth-first through Write, which calls itself for
 * each child; Unpack reads back in the same order through Read, so the two must change together.
 * Only the strings, b, LstC and LstL go into the bytes; Link, LstA, LstR and each vector's output
 * are lost in a round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


public partial class TORRORIO
{
    //======================================================================================AC
    ///AC (AContent): иерархическая структура объектов для представления данных в системах TORRORIO.

    public class AC
    {
        public string text;
        public string t;
        public string n;
        public string k;
        public string l;
        public byte[] b;
        /// <summary>
        /// Runtime object attached to the node, such as a scene object; it is not packed.
        /// </summary>
        public object Link;

        public List<AC> LstC = new List<AC>();
        public List<AA> LstA = new List<AA>();
        public List<AR> LstR = new List<AR>();
        public List<AL> LstL = new List<AL>();

        /// <summary>
        /// Добавляет дочерний AC.
        /// </summary>
        public AC C { set { LstC.Add(value); } }
        /// <summary>
        /// Write-only: each assignment appends, so "x.A = a1; x.A = a2" leaves two entries.
        /// </summary>
        public AA A { set { LstA.Add(value); } }
        public AR R { set { LstR.Add(value); } }

        //Ассоциация: позиция p и ее содержимое.
        public class AA
        {
            /// <summary>
            /// Position of the content this entry stands for.
            /// </summary>
            public long p;
            public List<AC> LstC = new List<AC>();
            public AC C { set { LstC.Add(value); } }
        }

        //Ссылка на другие AC.
        public class AR
        {
            public List<AC> LstC = new List<AC>();
            public AC C { set { LstC.Add(value); } }
        }

        //Вектор: l - List<byte>, List<UInt16>, List<UInt32>, List<UInt64>, List<float> или List<double>.
        public class AL
        {
            public object l;
            /// <summary>
            /// Last computed value for this vector; it is not packed.
            /// </summary>
            public float output;
        }

        public static byte[] ToBA(string s)
        {
            // Null stays null instead of throwing, so nodes without bytes can pass through.
            if (s == null) return null;
            return Encoding.UTF8.GetBytes(s);
        }

        public static string ToStr(byte[] ba)
        {
            if (ba == null) return null;
            return Encoding.UTF8.GetString(ba);
        }

        /// <summary>
        /// Маска с '*' в конце совпадает с любым окончанием, иначе - только равенство.
        /// </summary>
        public static bool CompareMask(string k, string mask)
        {
            // Two nulls match; one null against a non-null value does not.
            if (k == null || mask == null) return k == mask;
            // Ordinal prefix test: "ab*" matches "ab" and "abc" but not "aB"; "*" alone matches
            // any non-null key.
            if (mask.EndsWith("*")) return k.StartsWith(mask.Substring(0, mask.Length - 1), StringComparison.Ordinal);
            return k == mask;
        }

        /// <summary>
        /// Новый уникальный ключ (годится как имя файла).
        /// </summary>
        public static string GetKey()
        {
            // "N" format gives 32 hex digits with no hyphens or braces.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Linear search by t with ordinal equality; returns the first match or null.
        /// </summary>
        public AC Content(string t)
        {
            foreach (AC c in LstC)
                if (c.t == t) return c;
            return null;
        }

        public AC SortLstC()
        {
            // Ordinal order on text, where null sorts first. The sort is not stable, so the order
            // of children with equal text is not fixed. Returns this so calls can be chained.
            LstC.Sort((x, y) => string.CompareOrdinal(x.text, y.text));
            return this;
        }

        //======================================================УПАКОВКА
        ///AC в массив байт и обратно: text, t, n, k, l, b, LstC, LstL (с типом элементов каждого AL.l).

        public static byte[] Pack(AC ac)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The writer is disposed before ToArray so everything is flushed;
                // MemoryStream.ToArray still works after the stream is closed.
                using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8))
                    Write(w, ac);
                return ms.ToArray();
            }
        }

        public static AC Unpack(byte[] ba)
        {
            using (BinaryReader r = new BinaryReader(new MemoryStream(ba), Encoding.UTF8))
                return Read(r);
        }

        private static void Write(BinaryWriter w, AC ac)
        {
            // Each string is a presence flag followed, when true, by a length-prefixed UTF-8
            // string; this keeps null apart from "".
            foreach (string s in new[] { ac.text, ac.t, ac.n, ac.k, ac.l })
            {
                w.Write(s != null);
                if (s != null) w.Write(s);
            }
            // Length -1 marks a null array; 0 marks an empty one.
            w.Write(ac.b == null ? -1 : ac.b.Length);
            if (ac.b != null) w.Write(ac.b);

            // Child count, then every child written in full before the next child starts.
            w.Write(ac.LstC.Count);
            foreach (AC c in ac.LstC)
                Write(w, c);

            w.Write(ac.LstL.Count);
            foreach (AL L in ac.LstL)
            {
                // Each vector is a type tag from 1 to 6, a count, then the values. Any other
                // content, including a null l, is written as tag 0 with nothing after it.
                if (L.l is List<byte>) { w.Write((byte)1); w.Write((L.l as List<byte>).Count); foreach (byte v in L.l as List<byte>) w.Write(v); }
                else if (L.l is List<UInt16>) { w.Write((byte)2); w.Write((L.l as List<UInt16>).Count); foreach (UInt16 v in L.l as List<UInt16>) w.Write(v); }
                else if (L.l is List<UInt32>) { w.Write((byte)3); w.Write((L.l as List<UInt32>).Count); foreach (UInt32 v in L.l as List<UInt32>) w.Write(v); }
                else if (L.l is List<UInt64>) { w.Write((byte)4); w.Write((L.l as List<UInt64>).Count); foreach (UInt64 v in L.l as List<UInt64>) w.Write(v); }
                else if (L.l is List<float>) { w.Write((byte)5); w.Write((L.l as List<float>).Count); foreach (float v in L.l as List<float>) w.Write(v); }
                else if (L.l is List<double>) { w.Write((byte)6); w.Write((L.l as List<double>).Count); foreach (double v in L.l as List<double>) w.Write(v); }
                else w.Write((byte)0);
            }
        }

        private static AC Read(BinaryReader r)
        {
            string[] s = new string[5];
            for (int i = 0; i < s.Length; i++)
                s[i] = r.ReadBoolean() ? r.ReadString() : null;
            AC ac = new AC { text = s[0], t = s[1], n = s[2], k = s[3], l = s[4] };
            int len = r.ReadInt32();
            // -1 leaves b null; 0 gives an empty array, matching what Write wrote.
            if (len >= 0) ac.b = r.ReadBytes(len);

            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
                ac.LstC.Add(Read(r));

            count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                AL L = new AL();
                byte type = r.ReadByte();
                // Tag 0 has no count, so nothing more is read for it.
                int n = type == 0 ? 0 : r.ReadInt32();
                if (type == 1) { List<byte> v = new List<byte>(); for (int j = 0; j < n; j++) v.Add(r.ReadByte()); L.l = v; }
                else if (type == 2) { List<UInt16> v = new List<UInt16>(); for (int j = 0; j < n; j++) v.Add(r.ReadUInt16()); L.l = v; }
                else if (type == 3) { List<UInt32> v = new List<UInt32>(); for (int j = 0; j < n; j++) v.Add(r.ReadUInt32()); L.l = v; }
                else if (type == 4) { List<UInt64> v = new List<UInt64>(); for (int j = 0; j < n; j++) v.Add(r.ReadUInt64()); L.l = v; }
                else if (type == 5) { List<float> v = new List<float>(); for (int j = 0; j < n; j++) v.Add(r.ReadSingle()); L.l = v; }
                else if (type == 6) { List<double> v = new List<double>(); for (int j = 0; j < n; j++) v.Add(r.ReadDouble()); L.l = v; }
                // A vector with tag 0 is still added, with l left null, so the number of vectors
                // is kept.
                ac.LstL.Add(L);
            }
            return ac;
        }
    }
}
