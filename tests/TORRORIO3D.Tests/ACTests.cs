/*
 * Unit tests of AC and of reading sound: a Pack then Unpack round trip, CompareMask's star rule,
 * the order SortLstC gives, and GetSoundRCC over a packed tree built in the test and over the
 * built-in Res.rcc.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using static TORRORIO;

public class ACTests
{
    [Fact]
    public void PackingKeepsTextsBytesChildrenAndTheTypeOfEachVector()
    {
        AC ac = new AC { text = "ТЕКСТ", t = "t", k = "", b = new byte[] { 1, 2 } };
        // Each assignment to C is expected to add a child to LstC, as the checks on copy.LstC
        // below show.
        ac.C = new AC { n = "child", C = new AC { l = "grandchild" } };
        object[] vectors = { new List<byte> { 1 }, new List<UInt16> { 2 }, new List<UInt32> { 3 }, new List<UInt64> { 4 }, new List<float> { 0.5f }, new List<double> { 0.25 } };
        foreach (object l in vectors)
            ac.LstL.Add(new AC.AL { l = l });

        AC copy = AC.Unpack(AC.Pack(ac));
        // The empty k comes back empty while the unset n and l come back null, so the packing must
        // tell an empty text from a missing one.
        Assert.Equal(("ТЕКСТ", "t", (string)null, "", (string)null), (copy.text, copy.t, copy.n, copy.k, copy.l));
        Assert.Equal(ac.b, copy.b);
        Assert.Equal("child", copy.LstC[0].n);
        Assert.Null(copy.LstC[0].b);
        Assert.Equal("grandchild", copy.LstC[0].LstC[0].l);
        // Boxed numbers of different types are never equal, so each list must come back with its
        // own element type.
        for (int i = 0; i < vectors.Length; i++)
            Assert.Equal(vectors[i], copy.LstL[i].l);
    }

    [Fact]
    public void MaskWithAStarMatchesAnyEndingElseOnlyTheKeyItself()
    {
        Assert.True(AC.CompareMask("PageTestFSfs", "PageTestFS*"));
        Assert.True(AC.CompareMask("PageHome", "PageHome"));
        Assert.False(AC.CompareMask("PageHomeX", "PageHome"));
        Assert.False(AC.CompareMask("KeyBoard", "PageDic*"));
        Assert.False(AC.CompareMask(null, "PageDic*"));
    }

    [Fact]
    public void SortLstCOrdersTheChildrenByText()
    {
        AC ac = new AC { C = new AC { text = "b" } };
        ac.C = new AC { text = "a" };
        Assert.Equal("a", ac.SortLstC().LstC[0].text);
    }

    [Fact]
    public void SoundIsReadFromTheWavDataChunk()
    {
        MemoryStream wav = new MemoryStream();
        BinaryWriter w = new BinaryWriter(wav);
        w.Write("RIFFxxxxWAVE".ToCharArray());
        w.Write("LIST".ToCharArray()); w.Write(2); w.Write((short)0);
        // Two 16-bit samples follow a LIST chunk that must be skipped by its size; 16384 and
        // -32768 are expected as 0.5 and -1, each over 32768.
        w.Write("data".ToCharArray()); w.Write(4); w.Write((short)16384); w.Write(short.MinValue);
        AC Croot = new AC { C = new AC { text = "Sound", C = new AC { text = "a.wav", b = wav.ToArray() } } };
        RCC rcc = TAC.CreateRCC(AC.Pack(Croot));

        Assert.Equal(new[] { 0.5f, -1f }, GetSoundRCC("a.wav", rcc));
        Assert.Null(GetSoundRCC("b.wav", rcc));
        Assert.NotEmpty(GetSoundRCC("sel.wav", TAC.CreateRCC(Res.rcc)));
    }
}
