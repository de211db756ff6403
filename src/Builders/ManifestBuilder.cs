/*
 * Top-level entry point: services are added with their configuration callbacks and built, in call
 * order, into an AdminManifestDefinition stamped with schema version V1. Validation is only
 * available through the overload that takes an IManifestValidator.
 */
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Validation;

namespace Solo.Admin.SDK.Builders;

/// <summary>
/// Фасад построения типизированного манифеста.
/// </summary>
public sealed class ManifestBuilder
{
    private readonly List<ServiceBuilder> _services = [];

    public ManifestBuilder AddService(string id, string title, Action<ServiceBuilder>? configure = null)
    {
        var builder = new ServiceBuilder(id, title);
        configure?.Invoke(builder);
        _services.Add(builder);
        return this;
    }

    /// <summary>
    /// Создаёт типизированный манифест без обязательной валидации.
    /// </summary>
    public AdminManifestDefinition Build(bool validate = true)
    {
        var manifest = new AdminManifestDefinition
        {
            SchemaVersion = ManifestSchemaVersions.V1,
            Services = _services.Select(x => x.Build()).ToArray()
        };

        // A plain Build() uses the default true and lands here, throwing after all services have
        // already been built; only Build(false) returns the unvalidated manifest.
        if (validate)
        {
            // Защита от случайно выбранной перегрузки без валидатора.
            throw new InvalidOperationException("ManifestBuilder.Build(validate: true) requires an IManifestValidator. Use Build(IManifestValidator) instead.");
        }

        return manifest;
    }

    /// <summary>
    /// Создаёт типизированный манифест и запускает переданный валидатор.
    /// </summary>
    public AdminManifestDefinition Build(IManifestValidator manifestValidator)
    {
        if (manifestValidator == null)
        {
            throw new ArgumentNullException(nameof(manifestValidator));
        }

        // Builds without reaching the throwing branch, then lets the validator throw on an invalid
        // manifest; otherwise the same instance is returned.
        var manifest = Build(validate: false);
        manifestValidator.ValidateAndThrow(manifest);
        return manifest;
    }
}
