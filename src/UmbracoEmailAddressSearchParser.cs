/*
 * Indexes Umbraco.EmailAddress values as their plain string form, returning one result whose
 * Keywords is value.ToString(); the property-walking parsers here skip null values before calling
 * Parse.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoEmailAddressSearchParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.EmailAddress";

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
