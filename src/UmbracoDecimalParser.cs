/*
 * Maps the Umbraco.Decimal editor to an empty keyword entry, so numeric values are never indexed
 * as text; Parse ignores its input and returns one result tagged with the alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoDecimalParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.Decimal";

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
