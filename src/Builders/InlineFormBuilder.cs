/*
 * Collects a form's title, submit label, fields and require-any groups. Fields are kept as
 * FieldBuilders, configured when added and built only in Build, while require-any groups are
 * stored as finished definitions.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Builders;

public sealed class InlineFormBuilder
{
    private readonly List<FieldBuilder> _fields = [];
    private readonly List<RequireAnyFieldGroupDefinition> _requireAnyFieldGroups = [];

    private string? Title { get; set; }

    private string? SubmitLabel { get; set; }

    public InlineFormBuilder WithTitle(string title)
    {
        Title = title;
        return this;
    }

    public InlineFormBuilder WithSubmitLabel(string submitLabel)
    {
        SubmitLabel = submitLabel;
        return this;
    }

    public InlineFormBuilder AddField(string id, string kind, string label, Action<FieldBuilder>? configure = null)
    {
        var builder = new FieldBuilder(id, kind, label);
        configure?.Invoke(builder);
        _fields.Add(builder);
        return this;
    }

    /// <summary>
    /// Stores the params array as given, without matching the listed ids against fields added
    /// through AddField; groups keep their call order.
    /// </summary>
    public InlineFormBuilder RequireAny(string message, params string[] fieldIds)
    {
        _requireAnyFieldGroups.Add(new RequireAnyFieldGroupDefinition
        {
            FieldIds = fieldIds,
            Message = message
        });
        return this;
    }

    internal InlineFormDefinition Build()
    {
        return new InlineFormDefinition
        {
            Title = Title,
            SubmitLabel = SubmitLabel,
            Fields = _fields.Select(x => x.Build()).ToArray(),
            RequireAnyFieldGroups = _requireAnyFieldGroups.ToArray()
        };
    }
}
