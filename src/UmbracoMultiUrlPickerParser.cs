/*
 * Indexes Umbraco.MultiUrlPicker values by the names of their links, returning one result whose
 * Keywords are built by GetLinkString; a null value gives empty Keywords.
 */
using System.Collections;
using DormeTix.Search.Models;
using Umbraco.Cms.Core.Models;

namespace DormeTix.Search.SearchParsers
{
    public class UmbracoMultiUrlPickerParser : ISearchParser
    {
        public string EditorAlias => "Umbraco.MultiUrlPicker";

        public List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null)
        {
             
            var searchContent = string.Empty;

            if (value != null)
            {
                // The dynamic cast picks the GetLinkString overload from the value's runtime type.
                // A sequence of Link joins the names with spaces, so "Home" and "Contact" become
                // "Home Contact", while a single Link gives its own name.
                searchContent = GetLinkString((dynamic)value);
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

        string GetLinkString(IEnumerable<Link> links)
        {
            var linkList = links.ToList();
            if (!linkList.Any())
            {
                return string.Empty;
            }
            return string.Join(' ', linkList.Select(x => x.Name));
        }
        string GetLinkString(Link link)
        {
            return link.Name;
        }
    }
}
