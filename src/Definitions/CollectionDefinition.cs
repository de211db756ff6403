/*
 * Holds the data of a collection screen as plain settable properties, which the collection screen
 * builder fills through calls such as WithActions, WithItems, WithLabels and AddListField.
 * Reference properties start as empty strings, empty arrays or null, so the only null properties
 * are ListFields and the optional parts.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    /// <summary>
    /// Payload of a "Collection" screen: the actions that search, get, create and delete rows, the
    /// row properties to read, and what the list and detail views show.
    /// </summary>
    public sealed class CollectionDefinition : IDefinition
    {
        /// <summary>
        /// WithActions sets the four action ids in the order search, get, create, delete.
        /// </summary>
        public string SearchActionId { get; set; } = string.Empty;

        public string GetActionId { get; set; } = string.Empty;

        public string CreateActionId { get; set; } = string.Empty;

        public string DeleteActionId { get; set; } = string.Empty;

        public CollectionToggleDefinition? Toggle { get; set; }

        public CollectionBooleanTabsDefinition? BooleanTabs { get; set; }

        /// <summary>
        /// WithItems fills ItemsProperty, ItemIdProperty, ItemTitleProperty, ItemIdParameter and
        /// SearchParameter from its arguments, in that order.
        /// </summary>
        public string ItemsProperty { get; set; } = string.Empty;

        public string ItemIdProperty { get; set; } = string.Empty;

        public string ItemTitleProperty { get; set; } = string.Empty;

        public string ItemIdParameter { get; set; } = string.Empty;

        public string SearchParameter { get; set; } = string.Empty;

        public string? CreatedItemIdProperty { get; set; }

        public string? OneTimeSecretProperty { get; set; }

        public string? OneTimeSecretLabel { get; set; }

        public string? OneTimeSecretWarning { get; set; }

        public string? CreateLabel { get; set; }

        public string? DeleteLabel { get; set; }

        public string? DeleteConfirmationLabel { get; set; }

        public string? EmptyText { get; set; }

        public string? DeleteAllowedProperty { get; set; }

        public string? DeleteConfirmationProperty { get; set; }

        public string? DetailTitle { get; set; }

        public CollectionServerDataDefinition? ServerData { get; set; }

        public CollectionRealtimeDefinition? Realtime { get; set; }

        /// <summary>
        /// Null when the screen has no list field.
        /// </summary>
        public IReadOnlyList<CollectionFieldDefinition>? ListFields { get; set; }

        /// <summary>
        /// Unlike ListFields, these start as empty arrays, so a screen without detail fields or
        /// preview sections gets empty lists rather than null.
        /// </summary>
        public IReadOnlyList<CollectionFieldDefinition> DetailFields { get; set; } =
            System.Array.Empty<CollectionFieldDefinition>();

        public IReadOnlyList<CollectionRelatedSectionDefinition> PreviewSections { get; set; } =
            System.Array.Empty<CollectionRelatedSectionDefinition>();

        /// <summary>
        /// Holds ids only: the actions themselves go into the screen's ActionPanel through
        /// AddAction, and one id may appear in both lists.
        /// </summary>
        public IReadOnlyList<string> ListActionIds { get; set; } = System.Array.Empty<string>();

        public IReadOnlyList<string> DetailActionIds { get; set; } = System.Array.Empty<string>();

        public EntityEditorDefinition? EntityEditor { get; set; }

        public CollectionEditorDefinition? Editor { get; set; }
    }

    /// <summary>
    /// One row property shown in a list, a detail view or a related section.
    /// </summary>
    public sealed class CollectionFieldDefinition : IDefinition
    {
        public string Property { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Empty here, but the tests expect the collection builder to store a dash when no empty
        /// value is given.
        /// </summary>
        public string EmptyValue { get; set; } = string.Empty;

        public string? Kind { get; set; }

        public bool HiddenIfEmpty { get; set; }

        /// <summary>
        /// Null unless set; the builder throws ArgumentOutOfRangeException for a weight of zero or
        /// less, on detail fields too.
        /// </summary>
        public int? ListWidthWeight { get; set; }

        public bool AlignListToRight { get; set; }
    }

    /// <summary>
    /// Splits rows into two tabs by a boolean row property.
    /// </summary>
    public sealed class CollectionBooleanTabsDefinition : IDefinition
    {
        public string Property { get; set; } = string.Empty;

        public string TrueTitle { get; set; } = string.Empty;

        public string FalseTitle { get; set; } = string.Empty;

        /// <summary>
        /// When WithBooleanTabs gets no empty texts, the builder fills both with the same fixed
        /// default text.
        /// </summary>
        public string TrueEmptyText { get; set; } = string.Empty;

        public string FalseEmptyText { get; set; } = string.Empty;

        public string? DefaultValueProperty { get; set; }
    }
}
