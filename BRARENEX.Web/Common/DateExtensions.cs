using System;

namespace BRARENEX.Web.Common
{
    public static class DateExtensions
    {
        /// <summary>A date as the panel shows it: 05 Mar 2026, with the time (14:30) when asked.</summary>
        public static string ToHCDateString(this DateTime date, bool withTime = false)
        {
            return date.ToString(withTime ? "dd MMM yyyy HH:mm" : "dd MMM yyyy");
        }
    }
}
