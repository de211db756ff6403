/*
 * Root of the definition tree: a service carries its navigation items and its screens, and each
 * screen holds its own action panel or collection. All three lists default to empty arrays rather
 * than null.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class ServiceDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string? Description { get; set; }

        public IReadOnlyList<string> PermissionHints { get; set; } = System.Array.Empty<string>();

        public IReadOnlyList<NavigationItemDefinition> Navigation { get; set; } =
            System.Array.Empty<NavigationItemDefinition>();

        public IReadOnlyList<ScreenDefinition> Screens { get; set; } = System.Array.Empty<ScreenDefinition>();
    }
}
