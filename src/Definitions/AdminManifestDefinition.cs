using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    /// <summary>
    /// The whole manifest: the schema version and every service that ManifestBuilder built.
    /// </summary>
    public sealed class AdminManifestDefinition : IDefinition
    {
        public string SchemaVersion { get; set; } = string.Empty;

        public IReadOnlyList<ServiceDefinition> Services { get; set; } = System.Array.Empty<ServiceDefinition>();
    }
}
