/*
 * Handles Umbraco.MarkdownEditor values by ignoring them: the markdown text is not indexed, and
 * Parse returns one result with empty Keywords tagged with this editor alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoMarkdownEditorParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.MarkdownEditor";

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
