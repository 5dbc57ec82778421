/*
 * Handles Umbraco.TrueFalse properties by contributing no keywords: the boolean is ignored, and
 * Parse returns exactly one result with empty Keywords and this editor alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoTrueFalseParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.TrueFalse";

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
