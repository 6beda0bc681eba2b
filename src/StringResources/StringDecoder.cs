using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StringResources
{
    /// <summary>The program's string table: Strings.txt, embedded in the assembly, one line a string as key TAB text.</summary>
    internal static class StringDecoder
    {
        private static Dictionary<int, string> table;

        public static string Get2(int key)
        {
            if (table == null)
            {
                table = Load();
            }
            string text;
            if (!table.TryGetValue(key, out text))
            {
                throw new KeyNotFoundException("String key " + key + " is not in the string table");
            }
            return text;
        }

        private static Dictionary<int, string> Load()
        {
            var result = new Dictionary<int, string>();
            using (Stream stream = typeof(StringDecoder).Assembly.GetManifestResourceStream("StringResources.Strings.txt"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0)
                    {
                        result[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                }
            }
            return result;
        }

        private static string Unescape(string text)
        {
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    char n = text[++i];
                    sb.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n == 't' ? '\t' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
