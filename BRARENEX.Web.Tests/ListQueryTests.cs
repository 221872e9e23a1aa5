/*
 * Checks ListQuery.Page on five rows stored as d b e a c. Each case sorts, takes one page and
 * joins the names, so an expected string spells that page in order, and every call must also
 * report all five rows as the total.
 */
using System.Linq;
using BRARENEX.Web.Common;
using Xunit;

namespace BRARENEX.Web.Tests
{
    public class ListQueryTests
    {
        private class Row
        {
            public string Name { get; set; }
        }

        private static readonly Row[] Rows = "d b e a c".Split(' ').Select(n => new Row { Name = n }).ToArray();

        private static string Names(string sortBy, string sortOrder, int page, int size)
        {
            int total;
            var rows = ListQuery.Page(Rows, sortBy, sortOrder, page, size, out total);
            Assert.Equal(5, total);
            return string.Concat(rows.Select(r => r.Name));
        }

        [Fact]
        public void SortsByTheNamedPropertyBothWaysThenTakesThePage()
        {
            Assert.Equal("ab", Names("Name", "asc", 1, 2));
            Assert.Equal("cd", Names("Name", "ASC", 2, 2));
            // Descending gives e d c b a, so page 3 of size 2 holds only the fifth row, a.
            Assert.Equal("a", Names("Name", "desc", 3, 2));
        }

        [Fact]
        public void KeepsTheOrderForNoOrAnUnknownSortAndStartsAtPageOne()
        {
            Assert.Equal("dbeac", Names("", null, 0, 0));
            Assert.Equal("db", Names("Nope", "desc", 1, 2));
        }
    }
}
