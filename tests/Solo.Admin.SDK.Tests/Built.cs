/*
 * Helpers that wrap a builder delegate in the smallest manifest that contains it and dig the
 * wanted definition back out, asserting along the way that exactly one service, screen or action
 * was built.
 */
using Solo.Admin.SDK.Builders;
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Tests;

/// <summary>
/// Builds one service through ManifestBuilder, as a caller does, and returns its only screen.
/// </summary>
internal static class Built
{
    public static AdminManifestDefinition Manifest(Action<ServiceBuilder> configure) =>
        new ManifestBuilder().AddService("users", "Users", configure).Build(validate: false);

    /// <summary>
    /// Assert.Single fails the test unless the service list and the screen list each hold exactly
    /// one item.
    /// </summary>
    public static ScreenDefinition Screen(Action<ServiceBuilder> configure) =>
        Assert.Single(Assert.Single(Manifest(configure).Services).Screens);

    public static CollectionDefinition Collection(Action<CollectionScreenBuilder> configure) =>
        Screen(service => service.AddCollectionScreen("list", "List", "/list", configure)).Collection!;

    public static ActionDefinition Action(Action<ActionBuilder> configure) =>
        Assert.Single(Screen(service => service.AddActionPanelScreen("tools", "Tools", "/tools", panel =>
            panel.AddAction("run", "Run", configure))).ActionPanel!.Actions);
}
