namespace Alea.Shared.Helper
{
    /// <summary>
    /// Name of the assembly and it's major, minor and build version coded into the assembly
    /// </summary>
    public class AssemblyVersion
    {
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to version 0.0, so Version is never null unless assigned null.
        /// </summary>
        public Version Version { get; set; } = new();
        public string GitHash { get; set; } = string.Empty;
    }
}
