/*
 * Builds the server data settings of a collection: a fixed suggestions action id plus filters kept
 * in call order. Each filter is built as soon as it is added, and Build copies the filters into an
 * array.
 */
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;

namespace Solo.Admin.SDK.Builders;

public sealed class CollectionServerDataBuilder
{
    private readonly List<CollectionFilterDefinition> _filters;

    public CollectionServerDataBuilder(string suggestionsActionId)
    {
        SuggestionsActionId = suggestionsActionId;
        _filters = [];
    }

    private string SuggestionsActionId { get; }

    /// <summary>
    /// valueType defaults to the String filter value type, and configure may be omitted.
    /// </summary>
    public CollectionServerDataBuilder AddFilter(string id, string title, string source, string valueType = CollectionFilterValueTypes.String, Action<CollectionFilterBuilder>? configure = null)
    {
        var builder = new CollectionFilterBuilder(id, title, source, valueType);
        configure?.Invoke(builder);
        _filters.Add(builder.Build());
        return this;
    }

    internal CollectionServerDataDefinition Build()
    {
        return new CollectionServerDataDefinition
        {
            SuggestionsActionId = SuggestionsActionId,
            Filters = [.. _filters]
        };
    }
}
