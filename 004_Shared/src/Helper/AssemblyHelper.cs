using System.Reflection;

namespace Alea.Shared.Helper
{
    public static class AssemblyHelper
    {
        /// <summary>
        /// Gets the text content from an embedded ressource using the template name
        /// </summary>
        /// <param name="assembly">Assembly where the ressources are</param>
        /// <param name="partName">Partial or full ressource name</param>
        /// <returns>Ressource content as string</returns>
        public static string ReadTextFromRessource(this Assembly assembly, string partName)
        {
            // find ressource
            string? resourceName = assembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(partName, StringComparison.Ordinal));
            // Matching is ordinal on the end of the name and takes the first hit, so "Mail.html"
            // also matches "X.Mail.html"; no match returns an empty string, not null.
            if (string.IsNullOrWhiteSpace(resourceName))
            {
                return "";
            }

            // open ressource stream
            using var stream = assembly.GetManifestResourceStream(resourceName);
            if (stream == null)
            {
                return "";
            }

            // read ressource stream into string
            using var reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }

        public static string? GetGitHash(this Assembly assembly)
        {
            var attribute = assembly.GetCustomAttributes().OfType<AssemblyInformationalVersionAttribute>().FirstOrDefault();

            if (attribute == null)
            {
                return null;
            }
            // The hash is everything after the first '+': "1.2.3+abc123" gives "abc123"; without a
            // '+' or without the attribute the result is null.
            int end = attribute.InformationalVersion.IndexOf('+', StringComparison.Ordinal);
            if (end == -1)
            {
                return null;
            }
            return attribute.InformationalVersion.Substring(end + 1);
        }

        /// <summary>
        /// Transforms assembly name and it's major, minor and build version to an 'AssemblyVersion' data transfer object
        /// </summary>
        /// <param name="assembly">Assembly to take name and version from</param>
        /// <returns>name, version and git hash of the assembly</returns>
        public static AssemblyVersion GetVersion(this Assembly assembly)
        {
            var version = new Version();
            var sourceVersion = assembly.GetName().Version;
            if (sourceVersion != null)
            {
                version = new Version(sourceVersion.Major, sourceVersion.Minor, sourceVersion.Build);
            }
            var name = assembly.GetName().Name ?? string.Empty;
            return new AssemblyVersion() { Name = name, Version = version, GitHash = (GetGitHash(assembly) ?? string.Empty) };
        }
    }
}
