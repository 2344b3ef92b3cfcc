using System.IO;
using System.Linq;
using System.Reflection;

namespace JalvaVan.Helpers
{
    public static class ResourceReader
    {
        /// <summary>
        /// The embedded resource of this assembly whose name ends with the given file name, or
        /// null when there is none.
        /// </summary>
        public static Stream ResourceStream(string resourceName)
        {
            var assembly = typeof(ResourceReader).GetTypeInfo().Assembly;
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + resourceName));
            return name == null ? null : assembly.GetManifestResourceStream(name);
        }
    }
}
