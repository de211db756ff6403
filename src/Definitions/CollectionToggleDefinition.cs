/*
 * Pairs a label with a property name and an action id, all of which start as empty strings.
 */
namespace Solo.Admin.SDK.Definitions
{
    public sealed class CollectionToggleDefinition : IDefinition
    {
        public string Label { get; set; } = string.Empty;

        public string Property { get; set; } = string.Empty;

        public string ActionId { get; set; } = string.Empty;
    }
}
