/*
 * Indexes Umbraco.MediaPicker3 values by the name of the picked media item. Parse always returns
 * exactly one result, whose Keywords come from GetKeywords when the value is a single
 * MediaWithCrops and are empty otherwise.
 */
using Microsoft.Extensions.Logging;
using Umbraco.Cms.Core.Models;
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoMediaPicker3SearchParser : ISearchParser
    {
        private readonly ILogger<UmbracoMediaPicker3SearchParser> _logger;

        public UmbracoMediaPicker3SearchParser(ILogger<UmbracoMediaPicker3SearchParser> logger)
        {
            _logger = logger;
        }

        public string EditorAlias => "Umbraco.MediaPicker3";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            string searchContent = string.Empty;

            // A list of picked media is not a MediaWithCrops, so a multiple selection, like null
            // or any other type, yields empty Keywords.
            if (value is MediaWithCrops content)
            {
                searchContent = GetKeywords(content);
            }

            return new List<SearchParserResult>()
            {
                new SearchParserResult()
                {
                    EditorAlias = EditorAlias,
                    Keywords = searchContent
                }
            };

        }

        /// <summary>
        /// Get the keywords for the media item
        /// </summary>
        private string GetKeywords(MediaWithCrops content)
        {
            return content.Name;
        }
    }
}
