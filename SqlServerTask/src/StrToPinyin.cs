// Initial letter (upper-case) of each Chinese character, from the GB2312 code ranges of
// ConvertHzToPz_Gb2312's syllable table; other characters are kept as they are.
using System.Text;

namespace SqlServerTask
{
    public static class StrToPinyin
    {
        public static string GetChineseSpell(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                string py = ConvertHzToPz_Gb2312.Syllable(c);
                sb.Append(py == null ? c : char.ToUpper(py[0]));
            }
            return sb.ToString();
        }
    }
}
