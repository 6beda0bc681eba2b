namespace ValdaLor.EasyLock
{
    /// <summary>Why the activation form opens: a first activation, or an extension of an expired licence.</summary>
    public enum ActivationType
    {
        Activation,
        Extension,
    }
}
