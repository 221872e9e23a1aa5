using System;
using System.Globalization;

namespace BRARENEX.Web.Common
{
    public static class HCUtils
    {
        /// <summary>The date that s holds in exactly the given format, or default(DateTime) when it holds none.</summary>
        public static DateTime TryDateParse(string s, string format)
        {
            DateTime date;
            return DateTime.TryParseExact(s, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : default(DateTime);
        }
    }
}
