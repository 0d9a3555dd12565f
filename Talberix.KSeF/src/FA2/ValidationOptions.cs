namespace Talberix.KSeF.FA2 {
    /// <summary>
    /// Process-wide switches read by validation and lazy getters; changing them affects every
    /// invoice object in the application at once.
    /// </summary>
    public static class ValidationOptions
    {
        /// <summary>
        /// Gdy ustawiona na true, błędy nie będą sygnalizowane przez wyrzucenie wyjątku.
        /// Informacje o błędach zapisywane są do referencji errorLogger przekazanej jako parametr
        /// </summary>
        public static bool COMDoNotThrowErrors { get; set; } = false;

        /// <summary>
        /// Gdy true, obiekt i jego potomkowie nie zostaną automatycznie stworzeni w momencie pierwszego dostępu (osobno dla każdego wątku)
        /// </summary>
        public static bool SuspendLazyObjectInitialization { get { return suspendLazyObjectInitialization; } set { suspendLazyObjectInitialization = value; } }
        [System.ThreadStatic]
        private static bool suspendLazyObjectInitialization;

    }
}
