// Makes the placeholder sound and video files that the game loads, in the formats MonoGame reads:
//   Audio/SaveAmericaAudio.xgs, Audio/Wave Bank.xwb, Audio/Sound Bank.xsb: the XACT settings (one
//     category), one short silent wave, and a cue playing it for every cue name in src/;
//   Video/<name>.xnb: a blank clip of ClipSeconds for every Video that src/ loads, read by the
//     video stand-in in stubs/Video.cs.
// Run it from the repository root: dotnet run Content/MakePlaceholders.cs
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

const int ClipSeconds = 5;
const byte UnityVolume = 180; // XACT's volume byte for 0 dB
const string WaveBankName = "Wave Bank";

string[] sources = Directory.GetFiles("src", "*.cs").Select(File.ReadAllText).ToArray();
string[] cues = Names(@"AudioManager\.PlayCue\(""([^""]+)""\)|CueToPlay = ""([^""]+)""");
string[] videos = Names(@"Load<Video>\(""([^""]+)""\)");

Write("Content/Audio/SaveAmericaAudio.xgs", WriteSettings);
Write("Content/Audio/" + WaveBankName + ".xwb", WriteWaveBank);
Write("Content/Audio/Sound Bank.xsb", WriteSoundBank);
foreach (string video in videos)
    Write("Content/Video/" + video + ".xnb", w => WriteVideo(w));
Console.WriteLine($"{cues.Length} cues, {videos.Length} videos");

string[] Names(string pattern) =>
    sources.SelectMany(s => Regex.Matches(s, pattern).Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value))
        .Distinct().OrderBy(n => n, StringComparer.Ordinal).ToArray();

void Write(string path, Action<BinaryWriter> write)
{
    using BinaryWriter w = new BinaryWriter(File.Create(path));
    write(w);
}

void WriteSettings(BinaryWriter w)
{
    const uint categories = 77, categoryNames = categories + 10;
    w.Write(Encoding.ASCII.GetBytes("XGSF"));
    w.Write((ushort)0); w.Write((ushort)42); w.Write((ushort)0);   // tool version, format, crc
    w.Write(0u); w.Write(0u); w.Write((byte)1);                     // modified time, platform
    w.Write((ushort)1); w.Write((ushort)0);                         // categories, variables
    w.Write((ushort)0); w.Write((ushort)0);
    w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0);    // RPC curves, DSP presets and parameters
    w.Write(categories); w.Write(0u);                               // category and variable tables
    w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u);
    w.Write(categoryNames); w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u);
    // The category: no instance limit, no fades, full volume.
    w.Write((byte)255); w.Write((ushort)0); w.Write((ushort)0); w.Write((byte)0);
    w.Write((ushort)0); w.Write(UnityVolume); w.Write((byte)0);
    w.Write(Encoding.ASCII.GetBytes("Default\0"));
}

void WriteWaveBank(BinaryWriter w)
{
    const int rate = 44100, channels = 1, blockAlign = 2, length = rate / 10 * blockAlign;
    w.Write(Encoding.ASCII.GetBytes("WBND"));
    w.Write(46); w.Write(44);                       // version, header version
    w.Write(52); w.Write(84);                       // bank data
    w.Write(136); w.Write(24);                      // entry metadata
    w.Write(0); w.Write(0); w.Write(0); w.Write(0); // seek tables, entry names
    w.Write(160); w.Write(length);                  // wave data
    w.Write(0); w.Write(1);                         // flags, entries
    w.Write(Padded(WaveBankName));
    w.Write(24); w.Write(0); w.Write(4);            // metadata size, name size, alignment
    w.Write(0); w.Write(0 | channels << 2 | rate << 5 | blockAlign << 23); // PCM
    w.Write(0); w.Write(length); w.Write(0); w.Write(0);
    w.Write(new byte[length]);
}

void WriteSoundBank(BinaryWriter w)
{
    const uint sound = 74 + 64, simpleCues = sound + 12;
    uint cueNames = simpleCues + 5 * (uint)cues.Length;
    byte[] names = Encoding.UTF8.GetBytes(string.Concat(cues.Select(c => c + "\0")));
    w.Write(Encoding.ASCII.GetBytes("SDBK"));
    w.Write((ushort)0); w.Write((ushort)43); w.Write((ushort)0);   // tool version, format, crc
    w.Write(0u); w.Write(0u); w.Write((byte)1);                     // modified time, platform
    w.Write((ushort)cues.Length); w.Write((ushort)0);               // simple and complex cues
    w.Write((ushort)0); w.Write((ushort)0);
    w.Write((byte)1); w.Write((ushort)1); w.Write((ushort)names.Length); w.Write((ushort)0); // wave banks, sounds
    w.Write(simpleCues); w.Write(0u); w.Write(cueNames);
    w.Write(0u); w.Write(0u); w.Write(0u);
    w.Write(74u); w.Write(0u); w.Write(0u); w.Write(0u);            // wave bank names
    w.Write(Padded(WaveBankName));
    // The sound: simple, category 0, full volume, no pitch change, track 0 of wave bank 0.
    w.Write((byte)0); w.Write((ushort)0); w.Write(UnityVolume); w.Write((short)0);
    w.Write((byte)0); w.Write((ushort)0); w.Write((ushort)0); w.Write((byte)0);
    foreach (string cue in cues)
    {
        w.Write((byte)0); w.Write(sound);
    }
    w.Write(names);
}

void WriteVideo(BinaryWriter w)
{
    const string reader = "Microsoft.Xna.Framework.Media.VideoReader, SaveAmerica";
    int size = 10 + 1 + 1 + Encoding.UTF8.GetByteCount(reader) + 4 + 1 + 1 + 4;
    w.Write(Encoding.ASCII.GetBytes("XNBd")); w.Write((byte)5); w.Write((byte)0); w.Write(size);
    w.Write((byte)1); w.Write(reader); w.Write(0);  // one reader, its version
    w.Write((byte)0); w.Write((byte)1);             // no shared resources, the object's reader
    w.Write(ClipSeconds * 1000);
}

static byte[] Padded(string name)
{
    byte[] bytes = new byte[64];
    Encoding.ASCII.GetBytes(name).CopyTo(bytes, 0);
    return bytes;
}
