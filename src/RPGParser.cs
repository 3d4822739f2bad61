using System.Collections.Generic;
using System.Text;

namespace EldeniaGames
{
    /// <summary>
    /// Resolves templates such as "I wish I was [a skunk|a bowl of [lemons|soup]]": each group in
    /// brackets becomes one of its options, drawn with UnityEngine.Random, and the groups inside the
    /// chosen option are resolved too. A group with no '|' becomes its text. Where a letter or digit
    /// would touch a letter or digit across a bracket, one space goes between them.
    /// </summary>
    public class RPGParser
    {
        public string parsed_content;

        public RPGParser(string s)
        {
            parsed_content = ParseString(s);
        }

        public static string ParseString(string s)
        {
            StringBuilder result = new StringBuilder();
            bool at_bracket = false;
            int i = 0;
            while (i < s.Length)
            {
                string piece;
                int end = s[i] == '[' ? FindClosing(s, i) : -1;
                if (end >= 0)
                {
                    piece = ParseString(PickOption(s.Substring(i + 1, end - i - 1)));
                    i = end + 1;
                }
                else
                {
                    piece = s[i].ToString();
                    i++;
                }
                if (piece.Length == 0)
                {
                    at_bracket = true;
                    continue;
                }
                if ((at_bracket || end >= 0) && result.Length > 0 && char.IsLetterOrDigit(result[result.Length - 1]) && char.IsLetterOrDigit(piece[0]))
                {
                    result.Append(' ');
                }
                result.Append(piece);
                at_bracket = end >= 0;
            }
            return result.ToString();
        }

        /// <summary>
        /// Index of the bracket that closes the one at start, or -1 when none does.
        /// </summary>
        static int FindClosing(string s, int start)
        {
            int depth = 0;
            for (int i = start; i < s.Length; i++)
            {
                if (s[i] == '[')
                    depth++;
                else if (s[i] == ']' && --depth == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Splits a group's text at the '|' marks outside nested brackets and draws one part.
        /// </summary>
        static string PickOption(string group)
        {
            List<string> options = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < group.Length; i++)
            {
                if (group[i] == '[')
                    depth++;
                else if (group[i] == ']')
                    depth--;
                else if (group[i] == '|' && depth == 0)
                {
                    options.Add(group.Substring(start, i - start));
                    start = i + 1;
                }
            }
            options.Add(group.Substring(start));
            return options[UnityEngine.Random.Range(0, options.Count)];
        }
    }
}
