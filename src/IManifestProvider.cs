/*
 * Declares asynchronous retrieval of the admin manifest definition.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK;

public interface IManifestProvider
{
    ValueTask<AdminManifestDefinition> GetManifestAsync(CancellationToken cancellationToken = default);
}
