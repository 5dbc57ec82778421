/*
 * Gives Umbraco.Integer properties an empty keyword entry; the number itself is never read, and
 * Parse returns exactly one result tagged with the Umbraco.Integer alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoIntegerParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.Integer";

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
