/*
 * Bundles an assembly version, a chart version string and changelog entries grouped under string
 * keys.
 */
using System.Collections.Generic;
using Alea.Shared.Helper;

namespace Alea.Shared.Model;

public class VersionInfo
{
    public AssemblyVersion Version { get; set; } = new();

    public string ChartVersion { get; set; }

    public Dictionary<string, List<string>> ChangelogEntries { get; set; } = new();
}
