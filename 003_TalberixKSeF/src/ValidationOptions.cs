namespace Talberix.KSeF
{
    public static class ValidationOptions
    {
        /// <summary>
        /// Shared process-wide; changing it affects every caller at once.
        /// </summary>
        public static bool COMDoNotThrowErrors { get; set; } = false;
        public static bool SuspendLazyObjectInitialization { get; set; } = false;
    }
}
