/*
 * Checks each parser on its own, created directly without the composed site, by feeding it one
 * value and comparing the keywords of its single result.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Moq;
using Umbraco.Cms.Core.Models;
using Umbraco.Cms.Core.Models.PublishedContent;
using DormeTix.Search.Models;
using DormeTix.Search.SearchParsers;
using Xunit;

namespace DormeTix.Search.Tests
{
    public class ParserTests
    {
        /// <summary>
        /// Fails unless Parse gives exactly one result tagged with the parser's own alias, so every
        /// case below also checks that shape.
        /// </summary>
        private static string Keywords(ISearchParser parser, object value)
        {
            var result = Assert.Single(parser.Parse(value));
            Assert.Equal(parser.EditorAlias, result.EditorAlias);
            return result.Keywords;
        }

        [Fact]
        public void PlainTextEditorsUseTheValueAsKeywords()
        {
            Assert.Equal("Main hall", Keywords(new UmbracoTextBoxSearchParser(), "Main hall"));
            Assert.Equal("Doors at 7", Keywords(new UmbracoTextAreaSearchParser(), "Doors at 7"));
            Assert.Equal("box@example.org", Keywords(new UmbracoEmailAddressSearchParser(), "box@example.org"));
        }

        [Fact]
        public void RichTextEditorsStripTagsAndEscapes()
        {
            foreach (var parser in new ISearchParser[] { new UmbracoRichTextParser(), new UmbracoTinyMceParser() })
            {
                // The verbatim string holds a literal backslash and n, not a newline; the expected
                // text drops it along with the tags and attributes and leaves single spaces.
                Assert.Equal("Doors open late", Keywords(parser, @"<p class=""x"">Doors <b>open</b>\n late</p>"));
                // A null value is expected to give empty keywords, not a null or a missing result.
                Assert.Equal(string.Empty, Keywords(parser, null));
            }
        }

        [Fact]
        public void MultipleTextstringJoinsTheStrings()
        {
            Assert.Equal("red blue", Keywords(new UmbracoMultipleTextStringParser(), new[] { "red", "blue" }));
        }

        [Fact]
        public void MultiUrlPickerUsesTheLinkNames()
        {
            var parser = new UmbracoMultiUrlPickerParser();
            var links = new List<Link> { new Link { Name = "Tickets", Url = "/t" }, new Link { Name = "Venue", Url = "/v" } };

            Assert.Equal("Tickets Venue", Keywords(parser, links));
            // A single link, not wrapped in a list, is accepted too.
            Assert.Equal("Tickets", Keywords(parser, links[0]));
        }

        [Fact]
        public void MediaPicker3UsesTheMediaNameOnly()
        {
            var parser = new UmbracoMediaPicker3SearchParser(NullLogger<UmbracoMediaPicker3SearchParser>.Instance);
            // Mock.Of sets up Name on mocked content, which the parser is expected to read.
            var image = Mock.Of<IPublishedContent>(x => x.Name == "Stage photo");
            var media = new MediaWithCrops(image, new NoopPublishedValueFallback(), null);

            Assert.Equal("Stage photo", Keywords(parser, media));
            // Wrapping the same media in a list gives empty keywords, as does passing its name as
            // a plain string, so only a lone MediaWithCrops yields its name.
            Assert.Equal(string.Empty, Keywords(parser, new List<MediaWithCrops> { media }));
            Assert.Equal(string.Empty, Keywords(parser, "Stage photo"));
        }

        [Fact]
        public void EditorsThatAreNotIndexedGiveEmptyKeywords()
        {
            var parsers = new ISearchParser[]
            {
                new UmbracoDateTimeParser(), new UmbracoDecimalParser(), new UmbracoDropDownFlexibleParser(),
                new UmbracoImageCropperParser(), new UmbracoIntegerParser(), new UmbracoLabelParser(),
                new UmbracoListViewParser(), new UmbracoMarkdownEditorParser(), new UmbracoMemberGroupPickerParser(),
                new UmbracoMemberPickerParser(), new UmbracoRadioButtonListParser(), new UmbracoSliderParser(),
                new UmbracoTrueFalseParser(),
            };

            foreach (var parser in parsers)
            {
                // Each of these is expected to return one result with empty keywords whatever the
                // value, rather than no result.
                Assert.Equal(string.Empty, Keywords(parser, "some value"));
            }
        }
    }
}
