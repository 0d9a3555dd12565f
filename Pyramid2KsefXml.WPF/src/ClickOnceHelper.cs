using System;

namespace Pyramid2KsefXml.WPF
{
    /// <summary>
    /// Informacje o instalacji ClickOnce
    /// </summary>
    public static class ClickOnceHelper
    {
        public static class ApplicationDeployment
        {
            /// <summary>
            /// Program uruchomiony z instalacji ClickOnce: launcher ClickOnce (.NET) ustawia zmienną środowiskową ClickOnce_IsNetworkDeployed
            /// </summary>
            public static bool IsNetworkDeployed =>
                bool.TryParse(Environment.GetEnvironmentVariable("ClickOnce_IsNetworkDeployed"), out var deployed) && deployed;
        }
    }
}
