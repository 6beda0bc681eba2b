namespace Config
{
    /// <summary>The running licence's options, until Launcher.Startup (which holds the licence) is in the build.</summary>
    internal static class Runtime
    {
        public static RuntimeOptions Options = new RuntimeOptions();
    }

    internal class RuntimeOptions
    {
        /// <summary>False until a licence hides the program's note under printed pages.</summary>
        public bool HideFooterNote;
    }
}
