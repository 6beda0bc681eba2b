namespace Text
{
    /// <summary>The same string table as StringResources.StringDecoder, as Startup reaches it.</summary>
    internal static class StringLookup
    {
        public static string Get(int key)
        {
            return StringResources.StringDecoder.Get2(key);
        }
    }
}
