namespace DormeTix.Search.Models
{
    /// <summary>
    /// The keywords that one parser gives for one value.
    /// </summary>
    public class SearchParserResult
    {
        public string EditorAlias { get; set; }

        public string Keywords { get; set; }
    }
}
