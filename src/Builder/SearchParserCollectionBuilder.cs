using Umbraco.Cms.Core.Composing;
using DormeTix.Search.Models;

namespace DormeTix.Search.Builder
{
    /// <summary>
    /// Builds the <see cref="SearchParserCollection"/> from the parser types that are added to it.
    /// </summary>
    public class SearchParserCollectionBuilder : LazyCollectionBuilderBase<SearchParserCollectionBuilder, SearchParserCollection, ISearchParser>
    {
        protected override SearchParserCollectionBuilder This => this;
    }
}
