using System.Globalization;

namespace SpectrumViewer
{
    /// <summary>UI 言語に応じて日本語か英語の文字列を選ぶ。</summary>
    static class Lang
    {
        public static string T(string ja, string en)
        {
            // The language follows the user's UI culture.
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? ja : en;
        }
    }
}
