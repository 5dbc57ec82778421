/*
 * Indexes Umbraco.MultipleTextstring values by casting them to a string array and joining the
 * entries with single spaces, so ["red", "blue"] becomes "red blue"; an empty array gives an empty
 * string.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoMultipleTextStringParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.MultipleTextstring";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            var parsedValue = string.Join(' ', (string[])value);

            return new List<SearchParserResult>()
            {
                new SearchParserResult()
                {
                    EditorAlias = EditorAlias,
                    Keywords = parsedValue
                }
            };
        }
    }
}
