/*
 * Turns a decimal amount into Chinese uppercase money text. Convert splits the number's text at
 * '.', and NumberString cuts the integer digits into groups of four from the right, joined by 万
 * and 亿. Each group goes through Convert4, which maps digits with ConvertString and then uses
 * Convert3 and Convert2 for the 仟, 佰 and 拾 positions. FloatString turns one or two fractional
 * digits into 角 and 分.
 */
using System;

namespace NortaBex
{
    /// <summary>
    /// 阿拉伯数字转换为中文数字类型。
    /// </summary>
    class Arabic2ChineseNumber
    {
        /// <summary>
        /// 从零到九10个中文大写数字
        /// </summary>
        private static readonly  string[] NumChineseCharacter = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };

        /// <summary>
        /// Creates a fresh instance for each call; the instance has no fields, so the result
        /// depends only on num.
        /// </summary>
        public static string Convert(decimal num)
        {
            return new Arabic2ChineseNumber().ConvertToChinese(num);
        }

        /// <summary>
        /// 每次只转换一个decimal类型的数字，如果调用者提供了其他类型的数字，应以decimal类型适配。
        /// </summary>
        /// <param name="m">要转换的阿拉伯数字</param>
        /// <returns>转换为中文之后的结果</returns>
        private string ConvertToChinese(decimal m)
        {
            // 为了方便，每次只转换一个decimal数据，以不同形式提供的数字，应转换为decimal规格进行调用
            string[] num = m.ToString().Split(new char[] { '.' });
            // The text is split at the first '.'. A fraction of zeros only (12.00) also ends in 元整.
            // Joining groups can leave a doubled 零, which is collapsed to one 零. For example,
            // 10005 gives 壹万 + 零伍, which becomes 壹万零伍元整.
            return (num.Length == 1 || m % 1 == 0 ? NumberString(num[0]) + "元整" :
                                                 NumberString(num[0]) + "元" + FloatString(num[1])).Replace("零零", "零");
        }

        /// <summary>
        /// 处理小数点右侧转换字符串的细节：使其至多需要两位
        /// </summary>
        /// <param name="Num">要转换的字符串，应为数字字符串</param>
        /// <returns>转换后的字符串</returns>
        private string FloatString(string Num)
        {
            // Callers must cut or round to two places first. Decimal text keeps trailing zeros, so
            // 1.239m and also 1.500m throw here, while 1.5m does not.
            if (Num.Length > 2)
            {
                throw new FormatException("小数位数过多.");
            }

            string ret = ConvertString(Num);

            // A zero tenths digit gives no 角: "05" becomes 零伍分. "56" becomes 伍角陆分 below, and "5"
            // becomes 伍角.
            if (ret.IndexOf("零") == 0)
            {
                return ret + "分";
            }
            else if ( ret.Length != 1 )
            {
                return ret.Substring(0, 1) + "角" + ret.Substring(1, 1) + "分";
            }
            else
            {
                return ret.Substring(0, 1) + "角";
            }
        }

        /// <summary>
        /// 处理数值转换过程中的细节。
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>
        private string NumberString(string Num)
        {
            // Up to four digits need no group unit. Five to eight digits put the last four after
            // 万.
            if (Num.Length <= 4)
            {
                return Convert4(Num);
            }
            else if (Num.Length > 4 && Num.Length <= 8)
            {
                return Convert4(Num.Substring(0, Num.Length - 4)) + "万" + Convert4(Num.Substring(Num.Length - 4, 4));
            }
            else if (Num.Length > 8 && Num.Length <= 12)
            {
                // The middle group gets 万 only when it is not all zeros, so 100000005 gives 壹亿
                // followed by 零伍, which is 壹亿零伍.
                return Convert4(Num.Substring(0, Num.Length - 8)) + "亿" + (Convert4(Num.Substring(Num.Length - 8, 4)) == "" ? "" : Convert4(Num.Substring(Num.Length - 8, 4)) + "万") + Convert4(Num.Substring(Num.Length - 4, 4));
            }
            else
            {
                // Thirteen or more integer digits throw a plain Exception rather than a
                // FormatException.
                throw new Exception("整数部分最多支持12位");
            }
        }

        /// <summary>
        /// 数值中的数字至多是4位，包含仟位、百位、拾位、个位，将它们连起来表示。
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>
        private string Convert4(string Num)
        {
            // ch holds one Chinese digit per input digit, so its length always equals Num.Length.
            string ch = ConvertString(Num);

            if (Num.Length == 1)
            {
                // A lone digit is returned as is, so 0 gives 零元整, and the 5 in 50000 gives 伍万.
                return ch;
            }
            else if (Num.Length == 2)
            {
                return Convert2(ch);
            }
            else if (Num.Length == 3)
            {
                return Convert3(ch);
            }
            else if (ch.Substring(0, 1) == "零")
            {
                // A zero thousands digit is dropped and a single 零 marks the gap, so "0005" gives
                // 零伍 and "0000" gives an empty string.
                string rest = Convert3(ch.Substring(1, 3));
                return rest == "" || rest.StartsWith("零") ? rest : "零" + rest;
            }
            else
            {
                return ch.Substring(0, 1) + "仟" + Convert3(ch.Substring(1, 3));
            }
        }

        /// <summary>
        /// 将基本数字字符串转换为相应的中文字符串。
        /// </summary>
        /// <param name="Num">要转换的字符串</param>
        /// <returns>转换后的结果</returns>
        private string ConvertString(string Num)
        {
            string rt = "";

            for (int i = 0; i < Num.Length; i++)
            {
                // Each character is parsed as one digit and used as an index into
                // NumChineseCharacter. A non-digit makes int.Parse throw a FormatException.
                rt += NumChineseCharacter[int.Parse(Num.Substring(i, 1))];
            }

            return rt;
        }

        /// <summary>
        /// 两位数的转换。
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>
        private string Convert2(string Num)
        {
            if (Num.Substring(0, 1) == "零")
            {
                // A zero tens digit keeps the 零, as in 零伍. Two zeros give an empty string, so an
                // all-zero group adds nothing.
                return Num.Substring(1, 1) == "零" ? "" : Num;
            }

            // With a nonzero tens digit, the zeros are removed, so "10" gives 壹拾 and "56" gives
            // 伍拾陆.
            string ch = Num.Replace("零", "");

            if (ch.Length != 1)
            {
                return ch.Substring(0, 1) + "拾" + ch.Substring(1, 1);
            }
            else
            {
                return ch.Substring(0, 1) + "拾";
            }
        }

        /// <summary>
        /// 三位数的转换。
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>
        private string Convert3(string Num)
        {
            if (Num.Substring(0, 1) == "零")
            {
                // Follows the same 零 rule as Convert4, so 零零伍 gives 零伍.
                string rest = Convert2(Num.Substring(1, 2));
                return rest == "" || rest.StartsWith("零") ? rest : "零" + rest;
            }

            string ch = Num;

            if (ch.Length != 1)
            {
                // 壹零伍 gives 壹佰零伍, and 壹零零 gives 壹佰 because Convert2 returns an empty string.
                return ch.Substring(0, 1) + "佰" + Convert2(ch.Substring(1, 2));
            }
            else
            {
                return ch.Substring(0, 1) + "佰";
            }
        }
    }
}
