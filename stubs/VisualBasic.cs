// Microsoft.VisualBasic (Strings.StrConv) の代わりです。Debian の Mono には Microsoft.VisualBasic がないため、
// 呼ばれている VbStrConv.Wide (半角英数記号と空白を全角にする) だけを持ちます。
namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        Wide
    }

    public static class Strings
    {
        /// <summary>
        /// 半角の '!'～'~' を全角 (U+FF01～U+FF5E) に、空白を全角空白にします。他の文字はそのままです。
        /// </summary>
        public static string StrConv(string str, VbStrConv conversion, int localeID)
        {
            // conversion and localeID are ignored here, whereas Visual Basic's Wide also widens
            // half-width katakana.
            var sb = new System.Text.StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (c == ' ')
                {
                    sb.Append('\u3000');
                }
                else if (c >= '!' && c <= '~')
                {
                    sb.Append((char)(c - '!' + '\uFF01'));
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
