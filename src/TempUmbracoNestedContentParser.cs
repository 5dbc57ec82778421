/*
 * Turns nested-content elements into search keywords by walking each element's properties and
 * handing every property value to the registered parser whose editor alias matches that property's
 * editor. Parse turns its input into a sequence of elements and gathers ParseItem's results for
 * each one. ParseItem does the per-property lookup in the shared parser collection, so a nested
 * property can reach this type again only through that collection. A property with no matching
 * parser, a null value or a failing value conversion adds nothing. Of those, the missing parser
 * and the failing conversion are logged as warnings.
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
    /// <summary>
    /// TEMP while we look at the Umbraco editor scrape keyword issue
    /// </summary>
    public class TempUmbracoNestedContentParser : ISearchParser
    {
        private readonly SearchParserCollection _searchParserCollection;
        private readonly IPublishedValueFallback _publishedValueFallback;
        private readonly ILogger<TempUmbracoNestedContentParser> _logger;

        public TempUmbracoNestedContentParser(
            SearchParserCollection searchParserCollection,
            IPublishedValueFallback publishedValueFallback, 
            ILogger<TempUmbracoNestedContentParser> logger) 
        {
            _searchParserCollection = searchParserCollection;
            _publishedValueFallback = publishedValueFallback;
            _logger = logger;
        }

        public string EditorAlias => "Umbraco.NestedContent";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
            var result = new List<SearchParserResult>();

            // A sequence of elements is parsed item by item and a single element is parsed alone;
            // any other value, including null, yields an empty list.
            if (value is IEnumerable<IPublishedElement> publishedElements)
            {
                var list = publishedElements.ToList();

                if (list.Any())
                {
                    foreach (var item in list)
                    {

                        result.AddRange(ParseItem(item));
                    }
                }
            }
            else if (value is IPublishedElement element)
            {
                result.AddRange(ParseItem(element));
            }

            return result;
        }


        private List<SearchParserResult> ParseItem(IPublishedElement content)
        {
            var result = new List<SearchParserResult>();

            if (content == null)
            {
                return result;
            }

            // if there are no properties, return no keywords
            if (content.Properties.Any())
            {
                foreach (var property in content.Properties)
                {

                    // The alias match uses string.Equals, so it is case-sensitive, and the
                    // earliest registered parser for an alias wins.
                    var parser = _searchParserCollection.FirstOrDefault(x => x.EditorAlias.Equals(property.PropertyType.EditorAlias));
                    if (parser != null)
                    {
                        object propertyValue = null;
                        // A conversion failure is contained to this property: it is logged with
                        // the property and content type aliases, and the loop moves on to the next
                        // property, so the element's other keywords are kept.
                        try
                        {
                            propertyValue = property.Value(_publishedValueFallback);
                        }
                        catch (Exception e)
                        {
                            propertyValue = property.GetSourceValue();
                            _logger.LogWarning(e, "Could not parse property {PropertyAlias} : {ContentTypeAlias}", property.Alias, content.ContentType.Alias);
                            continue;
                        }
                        
                        if (propertyValue != null)
                        {
                            result.AddRange(parser.Parse(propertyValue));
                        }
                    }
                    else
                    {
                        _logger.LogWarning("No parser implemented for editor: " + property.PropertyType.EditorAlias);

                    }
                }

            }

            return result;
        }
    }


}
