/*
 * Gives Umbraco.ListView properties a matching parser that indexes nothing: the value is never
 * read, and Parse returns one result holding this editor alias and empty Keywords.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoListViewParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.ListView";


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
