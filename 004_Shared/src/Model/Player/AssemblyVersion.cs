/*
 * Name, version and GitHash of one assembly, as listed in EventBase.Assemblies.
 */
namespace Alea.Shared.Model.Player
{
    public class AssemblyVersion
    {
        public string Name { get; set; } = string.Empty;
        public Version Version { get; set; } = new();
        public string GitHash { get; set; } = string.Empty;
    }
}
