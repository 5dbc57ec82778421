/*
 * Handles Umbraco.Slider values by indexing nothing: the slider's position or range is ignored,
 * and Parse returns one result with empty Keywords tagged with this alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoSliderParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.Slider";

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
