/*
 * Finds a named resource in the running application's resources and returns null when it is
 * missing or of another type.
 */
namespace Pyramid2KsefXml.WPF
{
    using System.Windows;

    public static class ResourceHelper
    {
        public static T? Get<T>(string resourceName) where T : class
        {
            return Application.Current.TryFindResource(resourceName) as T;
        }
    }
}
