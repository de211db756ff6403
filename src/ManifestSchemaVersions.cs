/*
 * Schema version string that ManifestBuilder writes into every manifest.
 */
namespace Solo.Admin.SDK;

public static class ManifestSchemaVersions
{
    public const string V1 = "1.0";
}
