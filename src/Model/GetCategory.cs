/*
 * Query for categories by country and search text, with a page size and page index.
 */
namespace VelteVik.Model
{
    public class GetCategory
    {
        public string Country { get; set; }

        public string Search { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }

    }
}
