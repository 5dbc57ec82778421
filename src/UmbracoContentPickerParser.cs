/*
 * Collects search keywords from a picked content node by passing each of its property values to
 * the registered parser for that property's editor. Parse casts the value and hands it to
 * ContentParse. ContentParse records the node's Id in ParsedNodes before walking its properties,
 * so a node whose Id is already recorded contributes nothing further.
 */
using Microsoft.Extensions.Logging;
using Umbraco.Cms.Core.Models.PublishedContent;
using Umbraco.Extensions;
using DormeTix.Search.Builder;
using DormeTix.Search.Helpers;
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoContentPickerParser : ISearchParser
    {
        private readonly SearchParserCollection _searchParserCollection;
        private readonly IPublishedValueFallback _publishedValueFallback;
        private readonly ILogger<UmbracoContentPickerParser> _logger;

        public UmbracoContentPickerParser(
                    SearchParserCollection searchParserCollection,
                    IPublishedValueFallback publishedValueFallback,
                    ILogger<UmbracoContentPickerParser> logger)
        {
            _searchParserCollection = searchParserCollection;
            _publishedValueFallback = publishedValueFallback;
            _logger = logger;
        }

        public string EditorAlias => "Umbraco.ContentPicker";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            return ContentParse((IPublishedContent)value);
        }

        public List<SearchParserResult> ContentParse(IPublishedContent content)
        {
            var result = new List<SearchParserResult>();

            // Example: node 1050 picks 1060, which picks 1050; when 1060's picker reaches 1050,
            // that Id is already recorded, and an empty list ends the loop.
            if (ParsedNodes.GetNodes().Contains(content.Id))
            {
                return result;
            }

            ParsedNodes.AddNode(content.Id);
        

        // The whole property walk shares one try block, so an exception ends this node's walk and
        // is logged as an error, and the keywords gathered before it are still returned.
        try
        {
            // if there are no properties, return no keywords
            if (!content.Properties.Any())
            {
                return result;
            }
            
          
            
            foreach (var property in content.Properties)
            {

                var parser = _searchParserCollection.FirstOrDefault(x => x.EditorAlias.Equals(property.PropertyType.EditorAlias));
               
                if (parser != null)
                {
                    var propertyValue = property.Value(_publishedValueFallback);

                    // Null values are skipped, so child parsers never receive null from here.
                    if (propertyValue != null)
                    {
                        result.AddRange(parser.Parse(propertyValue));
                    }
                }
                else
                {
                    _logger.LogWarning("DormeTix: No search parser implemented for editor: " + property.PropertyType.EditorAlias);

                }

            }
        }
        catch (Exception e)
        {
                _logger.LogError(e, "DormeTix: Search Parse Exception: {0} | Message: {1} | Stack Trace: {2}", e.InnerException != null ? e.InnerException.ToString() : "", e.Message ?? "", e.StackTrace);
        }

        return result;
        }
    }
}
