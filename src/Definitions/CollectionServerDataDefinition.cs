/*
 * Holds the filter definitions and an optional suggestions action id for a collection; Filters
 * starts as an empty array.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class CollectionServerDataDefinition : IDefinition
    {
        /// <summary>
        /// Left out of JSON by both serializers when null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string? SuggestionsActionId { get; set; }

        public IReadOnlyList<CollectionFilterDefinition> Filters { get; set; } =
            System.Array.Empty<CollectionFilterDefinition>();
    }
}
