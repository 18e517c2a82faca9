/*
 * Converts an identifier to lower snake case in one pass. It tracks the Unicode category of the
 * last kept character to decide where underscores go. Underscores already in the name are kept and
 * reset that tracking, while other punctuation and spaces are dropped but mark a word break.
 */
using System.Globalization;
using System.Text;

namespace Acars.Database.Rewriters;

public class SnakeCaseNameRewriter(CultureInfo culture)
{
    public virtual string RewriteName(string name)
    {
        // The capacity leaves room for the name plus up to two inserted underscores.
        var builder = new StringBuilder(name.Length + Math.Min(2, name.Length / 5));
        UnicodeCategory? previousCategory = null;

        for (var currentIndex = 0; currentIndex < name.Length; currentIndex++)
        {
            var currentChar = name[currentIndex];
            if (currentChar == '_')
            {
                // An explicit underscore clears the previous category, so "A_B" gives "a_b" with
                // no doubled underscore.
                builder.Append('_');
                previousCategory = null;
                continue;
            }

            var currentCategory = char.GetUnicodeCategory(currentChar);
            switch (currentCategory)
            {
                case UnicodeCategory.UppercaseLetter:
                case UnicodeCategory.TitlecaseLetter:
                    // An upper or title-case letter starts a new word after a break or a lowercase
                    // letter. It also starts one when it is not first, not last, not after a digit
                    // and followed by a lowercase letter. So "HTMLParser" gives "html_parser",
                    // "FlightID" gives "flight_id" and "Version2X" gives "version2x".
                    if (previousCategory == UnicodeCategory.SpaceSeparator ||
                        previousCategory == UnicodeCategory.LowercaseLetter ||
                        previousCategory != UnicodeCategory.DecimalDigitNumber &&
                        previousCategory != null &&
                        currentIndex > 0 &&
                        currentIndex + 1 < name.Length &&
                        char.IsLower(name[currentIndex + 1]))
                    {
                        builder.Append('_');
                    }

                    currentChar = char.ToLower(currentChar, culture);
                    break;
                case UnicodeCategory.LowercaseLetter:
                case UnicodeCategory.DecimalDigitNumber:
                    // A lowercase letter or digit after a dropped space or symbol starts a new
                    // word, so "my id" gives "my_id".
                    if (previousCategory == UnicodeCategory.SpaceSeparator)
                    {
                        builder.Append('_');
                    }

                    break;
                default:
                    // Any other character is skipped. It marks a break only once something has
                    // been seen, so "-Name" gives "name" while "A B" gives "a_b".
                    if (previousCategory != null)
                    {
                        previousCategory = UnicodeCategory.SpaceSeparator;
                    }

                    continue;
            }

            builder.Append(currentChar);
            previousCategory = currentCategory;
        }

        return builder.ToString();
    }
}
