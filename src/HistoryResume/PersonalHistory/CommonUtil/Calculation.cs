/*
 * Computes a whole-year age from a yyyy/MM/dd birth date string, measured against the local
 * current date, and returns it as text.
 */
using System;
using System.Globalization;

namespace CommonUtil
{
    /// <summary>
    /// 計算の処理です。
    /// </summary>
    public static class Calculation
    {
        /// <summary>
        /// 生年月日 (yyyy/MM/dd) から今日の満年齢を返します。日付として読めなければ空文字を返します。
        /// </summary>
        public static string GetAge(string birth)
        {
            DateTime birthDate;
            if (!DateTime.TryParseExact(birth, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate))
            {
                return "";
            }

            DateTime today = DateTime.Today;
            int age = today.Year - birthDate.Year;
            // This subtracts one year if this year's birthday has not yet come. For example, a
            // birth date of 2000/05/20 on 2024/03/01 first gives 24, but 2024/05/20 is later than
            // today, so the result is 23.
            if (today < birthDate.AddYears(age))
            {
                age--;
            }
            return age.ToString();
        }
    }
}
