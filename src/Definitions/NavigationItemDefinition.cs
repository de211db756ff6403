/*
 * One navigation entry with its title, screen id, path, optional description and permission hints.
 * The non-nullable strings default to empty and the hints to an empty array.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class NavigationItemDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string ScreenId { get; set; } = string.Empty;

        public string Path { get; set; } = string.Empty;

        public string? Description { get; set; }

        public IReadOnlyList<string> PermissionHints { get; set; } = System.Array.Empty<string>();
    }
}
