/*
 * Turns the nodes chosen in a multi-node tree picker into search keywords. Parse gathers the
 * picked nodes into one list and runs ContentParse on each. ContentParse skips any node whose Id
 * is already in ParsedNodes, records the Id, and then sends each property value to the first
 * registered parser whose editor alias matches. ParsedNodes is the same record the content picker
 * checks, so a node reached through either picker is not walked again while its Id stays recorded.
 */
using Microsoft.Extensions.Logging;
using Umbraco.Cms.Core.Models;
using Umbraco.Cms.Core.Models.PublishedContent;
using Umbraco.Extensions;
using DormeTix.Search.Builder;
using DormeTix.Search.Helpers;
using DormeTix.Search.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoMultiNodeTreePickerParser : ISearchParser
    {
        private readonly SearchParserCollection _searchParserCollection;
        private readonly IPublishedValueFallback _publishedValueFallback;
        private readonly ILogger<UmbracoMultiNodeTreePickerParser> _logger;

        public UmbracoMultiNodeTreePickerParser(
            SearchParserCollection searchParserCollection,
            IPublishedValueFallback publishedValueFallback, 
            ILogger<UmbracoMultiNodeTreePickerParser> logger) 
        {
            _searchParserCollection = searchParserCollection;
            _publishedValueFallback = publishedValueFallback;
            _logger = logger;
        }

        public string EditorAlias => "Umbraco.MultiNodeTreePicker";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            var result = new List<SearchParserResult>();

            var enumerableContentItems = new List<IPublishedContent>();

            // Only a List<IPublishedContent> or a single IPublishedContent is accepted; any other
            // value, including null or another kind of sequence, leaves the list empty, and Parse
            // returns no results.
            if (value is List<IPublishedContent> enumerable)
            {
                enumerableContentItems.AddRange(enumerable);
            }
            else if (value is IPublishedContent publishedContent)
            {
                enumerableContentItems.Add(publishedContent);
            }

            if (enumerableContentItems.Any())
            {
                foreach (var content in enumerableContentItems)
                {
                    result.AddRange(ContentParse(content));
                }
            }

            return result;
        }


        public List<SearchParserResult> ContentParse(IPublishedContent content)
        {
            var result = new List<SearchParserResult>();

            if (ParsedNodes.GetNodes().Contains(content.Id))
            {
                return result;
            }

            // The Id is recorded before the properties are walked, so a picker on this node that
            // points back to it gets an empty list instead of recursing.
            ParsedNodes.AddNode(content.Id);


            try
            {
                // if there are no properties, return no keywords
                if (!content.Properties.Any())
                {
                    return result;
                }

                foreach (var property in content.Properties)
                {
             
                    ISearchParser parser = _searchParserCollection.FirstOrDefault(x => x.EditorAlias.Equals(property.PropertyType.EditorAlias));

                    if (parser != null)
                    {
                        // Child parsers receive the property alias and the owning node's Id as
                        // options, for example PropertyAlias "title" with ContentId 1050.
                        var options = new Dictionary<string, object>
                        {
                            { "PropertyAlias", property.Alias },
                            { "ContentId", content.Id }
                        };
                        var propertyValue = property.Value(_publishedValueFallback);

                        if (propertyValue != null)
                        {
                            result.AddRange(parser.Parse(propertyValue, options));
                        }
                    }
                    else
                    {
                        _logger.LogWarning("No parser implemented for editor: " + property.PropertyType.EditorAlias);
                    }
                }
            }
            catch(Exception e)
            {
                // Any exception ends this node's property walk. The error log includes the node
                // Id, and keywords gathered before the failure are still returned.
                _logger.LogError(e, "Parse: {0} Exception: {1} | Message: {2} | Stack Trace: {3}", content.Id, e.InnerException != null ? e.InnerException.ToString() : "", e.Message ?? "", e.StackTrace);
            }
            return result;
        }
    }
}
