// Stand-in for the Jet/ACE OLE DB provider (System.Data.OleDb), which does not exist on Mono/Linux.
// OleDbParameter: a name and a value; OleDbCommand binds it by position, as Jet does.
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
        }
    }
}
