/*
 * Assembles one service from a description, permission hints, navigation items and screens of
 * either kind, all kept in call order. Screen builders are configured when added but stored as
 * Build delegates. So every screen definition is produced only when ServiceBuilder.Build runs,
 * with both screen kinds in the order they were added.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Builders;

public sealed class ServiceBuilder
{
    private readonly List<string> _permissionHints;
    private readonly List<NavigationItemBuilder> _navigationItems;
    /// <summary>
    /// Each entry is the bound Build method of a screen builder, which lets action-panel and
    /// collection screens share one ordered list.
    /// </summary>
    private readonly List<Func<ScreenDefinition>> _screens;

    public ServiceBuilder(string id, string title)
    {
        _permissionHints = [];
        _navigationItems = [];
        _screens = [];
        Id = id;
        Title = title;
    }

    private string Id { get; }
    private string Title { get; }
    private string? Description { get; set; }

    public ServiceBuilder WithDescription(string description)
    {
        Description = description;
        return this;
    }

    public ServiceBuilder AddPermissionHint(string permissionHint)
    {
        _permissionHints.Add(permissionHint);
        return this;
    }

    public ServiceBuilder AddNavigationItem(string id, string title, string screenId, string path, Action<NavigationItemBuilder>? configure = null)
    {
        var builder = new NavigationItemBuilder(id, title, screenId, path);
        configure?.Invoke(builder);
        _navigationItems.Add(builder);
        return this;
    }

    public ServiceBuilder AddActionPanelScreen(string id, string title, string route, Action<ActionPanelScreenBuilder>? configure = null)
    {
        var builder = new ActionPanelScreenBuilder(id, title, route);
        configure?.Invoke(builder);
        _screens.Add(builder.Build);
        return this;
    }

    /// <summary>
    /// Unlike the action-panel overload, configure is required here and is invoked without a null
    /// check.
    /// </summary>
    public ServiceBuilder AddCollectionScreen(string id, string title, string route, Action<CollectionScreenBuilder> configure)
    {
        var builder = new CollectionScreenBuilder(id, title, route);
        configure(builder);
        _screens.Add(builder.Build);
        return this;
    }

    internal ServiceDefinition Build()
    {
        return new ServiceDefinition
        {
            Id = Id,
            Title = Title,
            Description = Description,
            PermissionHints = [.. _permissionHints],
            Navigation = _navigationItems.Select(x => x.Build()).ToArray(),
            Screens = _screens.Select(x => x()).ToArray()
        };
    }
}
