namespace Talberix.KSeF
{
    public static class ValidationOptions
    {
        /// <summary>
        /// Shared process-wide; changing it affects every caller at once.
        /// </summary>
        public static bool COMDoNotThrowErrors { get; set; } = false;
        /// <summary>
        /// Osobno dla każdego wątku: walidacja w jednym wątku nie wstrzymuje tworzenia obiektów w innych
        /// </summary>
        public static bool SuspendLazyObjectInitialization { get { return suspendLazyObjectInitialization; } set { suspendLazyObjectInitialization = value; } }
        [System.ThreadStatic]
        private static bool suspendLazyObjectInitialization;
    }
}
