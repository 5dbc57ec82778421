/*
 * Handles Umbraco.RadioButtonList properties by indexing nothing: the chosen option is ignored,
 * and Parse returns exactly one result with empty Keywords and this editor alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoRadioButtonListParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.RadioButtonList";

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
