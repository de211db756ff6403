using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    /// <summary>
    /// One filter of a collection's server data; Source and ValueType take the CollectionFilter*
    /// constants.
    /// </summary>
    public sealed class CollectionFilterDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string Source { get; set; } = string.Empty;

        public string ValueType { get; set; } = string.Empty;

        public IReadOnlyList<CollectionFilterOptionDefinition> Options { get; set; } =
            System.Array.Empty<CollectionFilterOptionDefinition>();
    }

    public sealed class CollectionFilterOptionDefinition : IDefinition
    {
        public object? Value { get; set; }

        public string Label { get; set; } = string.Empty;
    }
}
