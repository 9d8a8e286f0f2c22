/*
 * Validates ID card numbers of 18 or 15 characters in stages, stopping at the first stage that
 * fails: the digits, a two-digit prefix looked up in a fixed code list, the birth date embedded in
 * the number, and, for 18 characters only, a weighted check character. Each length has a bool
 * variant, whose birth date must fall within the last hundred years, and an int variant. The int
 * variant checks against caller-given bounds and returns one of the code constants. The public
 * CheckIDCard overloads dispatch on length, and the form calls the int overload for each cell.
 */
using System;
using System.Collections.Generic;

namespace NortaBex
{
    class IDCardVerify
    {
        /// <summary>
        /// Result codes of the int overloads: 0 means valid, and each other value names the first
        /// stage that failed.
        /// </summary>
        public const int nSuccessCode = 0;
        public const int nNumberSizeErrorCode = 1;
        public const int nCharErrorCode = 2;
        public const int nProvinceErrorCode = 3;
        public const int nBirthdayErrorCode = 4;
        public const int nCheckCodeErrorCode = 5;
        public static bool CheckIDCard(string idNumber)
        {
            // A null idNumber throws here, and any length other than 18 or 15 returns false.
            if (idNumber.Length == 18)
            {
                return CheckIDCard18(idNumber);
            }
            if (idNumber.Length == 15)
            {
                return CheckIDCard15(idNumber);
            }
            return false;
        }
        //返回0代表验证成功，返回其它值出现错误，验证失败
        public static int CheckIDCard(string idNumber, DateTime EarlyDate, DateTime LaterDate, 
            bool bCheck18, bool bCheck15)
        {
            // A length whose flag is off is reported as nNumberSizeErrorCode, the same as a wrong
            // length.
            if (idNumber.Length == 18 & bCheck18)
            {
                return CheckIDCard18(idNumber, EarlyDate, LaterDate);
            }
            if (idNumber.Length == 15 & bCheck15)
            {
                return CheckIDCard15(idNumber, EarlyDate, LaterDate);
            }
            return nNumberSizeErrorCode;
        }

        private static bool CheckIDCard18(string idNumber)
        {
            long n = 0;
            // The first 17 characters must parse to at least 10^16, which only 17 digits with a
            // non-zero first digit can reach. The second parse, with x and X replaced by 0, lets
            // the last character be X as well as a digit.
            if (Int64.TryParse(idNumber.Remove(17), out n) == false || n < Math.Pow(10, 16) ||
                Int64.TryParse(idNumber.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return false;//数字验证
            }
            // Accepted two-digit prefixes, separated by 'x'. Since the prefix tested is two
            // digits, it can only match a whole code.
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;//省份验证
            }
            // Turns YYYYMMDD at index 6 into YYYY-MM-DD, for example 19900115 becomes 199001-15
            // and then 1990-01-15. An impossible date such as month 13 fails TryParse.
            string birth = idNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            // The birth date must be strictly before now and strictly after the same moment a
            // hundred years ago.
            if (DateTime.TryParse(birth, out time) == false || time.CompareTo(DateTime.Now) >= 0 ||
                time.CompareTo(DateTime.Now.AddYears(-100)) <= 0)
            {
                return false;//生日验证
            }
            // arrVerifyCode is indexed by the weighted sum modulo 11, and each weight multiplies
            // the digit at the same position.
            string[] arrVerifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            char[] ai = idNumber.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(wi[i]) * int.Parse(ai[i].ToString());
            }
            int y = -1;
            // y is a remainder from 0 to 10. For example, a sum of 233 gives 233 mod 11 = 2, so
            // the expected last character is x, and ToLower lets an X match too.
            Math.DivRem(sum, 11, out y);
            if (arrVerifyCode[y] != idNumber.Substring(17, 1).ToLower())
            {
                return false;//校验码验证
            }
            return true;//符合GB11643-1999标准
        }
        /// <summary>
        /// Runs the same stages as the bool version, but returns the code of the first failing
        /// stage and takes the birth range from the caller.
        /// </summary>
        private static int CheckIDCard18(string idNumber, DateTime EarlyDate, DateTime LaterDate)
        {
            long n = 0;
            if (Int64.TryParse(idNumber.Remove(17), out n) == false || n < Math.Pow(10, 16) ||
                Int64.TryParse(idNumber.Replace('x', '0').Replace('X', '0'), out n) == false)
            {
                return nCharErrorCode;//数字验证
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return nProvinceErrorCode;//省份验证
            }
            string birth = idNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
            DateTime time = new DateTime();
            // EarlyDate and LaterDate are both exclusive, so a birth date equal to either bound
            // fails.
            if (DateTime.TryParse(birth, out time) == false || time.CompareTo(LaterDate) >= 0 ||
                time.CompareTo(EarlyDate) <= 0)
            {
                return nBirthdayErrorCode;//生日验证
            }
            string[] arrVerifyCode = ("1,0,x,9,8,7,6,5,4,3,2").Split(',');
            string[] wi = ("7,9,10,5,8,4,2,1,6,3,7,9,10,5,8,4,2").Split(',');
            char[] ai = idNumber.Remove(17).ToCharArray();
            int sum = 0;
            for (int i = 0; i < 17; i++)
            {
                sum += int.Parse(wi[i]) * int.Parse(ai[i].ToString());
            }
            int y = -1;
            Math.DivRem(sum, 11, out y);
            if (arrVerifyCode[y] != idNumber.Substring(17, 1).ToLower())
            {
                return nCheckCodeErrorCode;//校验码验证
            }
            return nSuccessCode;//符合GB11643-1999标准
        }

        private static bool CheckIDCard15(string idNumber)
        {
            long n = 0;
            // The whole number must be 15 digits with a non-zero first digit. There is no check
            // character, so success follows directly from the birth date check.
            if (Int64.TryParse(idNumber, out n) == false || n < Math.Pow(10, 14))
            {
                return false;//数字验证
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;//省份验证
            }
            // Turns YYMMDD into 19YY-MM-DD (15-digit numbers were given to people born in the
            // 1900s), which TryParse reads the same in every culture, as the 18-digit YYYY-MM-DD.
            string birth = "19" + idNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false || time.CompareTo(DateTime.Now) >= 0 ||
                time.CompareTo(DateTime.Now.AddYears(-100)) <= 0)
            {
                return false;//生日验证
            }
            return true;//符合15位身份证标准
        }
        /// <summary>
        /// Int counterpart of the 15-character check, with caller-given, exclusive birth bounds.
        /// </summary>
        private static int CheckIDCard15(string idNumber, DateTime EarlyDate, DateTime LaterDate)
        {
            long n = 0;
            if (Int64.TryParse(idNumber, out n) == false || n < Math.Pow(10, 14))
            {
                return nCharErrorCode;//数字验证
            }
            string address = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            if (address.IndexOf(idNumber.Remove(2)) == -1)
            {
                return nProvinceErrorCode;//省份验证
            }
            string birth = "19" + idNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
            DateTime time = new DateTime();
            if (DateTime.TryParse(birth, out time) == false || time.CompareTo(LaterDate) >= 0 ||
                time.CompareTo(EarlyDate) <= 0)
            {
                return nBirthdayErrorCode;//生日验证
            }
            return nSuccessCode;//符合15位身份证标准
        }
    }
}
