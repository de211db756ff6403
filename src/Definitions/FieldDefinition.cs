/*
 * Serializable form shapes. A form holds ordered fields plus groups of field ids with a message,
 * and each field carries its kind, labels, optional limits and optional select options. Several
 * properties are marked so that both Newtonsoft.Json and System.Text.Json leave them out of the
 * output when unset, while unmarked ones are written even when null or false.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class FieldDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Kind { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        public string? Description { get; set; }

        public bool Attention { get; set; }

        /// <summary>
        /// Left out of the output when null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string? ValueProperty { get; set; }

        /// <summary>
        /// Left out when false, its default. Together with ReadOnlyProperty below, the output may
        /// carry the flag, the property name, both or neither.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault)]
        public bool ReadOnly { get; set; }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public string? ReadOnlyProperty { get; set; }

        public string? Placeholder { get; set; }

        public string? DefaultValue { get; set; }

        /// <summary>
        /// Left out when false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingDefault)]
        public bool Multiline { get; set; }

        /// <summary>
        /// Left out when null, so only values that are set, such as 200, appear in the output.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        [System.Text.Json.Serialization.JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull)]
        public int? MaxLength { get; set; }

        public SelectOptionsDefinition? Options { get; set; }
    }

    public sealed class InlineFormDefinition : IDefinition
    {
        public string? Title { get; set; }

        public string? SubmitLabel { get; set; }

        /// <summary>
        /// Both lists start as empty arrays, so they serialize as empty lists when nothing is
        /// added.
        /// </summary>
        public IReadOnlyList<FieldDefinition> Fields { get; set; } = System.Array.Empty<FieldDefinition>();

        public IReadOnlyList<RequireAnyFieldGroupDefinition> RequireAnyFieldGroups { get; set; } =
            System.Array.Empty<RequireAnyFieldGroupDefinition>();
    }

    public sealed class RequireAnyFieldGroupDefinition : IDefinition
    {
        public IReadOnlyList<string> FieldIds { get; set; } = System.Array.Empty<string>();

        public string Message { get; set; } = string.Empty;
    }
}
