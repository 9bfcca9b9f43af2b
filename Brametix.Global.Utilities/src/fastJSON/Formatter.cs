/*
 * Pretty-prints a JSON string by walking it one character at a time, tracking the nesting depth
 * and whether the current position is inside a quoted string. Outside quotes it breaks lines after
 * opening brackets and commas, indents each line by depth using the shared Indent string, pads
 * colons with spaces and drops whitespace. Inside quotes it copies every character unchanged.
 */
using System;
using System.Text;

namespace fastJSON
{
    //Purpose: To Pretty Print JSON
    internal static class Formatter
    {
        /// <summary>
        /// Shared and mutable, so changing it affects every later PrettyPrint call.
        /// </summary>
        public static string Indent = "    ";

        public static void AppendIndent(StringBuilder sb, int count)
        {
            for (; count > 0; --count) sb.Append(Indent);
        }

        /// <summary>
        /// Counts the backslashes immediately before index. An odd count means the character is
        /// escaped; for example, two backslashes before a quote leave it unescaped.
        /// </summary>
        public static bool IsEscaped(StringBuilder sb, int index)
        {
            bool escaped = false;
            while (index > 0 && sb[--index] == '\\')
                escaped = !escaped;
            return escaped;
        }

        public static string PrettyPrint(string input)
        {
            StringBuilder output = new StringBuilder(input.Length * 2);
            // Holds the opening quote character while inside a string, so a single quote does not
            // end a double-quoted string.
            char? quote = null;
            int depth = 0;

            for (int i = 0; i < input.Length; ++i)
            {
                char ch = input[i];

                switch (ch)
                {
                    case '{':
                    case '[':
                        output.Append(ch);
                        if (!quote.HasValue)
                        {
                            output.AppendLine();
                            AppendIndent(output, ++depth);
                        }
                        break;
                    case '}':
                    case ']':
                        if (quote.HasValue)
                            output.Append(ch);
                        else
                        {
                            output.AppendLine();
                            // Depth is decremented before indenting so the closing bracket lines
                            // up with its opener's line. Unbalanced input can drive depth to zero
                            // or below, which gives no indent.
                            AppendIndent(output, --depth);
                            output.Append(ch);
                        }
                        break;
                    case '"':
                    case '\'':
                        output.Append(ch);
                        if (quote.HasValue)
                        {
                            // The quote has already been appended, so its own index is passed to
                            // check the backslashes before it.
                            if (quote == ch && !IsEscaped(output, output.Length - 1))
                                quote = null;
                        }
                        else quote = ch;
                        break;
                    case ',':
                        output.Append(ch);
                        if (!quote.HasValue)
                        {
                            output.AppendLine();
                            AppendIndent(output, depth);
                        }
                        break;
                    case ':':
                        if (quote.HasValue) output.Append(ch);
                        else output.Append(" : ");
                        break;
                    default:
                        if (quote.HasValue || !Char.IsWhiteSpace(ch))
                            output.Append(ch);
                        break;
                }
            }
            return output.ToString();
        }
    }
}
