using Solo.Admin.SDK.Records;
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    /// <summary>
    /// One action: a button or an inline form, with how it reaches the service and what it returns.
    /// </summary>
    public sealed class ActionDefinition : IDefinition
    {
        public string Id { get; set; } = string.Empty;

        public string Kind { get; set; } = string.Empty;

        public string Title { get; set; } = string.Empty;

        public string? Description { get; set; }

        public bool RequiresTransport { get; set; }

        public OperationTransport? Transport { get; set; }

        public OperationTransport? Execution { get; set; }

        public OperationResponse Response { get; set; } = new();

        public InlineFormDefinition? Form { get; set; }

        public IReadOnlyList<string> PermissionHints { get; set; } = System.Array.Empty<string>();

        public string? AllowedProperty { get; set; }

        public string? ConfirmationLabel { get; set; }

        public string? ConflictMessage { get; set; }

        public string? ResultItemIdProperty { get; set; }

        public bool ReloadOnSuccess { get; set; }

        public string? OneTimeSecretProperty { get; set; }
    }

    /// <summary>
    /// The actions of a screen, in the order they were added.
    /// </summary>
    public sealed class ActionPanelDefinition : IDefinition
    {
        public IReadOnlyList<ActionDefinition> Actions { get; set; } = System.Array.Empty<ActionDefinition>();
    }
}
