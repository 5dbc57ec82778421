/*
 * Indexes Umbraco.TextBox values verbatim, putting value.ToString() into the single returned
 * result's Keywords with no trimming or filtering; the property walkers here skip null values
 * first.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoTextBoxSearchParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.TextBox";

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
