using System;

namespace Talmevik.Common.Extension
{
    public static class DateTimeEx
    {
        /// <summary>
        /// Age in whole years on today's date, e.g. "45".
        /// </summary>
        public static string Age(this DateTime dob)
        {
            return (GetMonths(dob) / 12).ToString();
        }

        /// <summary>
        /// Age in years and months on today's date, e.g. "45y 3m".
        /// </summary>
        public static string Ages(this DateTime dob)
        {
            int months = GetMonths(dob);
            return string.Format("{0}y {1}m", months / 12, months % 12);
        }

        /// <summary>
        /// The date as written in letters, e.g. "03/07/2024".
        /// </summary>
        public static string ToStringCustom(this DateTime value)
        {
            return value.ToString("dd/MM/yyyy");
        }

        private static int GetMonths(DateTime dob)
        {
            DateTime today = DateTime.Today;
            int months = (today.Year - dob.Year) * 12 + today.Month - dob.Month;
            if (today.Day < dob.Day)
                months--;
            return months;
        }
    }
}
