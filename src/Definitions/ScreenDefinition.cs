/*
 * Describes one screen with its route and permission hints, plus an optional action panel and an
 * optional collection, along with the options source that select fields use.
 * ActionPanelScreenBuilder sets Kind to the action-panel kind, fills only ActionPanel and leaves
 * Collection null.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class ScreenDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Kind { get; set; } = string.Empty;

        public string Route { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string? Description { get; set; }

        public IReadOnlyList<string> PermissionHints { get; set; } = System.Array.Empty<string>();

        public ActionPanelDefinition? ActionPanel { get; set; }

        public CollectionDefinition? Collection { get; set; }
    }

    /// <summary>
    /// Property-name settings default to "items", "id", "name" and "search", and the boolean flags
    /// start false.
    /// </summary>
    public sealed class SelectOptionsDefinition : IDefinition
    {
        public string ActionId { get; set; } = string.Empty;

        public string ItemsProperty { get; set; } = "items";

        public string ValueProperty { get; set; } = "id";

        public string LabelProperty { get; set; } = "name";

        public string SearchParameter { get; set; } = "search";

        public bool ServerSearch { get; set; }

        public string? DescriptionProperty { get; set; }

        public string? AvailableProperty { get; set; }

        public bool UseDropdown { get; set; }

        public bool AutoSelectSingleOption { get; set; }
    }
}
