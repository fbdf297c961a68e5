/*
 * String helpers. toTitleCase upper-cases only the first character and returns null or empty input
 * unchanged.
 */
namespace Ng.Util
{
    public static class NgString
    {
        #region Methods
        public static string toTitleCase(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            return char.ToUpper(text[0]) + text.Substring(1);
        }

        public static string intToString(int number)
        {
            return number.ToString();
        }
        #endregion
    }
}
