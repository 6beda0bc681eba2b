namespace ValdaLor.Classes
{
    /// <summary>What User.Delete did.</summary>
    public enum UserDeleteState
    {
        OK,
        IDError,
    }
}
