/*
 * Reduces an editor value to plain keywords in a single search result, with null becoming empty
 * text.
 */
using DormeTix.Search.Models;
using System.Text.RegularExpressions;

namespace DormeTix.Search.SearchParsers;

public class UmbracoTinyMceParser : ISearchParser
{
    public string EditorAlias => "Umbraco.TinyMCE";
    public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
    {
        var html = value?.ToString() ?? string.Empty;
        // The lazy match removes each tag on its own, so "a <b>x</b>" becomes "a x".
        html = Regex.Replace(html, "<.*?>", string.Empty);
        
        // Removes a literal backslash plus one word character, such as the two characters \n.
        html = Regex.Replace(html, @"\\\w", string.Empty);
        return new List<SearchParserResult>
        {
            new()
            {
                EditorAlias = EditorAlias,
                Keywords = html,
            }
        };
    }
}
