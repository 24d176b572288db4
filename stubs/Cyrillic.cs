// Small replacement, written for this project, for the Cyrillic.Convert library, which no
// package registry serves: Serbian Latin <-> Cyrillic transliteration as string extensions.
// Digraphs (lj, nj, dž in every case form) are matched before single letters; any other
// character is left as it is.
using System.Collections.Generic;
using System.Text;

namespace Cyrillic.Convert
{
    public static class Extensions
    {
        // Lower-case pairs; upper case is derived.
        private const string Latin = "abvgdđežzijklmnoprstćufhcčš";
        private const string Cyr = "абвгдђежзијклмнопрстћуфхцчш";

        private static readonly Dictionary<string, char> DigraphToCyr = new Dictionary<string, char>
        {
            { "lj", 'љ' }, { "Lj", 'Љ' }, { "LJ", 'Љ' },
            { "nj", 'њ' }, { "Nj", 'Њ' }, { "NJ", 'Њ' },
            { "dž", 'џ' }, { "Dž", 'Џ' }, { "DŽ", 'Џ' },
        };

        private static readonly Dictionary<char, string> CyrDigraph = new Dictionary<char, string>
        {
            { 'љ', "lj" }, { 'Љ', "Lj" }, { 'њ', "nj" }, { 'Њ', "Nj" }, { 'џ', "dž" }, { 'Џ', "Dž" },
        };

        public static string ToSerbianCyrilic(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                if (i + 1 < text.Length && DigraphToCyr.TryGetValue(text.Substring(i, 2), out char d))
                {
                    sb.Append(d);
                    i++;
                    continue;
                }
                char c = text[i];
                int k = Latin.IndexOf(c);
                if (k >= 0) { sb.Append(Cyr[k]); continue; }
                k = Latin.IndexOf(char.ToLowerInvariant(c));
                if (k >= 0 && char.IsUpper(c)) { sb.Append(char.ToUpperInvariant(Cyr[k])); continue; }
                sb.Append(c);
            }
            return sb.ToString();
        }

        public static string ToSerbianLatin(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var sb = new StringBuilder(text.Length + 4);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (CyrDigraph.TryGetValue(c, out string pair))
                {
                    // Љ before another capital (or alone in an all-caps word) becomes LJ.
                    bool nextUpper = i + 1 < text.Length && char.IsUpper(text[i + 1]);
                    bool prevUpper = i > 0 && char.IsUpper(text[i - 1]) && !(i + 1 < text.Length && char.IsLower(text[i + 1]));
                    if (char.IsUpper(c) && (nextUpper || prevUpper))
                        pair = pair.ToUpperInvariant();
                    sb.Append(pair);
                    continue;
                }
                int k = Cyr.IndexOf(c);
                if (k >= 0) { sb.Append(Latin[k]); continue; }
                k = Cyr.IndexOf(char.ToLowerInvariant(c));
                if (k >= 0 && char.IsUpper(c)) { sb.Append(char.ToUpperInvariant(Latin[k])); continue; }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
