using System;

namespace ValdaLor.Classes
{
    /// <summary>What a user may do on a form.</summary>
    [Flags]
    public enum AccessRules
    {
        View = 1,
        Add = 2,
        Edit = 4,
        Delete = 8,
    }
}
