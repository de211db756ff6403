/*
 * Holds one navigation entry's id, title, target screen id, path, optional description and
 * permission hints, and copies them into a NavigationItemDefinition on Build. The screen id is
 * stored as given, without being looked up.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Builders;

public sealed class NavigationItemBuilder
{
    private readonly List<string> _permissionHints;

    public NavigationItemBuilder(string id, string title, string screenId, string path)
    {
        _permissionHints = [];
        Id = id;
        Title = title;
        ScreenId = screenId;
        Path = path;
    }

    private string Id { get; }
    private string Title { get; }
    private string ScreenId { get; }
    private string Path { get; }
    private string? Description { get; set; }

    public NavigationItemBuilder WithDescription(string description)
    {
        Description = description;
        return this;
    }

    public NavigationItemBuilder AddPermissionHint(string permissionHint)
    {
        _permissionHints.Add(permissionHint);
        return this;
    }

    /// <summary>
    /// Permission hints are copied into a new array on each call, so later AddPermissionHint calls
    /// do not change definitions already built.
    /// </summary>
    internal NavigationItemDefinition Build()
    {
        return new NavigationItemDefinition
        {
            Id = Id,
            Title = Title,
            ScreenId = ScreenId,
            Path = Path,
            Description = Description,
            PermissionHints = [.. _permissionHints]
        };
    }
}
