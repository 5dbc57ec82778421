using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.DependencyInjection;
using DormeTix.Search.Models;

namespace DormeTix.Search.Builder
{
    /// <summary>
    /// Run by Umbraco at start-up: fills the <see cref="SearchParserCollection"/> with every
    /// <see cref="ISearchParser"/> that the type loader finds.
    /// </summary>
    public class SearchParserComposer : IComposer
    {
        public void Compose(IUmbracoBuilder builder)
        {
            builder.WithCollectionBuilder<SearchParserCollectionBuilder>()
                .Add(() => builder.TypeLoader.GetTypes<ISearchParser>());
        }
    }
}
