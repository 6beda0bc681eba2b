namespace ValdaLor.Code
{
    /// <summary>A row of a lookup list: its id and name.</summary>
    public class DBField
    {
        public int SubID;
        public string SubName;
    }
}
