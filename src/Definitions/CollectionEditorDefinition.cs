/*
 * Serializable shapes for a collection editor. The editor holds labels and an ordered list of
 * related sections, each section describes how its items are loaded, listed, selected, added,
 * deleted and expanded, and the expansion describes a nested item list. Property-name settings
 * default to "items", "id" and "name", and list properties default to empty arrays, so an
 * unconfigured object serializes with these values rather than nulls.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class CollectionEditorDefinition : IDefinition
    {
        public string Title { get; set; } = string.Empty;

        public string? AllowedProperty { get; set; }

        public string OpenLabel { get; set; } = string.Empty;

        public string? SaveActionId { get; set; }

        public string SaveLabel { get; set; } = "Сохранить";

        public string CancelLabel { get; set; } = "Отмена";

        /// <summary>
        /// Empty by default; CollectionEditorBuilder.Build replaces it with the sections that were
        /// added.
        /// </summary>
        public IReadOnlyList<CollectionRelatedSectionDefinition> Sections { get; set; } =
            System.Array.Empty<CollectionRelatedSectionDefinition>();
    }

    public sealed class CollectionRelatedSectionDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string LoadActionId { get; set; } = string.Empty;

        public string ParentIdParameter { get; set; } = "id";

        public string ItemsProperty { get; set; } = "items";

        public string ItemIdProperty { get; set; } = "id";

        public string ItemTitleProperty { get; set; } = "name";

        public string? ItemDescriptionProperty { get; set; }

        public string? ItemAsideProperty { get; set; }

        public string EmptyText { get; set; } = "Нет записей";

        public string? CountProperty { get; set; }

        public string? AddActionId { get; set; }

        public string? AddAllowedProperty { get; set; }

        public string? DeleteActionId { get; set; }

        /// <summary>
        /// Keeps "itemId" unless WithDeleteAction overwrites it.
        /// </summary>
        public string ItemIdParameter { get; set; } = "itemId";

        public string? DeleteAllowedProperty { get; set; }

        public string? SelectionParameter { get; set; }

        public string? SelectedProperty { get; set; }

        /// <summary>
        /// Both serializer attributes drop this property when it is null, so a section without tabs
        /// has no BooleanTabs key; the other nullable properties here carry no such attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public CollectionBooleanTabsDefinition? BooleanTabs { get; set; }

        public IReadOnlyList<CollectionFieldDefinition> Fields { get; set; } =
            System.Array.Empty<CollectionFieldDefinition>();

        /// <summary>
        /// Null unless WithExpansion was called on the section builder.
        /// </summary>
        public CollectionRowExpansionDefinition? Expansion { get; set; }
    }

    public sealed class CollectionRowExpansionDefinition : IDefinition
    {
        public string LoadActionId { get; set; } = string.Empty;

        public string ParentIdParameter { get; set; } = "id";

        /// <summary>
        /// The expansion builder sets this from its constructor argument; it keeps "itemId" only
        /// when built another way.
        /// </summary>
        public string ItemIdParameter { get; set; } = "itemId";

        public string ItemsProperty { get; set; } = "items";

        public string ItemTitleProperty { get; set; } = "name";

        public string? ItemDescriptionProperty { get; set; }

        public string? ItemAsideProperty { get; set; }

        public string EmptyText { get; set; } = "Нет записей";

        public IReadOnlyList<CollectionFieldDefinition> Fields { get; set; } =
            System.Array.Empty<CollectionFieldDefinition>();
    }
}
