/*
 * Indexes Umbraco.TextArea values as their string form: Parse returns one result whose Keywords is
 * value.ToString() unchanged, so line breaks and other text pass straight through.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoTextAreaSearchParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.TextArea";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            return new List<SearchParserResult>()
            {
                new SearchParserResult()
                {
                    EditorAlias = EditorAlias,
                    Keywords = value.ToString()
                }
            };
            
        }
    }
}
