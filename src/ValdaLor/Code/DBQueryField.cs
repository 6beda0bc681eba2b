namespace ValdaLor.Code
{
    /// <summary>A column and its value for DatabaseHelper's INSERT and UPDATE builders.</summary>
    public class DBQueryField
    {
        public string Name;
        public object Value { get; set; }
        public DBDataType DataType;

        public DBQueryField(string name, object value, DBDataType dataType)
        {
            Name = name;
            Value = value;
            DataType = dataType;
        }
    }
}
