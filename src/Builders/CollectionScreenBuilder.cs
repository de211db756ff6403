/*
 * Collects the configuration of one collection screen through chained calls and turns it into a
 * ScreenDefinition of kind Collection. Single-value settings are written straight onto one
 * CollectionDefinition kept for the builder's lifetime, so a repeated call replaces the earlier
 * value. List-like settings pile up in private lists in call order and become arrays only when
 * Build runs. Nested parts such as server data, realtime, editors, preview sections and fields are
 * each set up through a callback on a fresh sub-builder and built at once, while actions stay as
 * builders until Build.
 */
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;

namespace Solo.Admin.SDK.Builders;

public sealed class CollectionScreenBuilder
{
    /// <summary>
    /// Held as unbuilt ActionBuilder instances; each one is built only when Build assembles the
    /// action panel.
    /// </summary>
    private readonly List<ActionBuilder> _actions;
    private readonly List<CollectionFieldDefinition> _listFields;
    private readonly List<CollectionFieldDefinition> _detailFields;
    private readonly List<CollectionRelatedSectionDefinition> _previewSections;
    private readonly List<string> _permissionHints;
    /// <summary>
    /// Created once and handed out by reference from every Build, so building twice gives screens
    /// that share the same CollectionDefinition, and later setter calls change it for both.
    /// </summary>
    private readonly CollectionDefinition _collection;
    private string? _description;

    public CollectionScreenBuilder(string id, string title, string route)
    {
        Id = id;
        Title = title;
        Route = route;
        _actions = [];
        _listFields = [];
        _detailFields = [];
        _previewSections = [];
        _permissionHints = [];
        _collection = new CollectionDefinition();
    }

    private string Id { get; }
    private string Title { get; }
    private string Route { get; }

    public CollectionScreenBuilder WithDescription(string description)
    {
        _description = description;
        return this;
    }

    public CollectionScreenBuilder AddPermissionHint(string permissionHint)
    {
        _permissionHints.Add(permissionHint);
        return this;
    }

    /// <summary>
    /// Overwrites all four action ids together and stores them as given, without matching them
    /// against ids added through AddAction.
    /// </summary>
    public CollectionScreenBuilder WithActions(
        string searchActionId,
        string getActionId,
        string createActionId,
        string deleteActionId)
    {
        _collection.SearchActionId = searchActionId;
        _collection.GetActionId = getActionId;
        _collection.CreateActionId = createActionId;
        _collection.DeleteActionId = deleteActionId;
        return this;
    }

    public CollectionScreenBuilder WithToggle(string label, string property, string actionId)
    {
        _collection.Toggle = new CollectionToggleDefinition
        {
            Label = label,
            Property = property,
            ActionId = actionId
        };
        return this;
    }

    /// <summary>
    /// Replaces any earlier tab definition as a whole. When omitted, both empty texts fall back to
    /// the same default, and defaultValueProperty stays null unless it is passed.
    /// </summary>
    public CollectionScreenBuilder WithBooleanTabs(
        string property,
        string trueTitle,
        string falseTitle,
        string trueEmptyText = "Нет записей",
        string falseEmptyText = "Нет записей",
        string? defaultValueProperty = null)
    {
        _collection.BooleanTabs = new CollectionBooleanTabsDefinition
        {
            Property = property,
            TrueTitle = trueTitle,
            FalseTitle = falseTitle,
            TrueEmptyText = trueEmptyText,
            FalseEmptyText = falseEmptyText,
            DefaultValueProperty = defaultValueProperty
        };
        return this;
    }

    /// <summary>
    /// Sets all five item-mapping properties at once, so a later call resets itemIdParameter and
    /// searchParameter to "id" and "search" unless they are passed again.
    /// </summary>
    public CollectionScreenBuilder WithItems(string itemsProperty, string itemIdProperty, string itemTitleProperty, string itemIdParameter = "id", string searchParameter = "search")
    {
        _collection.ItemsProperty = itemsProperty;
        _collection.ItemIdProperty = itemIdProperty;
        _collection.ItemTitleProperty = itemTitleProperty;
        _collection.ItemIdParameter = itemIdParameter;
        _collection.SearchParameter = searchParameter;
        return this;
    }

    public CollectionScreenBuilder WithCreatedItem(string itemIdProperty)
    {
        _collection.CreatedItemIdProperty = itemIdProperty;
        return this;
    }

    public CollectionScreenBuilder WithOneTimeSecret(string property, string label, string warning)
    {
        _collection.OneTimeSecretProperty = property;
        _collection.OneTimeSecretLabel = label;
        _collection.OneTimeSecretWarning = warning;
        return this;
    }

    public CollectionScreenBuilder WithLabels(string createLabel, string deleteLabel, string deleteConfirmationLabel, string emptyText)
    {
        _collection.CreateLabel = createLabel;
        _collection.DeleteLabel = deleteLabel;
        _collection.DeleteConfirmationLabel = deleteConfirmationLabel;
        _collection.EmptyText = emptyText;
        return this;
    }

    public CollectionScreenBuilder WithDeleteAvailabilityProperty(string property)
    {
        _collection.DeleteAllowedProperty = property;
        return this;
    }

    public CollectionScreenBuilder WithDeleteConfirmationProperty(string property)
    {
        _collection.DeleteConfirmationProperty = property;
        return this;
    }

