/*
 * Flattens Umbraco.RichText values to plain text. The value's string form, or empty for null,
 * loses every <...> tag and every backslash followed by one word character, so <p>Hi\nthere</p>
 * becomes Hithere.
 */
using System.Text.RegularExpressions;
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoRichTextParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.RichText";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            var result = value?.ToString() ?? string.Empty;

            // The lazy .*? ends each match at the nearest >.
            result = Regex.Replace(result, "<.*?>", string.Empty);
            result = Regex.Replace(result, @"\\\w", string.Empty);

            return new List<SearchParserResult>()
            {
                new SearchParserResult()
                {
                    EditorAlias = EditorAlias,
                    Keywords = result
                }
            };
        }
    }
}
