/*
 * Handles the Umbraco.ImageCropper editor without extracting text: crop data passed to Parse is
 * ignored, and the single returned result has empty Keywords and this editor's alias.
 */
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoImageCropperParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.ImageCropper";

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
