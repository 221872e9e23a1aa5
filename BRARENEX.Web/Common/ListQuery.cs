using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Common
{
    /// <summary>Sorting and paging of a list on the server, from the grid's query values.</summary>
    public static class ListQuery
    {
        /// <summary>
        /// The rows of page currentPage (1 when below 1) of pageSize rows (the grid's 20 when not set), sorted by the
        /// property sortBy ("desc" reverses; an unknown or empty name keeps the order); total is the count of all rows.
        /// </summary>
        public static List<T> Page<T>(IEnumerable<T> rows, string sortBy, string sortOrder, int currentPage, int pageSize, out int total)
        {
            List<T> all = rows.ToList();
            total = all.Count;
            var property = string.IsNullOrEmpty(sortBy) ? null : typeof(T).GetProperty(sortBy);
            if (property != null)
            {
                Func<T, object> key = r => property.GetValue(r);
                all = (string.Equals(sortOrder, "desc", StringComparison.OrdinalIgnoreCase) ? all.OrderByDescending(key) : all.OrderBy(key)).ToList();
            }
            if (pageSize <= 0) pageSize = 20;
            return all.Skip((Math.Max(currentPage, 1) - 1) * pageSize).Take(pageSize).ToList();
        }
    }
}
