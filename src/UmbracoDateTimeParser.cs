/*
 * Handles the Umbraco.DateTime editor by contributing no searchable text: any value, including
 * null, comes back as a single result carrying this editor alias and empty Keywords.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoDateTimeParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.DateTime";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            return new List<SearchParserResult>()
            {
                new SearchParserResult()
                {
                    EditorAlias = EditorAlias,
                    Keywords = string.Empty
                }
            };
        }
    }
}
