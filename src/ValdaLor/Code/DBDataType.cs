namespace ValdaLor.Code
{
    /// <summary>How DatabaseHelper writes the value of a DBQueryField.</summary>
    public enum DBDataType
    {
        Ignore,
        String,
        StringTrim,
        Integer,
        Double,
        Date,
        Boolean,
        DateTime,
        Now,
    }
}
