using System.Globalization;

namespace Talmevik.Common
{
    /// <summary>
    /// How names are cased for display.
    /// </summary>
    public enum eAutoCorrectCaseMode
    {
        UPPERCASE,
        LOWERCASE,
        PER_WORD
    }

    public interface ISMSMessage
    {
    }

    public interface IPrintForm
    {
    }

    /// <summary>
    /// An item laid out on a print form; PrintForm keeps a list of them as XML.
    /// </summary>
    public class PrintFormItem
    {
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Capitalises the first letter of each word and lowers the rest, e.g. "JOHN smith" gives
        /// "John Smith".
        /// </summary>
        public static string ToProperCase(this string text)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
        }
    }
}
