// Stand-in for MvvmCross (binding): what one binding joins, and the parser of binding text such as
// "Text Name; Click SaveCommand; Visibility IsBusy, Converter=ExtVisibility, Mode=OneWay".
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Converters;

namespace MvvmCross.Binding.Bindings
{
    public class MvxBindingDescription
    {
        public string TargetName { get; set; }
        public string SourcePath { get; set; }
        public MvxBindingMode Mode { get; set; }
        public string ConverterName { get; set; }
        public IMvxValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object FallbackValue { get; set; }

        public static IEnumerable<MvxBindingDescription> Parse(string text)
        {
            foreach (var part in SplitOutside(text ?? string.Empty, ';'))
            {
                var clauses = SplitOutside(part, ',').ToList();
                if (clauses.Count == 0)
                    continue;
                var head = clauses[0].Trim();
                var space = head.IndexOf(' ');
                var description = new MvxBindingDescription
                {
                    TargetName = space < 0 ? head : head.Substring(0, space).Trim(),
                    SourcePath = space < 0 ? string.Empty : head.Substring(space + 1).Trim()
                };
                foreach (var clause in clauses.Skip(1))
                {
                    var equals = clause.IndexOf('=');
                    if (equals < 0)
                        throw new FormatException("Cannot read binding clause '" + clause + "' in '" + text + "'");
                    var key = clause.Substring(0, equals).Trim();
                    var value = Unquote(clause.Substring(equals + 1).Trim());
                    switch (key)
                    {
                        case "Mode": description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value); break;
                        case "Converter": description.ConverterName = value; break;
                        case "ConverterParameter": description.ConverterParameter = value; break;
                        case "FallbackValue": description.FallbackValue = value; break;
                        // Clause keys other than the four above throw here, so
                        // CommandParameter=... fails in this stub. MvvmCross's own binding-text
                        // parser also reads a CommandParameter clause.
                        default: throw new FormatException("Unknown binding clause '" + key + "' in '" + text + "'");
                    }
                }
                yield return description;
            }
        }

        private static string Unquote(string value)
            => value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0]
                ? value.Substring(1, value.Length - 2)
                : value;

        private static IEnumerable<string> SplitOutside(string text, char separator)
        {
            var start = 0;
            char quote = '\0';
            for (var i = 0; i <= text.Length; i++)
            {
                if (i < text.Length && quote != '\0')
                {
                    if (text[i] == quote)
                        quote = '\0';
                    continue;
                }
                if (i < text.Length && (text[i] == '\'' || text[i] == '"'))
                {
                    quote = text[i];
                    continue;
                }
                if (i == text.Length || text[i] == separator)
                {
                    var piece = text.Substring(start, i - start).Trim();
                    if (piece.Length > 0)
                        yield return piece;
                    start = i + 1;
                }
            }
        }
    }
}
