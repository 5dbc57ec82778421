using Umbraco.Cms.Core.Composing;
using DormeTix.Search.Models;

namespace DormeTix.Search.Builder
{
    /// <summary>
    /// Every search parser registered with Umbraco, searched by editor alias.
    /// </summary>
    public class SearchParserCollection : BuilderCollectionBase<ISearchParser>
    {
        public SearchParserCollection(Func<IEnumerable<ISearchParser>> items)
            : base(items)
        {
        }
    }
}
