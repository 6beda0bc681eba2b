// Reproduces the compiler's string-switch hash (FNV-1a), which the decompiled switch statements call.
internal static class StringHasher
{
    public static uint ComputeStringHash(string s)
    {
        uint hash = 2166136261;
        if (s != null)
        {
            foreach (char c in s)
            {
                hash = unchecked((c ^ hash) * 16777619);
            }
        }
        return hash;
    }
}
