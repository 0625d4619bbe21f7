/*
 * Turns text into a short code made of pinyin initials. ASCII letters and digits pass through
 * unchanged. Every other character is encoded in code page 936, its two bytes are combined into
 * one number, and that number is located among ascending boundary values, each range giving one
 * initial letter.
 */
using System;
using System.Text;

namespace Cyribex.Common
{
    /// <summary>
    /// 汉字拼音：取汉字的拼音首字母作为简码
    /// </summary>
    public class PinYin
    {
        /// <summary>
        /// 国标一级汉字按拼音排序，每个首字母的起始区位码
        /// </summary>
        private static readonly int[] areaCodes = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        /// <summary>
        /// There is one letter for each range between consecutive areaCodes entries, so this string
        /// is one entry shorter than areaCodes, whose last value only closes the final range.
        /// </summary>
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 取得文本的拼音首字母，如“张三”得到“ZS”；字母和数字保留，其余字符略去
        /// </summary>
        public static string ToChineseSpell(string text)
        {
            StringBuilder sb = new StringBuilder();
            if (text == null)
            {
                return "";
            }
            Encoding gb2312 = Encoding.GetEncoding(936);
            foreach (char c in text)
            {
                if (c < 128)
                {
                    if (char.IsLetterOrDigit(c))
                    {
                        sb.Append(c);
                    }
                    continue;
                }
                // A character that encodes to fewer than two bytes has no two-byte code to look up
                // and is dropped.
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length < 2)
                {
                    continue;
                }
                // The code is lead byte times 256 plus trail byte: bytes 0xC1 and 0xA2 give
                // 193*256+162 = 49570, which lies between 49324 and 49896, the range at index 10,
                // so letters[10], 'L', is appended.
                int code = bytes[0] * 256 + bytes[1];
                for (int i = 0; i < letters.Length; i++)
                {
                    // A code below the first boundary, or at or above the last one, matches no
                    // range and adds nothing.
                    if (code >= areaCodes[i] && code < areaCodes[i + 1])
                    {
                        sb.Append(letters[i]);
                        break;
                    }
                }
            }
            return sb.ToString();
        }
    }
}
