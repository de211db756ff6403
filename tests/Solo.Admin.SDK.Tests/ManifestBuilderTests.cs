/*
 * Checks that ManifestBuilder turns fluently configured services and navigation items into a
 * manifest, and how Build handles validation. One test builds a full manifest with a recording
 * validator and compares every configured value. The other covers Build with no validator, a null
 * validator, a validator that throws, and validation switched off. RecordingValidator stores the
 * manifest it receives and can throw a given exception.
 */
using Solo.Admin.SDK.Builders;
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Validation;

namespace Solo.Admin.SDK.Tests;

public sealed class ManifestBuilderTests
{
    [Fact]
    public void Build_WithValidator_ReturnsValidatedServicesAndNavigation()
    {
        var validator = new RecordingValidator();

        var manifest = new ManifestBuilder()
            .AddService("billing", "Billing", service => service
                .WithDescription("Invoices and payments")
                .AddPermissionHint("billing.read")
                .AddNavigationItem("nav-invoices", "Invoices", "invoices", "/billing/invoices", item => item
                    .WithDescription("All invoices")
                    .AddPermissionHint("billing.invoices")))
            .AddService("audit", "Audit")
            .Build(validator);

        // Assert.Same shows the validator received the exact instance that Build returned, not an
        // equal copy.
        Assert.Same(manifest, validator.Validated);
        Assert.Equal("1.0", manifest.SchemaVersion);
        // Services keep the order in which they were added.
        Assert.Equal(["billing", "audit"], manifest.Services.Select(x => x.Id));
        var service = manifest.Services[0];
        Assert.Equal("Billing", service.Title);
        Assert.Equal("Invoices and payments", service.Description);
        Assert.Equal(["billing.read"], service.PermissionHints);
        var item = Assert.Single(service.Navigation);
        Assert.Equal(
            ("nav-invoices", "Invoices", "invoices", "/billing/invoices", "All invoices"),
            (item.Id, item.Title, item.ScreenId, item.Path, item.Description));
        Assert.Equal(["billing.invoices"], item.PermissionHints);
    }

    [Fact]
    public void Build_RequiresValidatorUnlessValidationIsSkipped()
    {
        var builder = new ManifestBuilder().AddService("billing", "Billing");

        // With no validator and validation not skipped, Build throws instead of returning an
        // unchecked manifest.
        Assert.Throws<InvalidOperationException>(() => builder.Build());
        Assert.Throws<ArgumentNullException>(() => builder.Build((IManifestValidator)null!));

        var failure = new InvalidOperationException("Navigation names a missing screen.");
        var thrown = Assert.Throws<InvalidOperationException>(() => builder.Build(new RecordingValidator(failure)));
        // The validator's exception reaches the caller as the same instance, not wrapped in
        // another exception.
        Assert.Same(failure, thrown);

        // With validate set to false, Build needs no validator and still sets the schema version.
        var manifest = builder.Build(validate: false);
        Assert.Equal("1.0", manifest.SchemaVersion);
        Assert.Equal("Billing", Assert.Single(manifest.Services).Title);
    }

    /// <summary>
    /// The caller's validator: records the manifest it was given and throws the failure, if any.
    /// </summary>
    private sealed class RecordingValidator(Exception? failure = null) : IManifestValidator
    {
        /// <summary>
        /// Stays null until ValidateAndThrow runs; it is set before any throw, so a failing
        /// validation still records its input.
        /// </summary>
        public AdminManifestDefinition? Validated { get; private set; }

        public void ValidateAndThrow(AdminManifestDefinition adminManifest)
        {
            Validated = adminManifest;
            if (failure is not null)
            {
                throw failure;
            }
        }
    }
}