    /// <summary>
    /// The only setter here that checks its input: a null, empty or whitespace-only title throws
    /// ArgumentException before anything is stored, so the previous title survives a failed call.
    /// </summary>
    public CollectionScreenBuilder WithDetailTitle(string title)
    {
        if (string.IsNullOrWhiteSpace(title))
        {
            throw new ArgumentException("Detail title cannot be empty.", nameof(title));
        }

        _collection.DetailTitle = title;
        return this;
    }

    /// <summary>
    /// The sub-builder is seeded with suggestionsActionId, and its result is built as soon as
    /// configure returns, replacing any earlier server data.
    /// </summary>
    public CollectionScreenBuilder WithServerData(string suggestionsActionId, Action<CollectionServerDataBuilder> configure)
    {
        var serverData = new CollectionServerDataBuilder(suggestionsActionId);
        configure(serverData);
        _collection.ServerData = serverData.Build();
        return this;
    }

    public CollectionScreenBuilder WithRealtime(string channel, Action<CollectionRealtimeBuilder> configure)
    {
        var realtime = new CollectionRealtimeBuilder(channel);
        configure(realtime);
        _collection.Realtime = realtime.Build();
        return this;
    }

    /// <summary>
    /// Appends a field that is built at once with the given text for missing values ("—" by
    /// default); detail fields keep their call order.
    /// </summary>
    public CollectionScreenBuilder AddDetailField(string property, string label, string emptyValue = "—")
    {
        _detailFields.Add(new CollectionFieldBuilder(property, label, emptyValue).Build());
        return this;
    }

    /// <summary>
    /// Forwards to the four-argument overload with the same "—" empty value as the overload above.
    /// </summary>
    public CollectionScreenBuilder AddDetailField(string property, string label, Action<CollectionFieldBuilder> configure)
    {
        return AddDetailField(property, label, emptyValue: "—", configure);
    }

    public CollectionScreenBuilder AddDetailField(string property, string label, string emptyValue, Action<CollectionFieldBuilder> configure)
    {
        var builder = new CollectionFieldBuilder(property, label, emptyValue);
        configure(builder);
        _detailFields.Add(builder.Build());
        return this;
    }

    /// <summary>
    /// List fields start with an empty label and the "—" empty value; configure is optional, and
    /// the field is built right after it runs.
    /// </summary>
    public CollectionScreenBuilder AddListField(string property, Action<CollectionFieldBuilder>? configure = null)
    {
        var builder = new CollectionFieldBuilder(property, string.Empty, "—");
        configure?.Invoke(builder);
        _listFields.Add(builder.Build());
        return this;
    }

    /// <summary>
    /// Stores the params array itself rather than a copy. With no arguments the ids become an empty
    /// array, and a later call replaces them.
    /// </summary>
    public CollectionScreenBuilder WithListActions(params string[] actionIds)
    {
        _collection.ListActionIds = actionIds;
        return this;
    }

    public CollectionScreenBuilder WithDetailActions(params string[] actionIds)
    {
        _collection.DetailActionIds = actionIds;
        return this;
    }

    /// <summary>
    /// The inline form is built as soon as configure returns and stored with saveActionId in a new
    /// EntityEditorDefinition, replacing any previous one.
    /// </summary>
    public CollectionScreenBuilder WithEntityEditor(string title, string openLabel, string saveActionId, Action<InlineFormBuilder> configure)
    {
        var form = new InlineFormBuilder();
        configure(form);
        _collection.EntityEditor = new EntityEditorDefinition
        {
            Title = title,
            OpenLabel = openLabel,
            SaveActionId = saveActionId,
            Form = form.Build()
        };

        return this;
    }

    public CollectionScreenBuilder AddPreviewSection(string id, string title, Action<CollectionRelatedSectionBuilder> configure)
    {
        var section = new CollectionRelatedSectionBuilder(id, title);
        configure(section);
        _previewSections.Add(section.Build());
        return this;
    }

    /// <summary>
    /// Title and open label are written onto the sub-builder's definition before configure runs, so
    /// the callback sees them and can still override them.
    /// </summary>
    public CollectionScreenBuilder WithEditor(string title, string openLabel, Action<CollectionEditorBuilder> configure)
    {
        var editor = new CollectionEditorBuilder();
        editor.Definition.Title = title;
        editor.Definition.OpenLabel = openLabel;
        configure(editor);
        _collection.Editor = editor.Build();
        return this;
    }

    /// <summary>
    /// configure runs now, but the action is built later in Build, so each Build call produces
    /// fresh action definitions from the same builders.
    /// </summary>
    public CollectionScreenBuilder AddAction(string id, string title, Action<ActionBuilder> configure)
    {
        var builder = new ActionBuilder(id, title);
        configure(builder);
        _actions.Add(builder);
        return this;
    }

    /// <summary>
    /// Snapshots the lists, treating them differently when empty: no list fields gives a null
    /// ListFields, while empty detail fields and preview sections give empty arrays. For example,
    /// one AddDetailField and no AddListField give DetailFields of length 1 and ListFields null.
    /// </summary>
    internal ScreenDefinition Build()
    {
        _collection.ListFields = _listFields.Count == 0 ? null : [.. _listFields];
        _collection.DetailFields = [.. _detailFields];
        _collection.PreviewSections = [.. _previewSections];

        return new ScreenDefinition
        {
            Id = Id,
            Kind = ScreenKinds.Collection,
            Route = Route,
            Title = Title,
            Description = _description,
            PermissionHints = [.. _permissionHints],
            Collection = _collection,
            ActionPanel = new ActionPanelDefinition
            {
                Actions = _actions.Select(x => x.Build()).ToArray()
            }
        };
    }
}
