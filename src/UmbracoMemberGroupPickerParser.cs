/*
 * Handles Umbraco.MemberGroupPicker values by indexing nothing: selected member groups are
 * ignored, and Parse returns a single result with empty Keywords and this editor's alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoMemberGroupPickerParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.MemberGroupPicker";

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
