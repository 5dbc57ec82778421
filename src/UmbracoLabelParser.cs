/*
 * Handles Umbraco.Label properties by contributing no keywords: Parse ignores the label's value
 * and returns a one-item list with empty Keywords and this alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoLabelParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.Label";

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
