/*
 * Drives the composed parser collection through the example site, with pages and properties built
 * as Moq mocks. Each test asks the collection for a parser by editor alias and compares the
 * keywords of its results in order.
 */
using Microsoft.Extensions.DependencyInjection;
using Moq;
using Umbraco.Cms.Core.Models.PublishedContent;
using DormeTix.Search.Builder;
using Xunit;

namespace DormeTix.Search.Tests
{
    /// <summary>
    /// Goes through the collection as the library's composer fills it in the example site. Each
    /// page has its own id, as the parsed node ids are shared.
    /// </summary>
    public class CollectionTests
    {
        /// <summary>
        /// Built once from this test assembly, so all tests share one provider and one composed
        /// collection.
        /// </summary>
        private static readonly ServiceProvider Site = ExampleSite.Start(typeof(CollectionTests).Assembly);

        private static string[] Keywords(string editorAlias, object value)
        {
            // First throws if no registered parser has this alias, so a missing registration fails
            // the test instead of yielding nothing.
            var parser = Site.GetRequiredService<SearchParserCollection>().First(x => x.EditorAlias == editorAlias);
            return parser.Parse(value).Select(x => x.Keywords).ToArray();
        }

        private static IPublishedProperty Property(string editorAlias, object value)
        {
            // DefaultValue.Mock makes members that are not set up return further mocks instead of
            // null.
            var property = new Mock<IPublishedProperty> { DefaultValue = DefaultValue.Mock };
            property.Setup(x => x.PropertyType.EditorAlias).Returns(editorAlias);
            var getValue = property.Setup(x => x.GetValue(It.IsAny<string>(), It.IsAny<string>()));
            // An exception given as the value is thrown from GetValue instead, so a test can model
            // a property whose value cannot be read.
            if (value is Exception e)
            {
                getValue.Throws(e);
            }
            else
            {
                getValue.Returns(value);
            }
            return property.Object;
        }

        /// <summary>
        /// Returns the mock rather than its object so that Element can add the properties later,
        /// after the pages they pick exist.
        /// </summary>
        private static Mock<IPublishedContent> Page(int id)
        {
            var page = new Mock<IPublishedContent>();
            page.Setup(x => x.Id).Returns(id);
            return page;
        }

        private static T Element<T>(Mock<T> element, params IPublishedProperty[] properties)
            where T : class, IPublishedElement
        {
            element.DefaultValue = DefaultValue.Mock;
            element.Setup(x => x.Properties).Returns(properties);
            return element.Object;
        }

        [Fact]
        public void ComposedCollectionFindsTheParserForAnAlias()
        {
            Assert.Equal(new[] { "Doors open" }, Keywords("Umbraco.RichText", "<p>Doors <b>open</b></p>"));
        }

        [Fact]
        public void ContentPickerParsesEachPageOnceAndKeepsKeywordsBeforeAFault()
        {
            var pageA = Page(101);
            var pageB = Element(Page(102),
                Property("Umbraco.TextBox", "beta"),
                Property("Umbraco.ContentPicker", pageA.Object));
            // Properties for pageA are set only now, once pageB exists, closing a loop where each
            // page picks the other.
            Element(pageA,
                Property("Umbraco.TextBox", "alpha"),
                Property("No.Such.Editor", "hidden"),
                Property("Umbraco.ContentPicker", pageB),
                Property("Umbraco.MultipleTextstring", 5),
                Property("Umbraco.TextBox", "after the fault"));

            // Expected: alpha from pageA, beta from pageB, no second pass over pageA, nothing for
            // the unknown editor, and nothing after the integer given to the multiple textstring
            // editor.
            Assert.Equal(new[] { "alpha", "beta" }, Keywords("Umbraco.ContentPicker", pageA.Object));
        }

        [Fact]
        public void MultiNodeTreePickerGivesThePagesKeywordsInPickOrder()
        {
            var pages = new List<IPublishedContent>
            {
                Element(Page(201), Property("Umbraco.TextBox", "first")),
                Element(Page(202), Property("Umbraco.TextArea", "second")),
            };

            Assert.Equal(new[] { "first", "second" }, Keywords("Umbraco.MultiNodeTreePicker", pages));
        }

        [Fact]
        public void NestedContentSkipsAPropertyWhoseValueThrows()
        {
            var elements = new List<IPublishedElement>
            {
                Element(new Mock<IPublishedElement>(),
                    Property("Umbraco.TextBox", "one"),
                    Property("Umbraco.TextBox", new InvalidOperationException("no converter")),
                    Property("Umbraco.TextBox", "two")),
                Element(new Mock<IPublishedElement>(), Property("Umbraco.TextBox", "three")),
            };

            // Unlike the content picker case, a throwing value drops only that property, and
            // parsing carries on to the rest of this element and the next one.
            Assert.Equal(new[] { "one", "two", "three" }, Keywords("Umbraco.NestedContent", elements));
        }
    }
}
