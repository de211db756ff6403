/*
 * Gathers the settings of one form field and copies them into a FieldDefinition when Build is
 * called. Id, kind and label are fixed at construction. Everything else starts at its default
 * (null, false or no length limit) and is set by chained calls, each one overwriting the previous
 * value. The three option methods all write the single Options slot, so the last of them wins.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Builders;

public sealed class FieldBuilder
{
    public FieldBuilder(string id, string kind, string label)
    {
        Id = id;
        Kind = kind;
        Label = label;
    }

    private string Id { get; }
    private string Kind { get; }
    private string Label { get; }
    private string? Description { get; set; }
    private bool Attention { get; set; }
    private string? Placeholder { get; set; }
    private string? DefaultValue { get; set; }
    private SelectOptionsDefinition? Options { get; set; }
    private string? ValueProperty { get; set; }
    private bool ReadOnly { get; set; }
    private string? ReadOnlyProperty { get; set; }
    private bool Multiline { get; set; }
    private int? MaxLength { get; set; }

    public FieldBuilder WithDescription(string description)
    {
        Description = description;
        return this;
    }

    public FieldBuilder WithAttention(bool attention = true)
    {
        Attention = attention;
        return this;
    }

    public FieldBuilder WithPlaceholder(string placeholder)
    {
        Placeholder = placeholder;
        return this;
    }

    public FieldBuilder WithDefaultValue(string defaultValue)
    {
        DefaultValue = defaultValue;
        return this;
    }

    public FieldBuilder WithValueProperty(string property)
    {
        ValueProperty = property;
        return this;
    }

    /// <summary>
    /// One-way: nothing in this builder resets ReadOnly once it is set.
    /// </summary>
    public FieldBuilder AsReadOnly()
    {
        ReadOnly = true;
        return this;
    }

    public FieldBuilder WithReadOnlyProperty(string property)
    {
        ReadOnlyProperty = property;
        return this;
    }

    public FieldBuilder WithMultiline()
    {
        Multiline = true;
        return this;
    }

    public FieldBuilder WithMaxLength(int maxLength)
    {
        MaxLength = maxLength;
        return this;
    }

    public FieldBuilder WithOptions(string actionId, string itemsProperty = "items", string valueProperty = "id", string labelProperty = "name", string searchParameter = "search")
    {
        Options = new SelectOptionsDefinition
        {
            ActionId = actionId,
            ItemsProperty = itemsProperty,
            ValueProperty = valueProperty,
            LabelProperty = labelProperty,
            SearchParameter = searchParameter
        };
        return this;
    }

    /// <summary>
    /// Starts from WithOptions with its default mapping (items, id, name, search), then turns on
    /// server search and adds the description and availability property names. The null-forgiving
    /// access holds because WithOptions has just assigned Options.
    /// </summary>
    public FieldBuilder WithRemoteOptions(string actionId, string descriptionProperty, string availableProperty)
    {
        WithOptions(actionId);
        Options!.ServerSearch = true;
        Options.DescriptionProperty = descriptionProperty;
        Options.AvailableProperty = availableProperty;
        return this;
    }

    /// <summary>
    /// Replaces Options with a fresh definition that carries only the action id and the dropdown
    /// flags, dropping mappings or server-search settings from an earlier options call.
    /// </summary>
    public FieldBuilder WithDropdownOptions(string actionId, bool autoSelectSingleOption = true)
    {
        Options = new SelectOptionsDefinition
        {
            ActionId = actionId,
            UseDropdown = true,
            AutoSelectSingleOption = autoSelectSingleOption
        };
        return this;
    }

    /// <summary>
    /// Options is passed by reference, so the built definition shares that object with this builder
    /// and with any other Build result from it.
    /// </summary>
    internal FieldDefinition Build()
    {
        return new FieldDefinition
        {
            Id = Id,
            Kind = Kind,
            Label = Label,
            Description = Description,
            Attention = Attention,
            Placeholder = Placeholder,
            DefaultValue = DefaultValue,
            Options = Options,
            ValueProperty = ValueProperty,
            ReadOnly = ReadOnly,
            ReadOnlyProperty = ReadOnlyProperty,
            Multiline = Multiline,
            MaxLength = MaxLength
        };
    }
}
