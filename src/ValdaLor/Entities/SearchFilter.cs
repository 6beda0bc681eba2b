namespace ValdaLor.Entities
{
    /// <summary>The two sort columns a list is ordered by.</summary>
    public class SearchFilter
    {
        public string Sort1;
        public string Sort2;
        public bool SortAsc1;
        public bool SortAsc2;
    }
}
