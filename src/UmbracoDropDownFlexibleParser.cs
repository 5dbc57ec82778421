/*
 * Handles Umbraco.DropDown.Flexible values by indexing nothing: the selected value is ignored, and
 * Parse returns a single result whose Keywords is empty and whose EditorAlias names this editor.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoDropDownFlexibleParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.DropDown.Flexible";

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
