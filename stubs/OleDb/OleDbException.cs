// Stand-in for the Jet/ACE OLE DB provider (System.Data.OleDb), which does not exist on Mono/Linux.
// OleDbException: what the stand-in throws where Jet would (a missing file, a SQL error, a missing parameter).
using System;
using System.Runtime.InteropServices;

namespace System.Data.OleDb
{
    public sealed class OleDbException : ExternalException
    {
        public OleDbException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
