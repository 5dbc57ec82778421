namespace DormeTix.Search.Models
{
    /// <summary>
    /// Turns the value of one Umbraco property editor, found by its editor alias, into keywords.
    /// </summary>
    public interface ISearchParser
    {
        string EditorAlias { get; }

        List<SearchParserResult> Parse(object value, Dictionary<string, object> options = null);
    }
}
