/*
 * Declares validation of a whole manifest that reports failure by throwing.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Validation;

public interface IManifestValidator
{
    void ValidateAndThrow(AdminManifestDefinition adminManifest);
}
