namespace DormeTix.Search.Helpers
{
    /// <summary>
    /// The ids of the content nodes already parsed, shared by the content picker and multi node
    /// tree picker parsers so that pages that pick each other are parsed once.
    /// </summary>
    public static class ParsedNodes
    {
        private static readonly HashSet<int> Nodes = new HashSet<int>();

        /// <summary>
        /// The live set of parsed ids; clear it before parsing the next page.
        /// </summary>
        public static HashSet<int> GetNodes()
        {
            return Nodes;
        }

        public static void AddNode(int id)
        {
            Nodes.Add(id);
        }
    }
}
