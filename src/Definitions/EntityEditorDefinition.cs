/*
 * Describes an entity editor's labels, save action id and inline form; Form starts as a new
 * InlineFormDefinition rather than null.
 */
namespace Solo.Admin.SDK.Definitions
{
    public sealed class EntityEditorDefinition : IDefinition
    {
        public string Title { get; set; } = string.Empty;

        public string OpenLabel { get; set; } = string.Empty;

        public string SaveActionId { get; set; } = string.Empty;

        public InlineFormDefinition Form { get; set; } = new();
    }
}
