using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DalreFen.DaneFaktury
{
    /// <summary>
    /// Parses amounts written with a comma or a dot as the decimal mark, with or without a
    /// thousands separator.
    /// </summary>
    public static class ValueConverter
    {
        public static  bool DecimalTryParse(string s, out decimal val)
        {
            var str = s;

            // Only distinct punctuation characters other than the minus sign are counted, so
            // "1.234.567" gives one separator and "-31.218,20" gives two.
            var separatorsList = s.Where(x => char.IsPunctuation(x) && x != '-').Distinct();
            var cnt = separatorsList.Count(); // co najwyzej dwie różne wartości separatorów, przecinek, kropka!

            try
            {
                var nfi = CultureInfo.InvariantCulture.NumberFormat;

                switch (cnt)
                {
                    case 0: // brak separatora

                        break;
                    case 1: // tylko jeden separator: , lub .

                        // With a single separator type it is always taken as the decimal mark, so
                        // "12,50" becomes "12.50".
                        str = s.Replace(",", "."); //in all cases we need decimal point [.]

                        break;
                    case 2: // 2 rozne separatory

                        // When a dot comes first it is the thousands separator: "31.218,20" is
                        // swapped to "31,218.20" and parsed as 31218.20.
                        if (separatorsList.ElementAt(0) == '.') // separatory format: 31.218,20 => 31,218.20
                        {
                            str = s.SwapChar('.', ',');
                        }

                        break;
                    // Three or more kinds of punctuation cannot be read as an amount, so it fails
                    // with 0.
                    default:
                        val = 0;
                        return false;
                }

                
                // The invariant culture expects a dot as the decimal mark and a comma as the
                // thousands separator; the steps above bring the text to that form.
                val = decimal.Parse(str, nfi);
                return true;
            }
            catch
            {
                val = 0;
                return false;
            }
        }

        /// <summary>
        /// zamiana znakow  Support AStr...
        /// </summary>
        /// <param name="value"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public static string SwapChar(this string value, char from, char to)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            var sb = new StringBuilder();
            foreach (var c in value)
            {
                var ch = c;

                if (ch == from) ch = to;
                else if (ch == to) ch = from;

                sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
