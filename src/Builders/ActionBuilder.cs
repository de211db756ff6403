/*
 * Collects the settings of one action through chained calls that store values in private
 * properties and return the same builder, and turns them into an ActionDefinition only when Build
 * is called. Several setters reset related state, so the last call wins: AsButton drops any inline
 * form, WithoutTransport clears the transport method and path, and WithResponseKind clears file
 * metadata. Build assembles the nested transport, execution and response records, and emits each
 * optional part only when all of its values are present.
 */
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;
using Solo.Admin.SDK.Records;
using System.Collections.Generic;
using System.Linq;

namespace Solo.Admin.SDK.Builders
{
    public sealed class ActionBuilder
    {
        /// <summary>
        /// Permission hints in the order added; duplicates are kept, and Build copies them into a
        /// fresh array.
        /// </summary>
        private readonly List<string> _permissionHints;
        private string Id { get; }

        /// <summary>
        /// Null unless WithOneTimeSecret is called; the value is passed to the definition
        /// unchanged.
        /// </summary>
        private string? OneTimeSecretProperty { get; set; }
        public ActionBuilder WithOneTimeSecret(string property)
        {
            OneTimeSecretProperty = property;
            return this;
        }

        /// <summary>
        /// Starts with transport required but no method or path, and a response kind of None. Kind
        /// stays null, which Build turns into an empty string unless AsButton or WithInlineForm is
        /// called.
        /// </summary>
        public ActionBuilder(string id, string title)
        {
            _permissionHints = [];
            Id = id;
            Title = title;
            RequiresTransport = true;
            ResponseKind = OperationResponseKinds.None;
        }

        private string Title { get; set; }
        private string? Description { get; set; }
        private string? Kind { get; set; }
        /// <summary>
        /// True by default and after WithTransport; only WithoutTransport sets it to false.
        /// </summary>
        private bool RequiresTransport { get; set; }
        private string? TransportMethod { get; set; }
        private string? TransportPath { get; set; }
        private string? ExecutionMethod { get; set; }
        private string? ExecutionPath { get; set; }
        private string ResponseKind { get; set; }
        private string? FileName { get; set; }
        private string? ContentType { get; set; }
        private InlineFormBuilder? FormBuilder { get; set; }
        private string? AllowedProperty { get; set; }
        private string? ConfirmationLabel { get; set; }
        private string? ConflictMessage { get; set; }
        private string? ResultItemIdProperty { get; set; }
        private bool ShouldReloadOnSuccess { get; set; }

        public ActionBuilder WithDescription(string description)
        {
            Description = description;
            return this;
        }

        public ActionBuilder WithButtonTitle(string title)
        {
            Title = title;
            return this;
        }

        public ActionBuilder AddPermissionHint(string permissionHint)
        {
            _permissionHints.Add(permissionHint);
            return this;
        }

        public ActionBuilder WithAvailabilityProperty(string property)
        {
            AllowedProperty = property;
            return this;
        }

        public ActionBuilder WithConfirmation(string label, string? conflictMessage = null)
        {
            ConfirmationLabel = label;
            ConflictMessage = conflictMessage;
            return this;
        }

        public ActionBuilder ReloadOnSuccess()
        {
            ShouldReloadOnSuccess = true;
            return this;
        }

        public ActionBuilder OpenResultItem(string itemIdProperty)
        {
            ResultItemIdProperty = itemIdProperty;
            return this;
        }

        /// <summary>
        /// Discards any inline form set earlier, so Build emits a null Form for a button.
        /// </summary>
        public ActionBuilder AsButton()
        {
            Kind = ActionKinds.Button;
            FormBuilder = null;
            return this;
        }

        /// <summary>
        /// Each call creates a fresh InlineFormBuilder, so form settings from an earlier call are
        /// lost. Without a configure delegate, the new builder is stored unconfigured.
        /// </summary>
        public ActionBuilder WithInlineForm(System.Action<InlineFormBuilder>? configure = null)
        {
            Kind = ActionKinds.Form;
            var formBuilder = new InlineFormBuilder();
            configure?.Invoke(formBuilder);
            FormBuilder = formBuilder;
            return this;
        }

        /// <summary>
        /// Clears the method and path as well as the flag, so Build emits a null Transport. A later
        /// WithTransport turns transport back on.
        /// </summary>
        public ActionBuilder WithoutTransport()
        {
            RequiresTransport = false;
            TransportMethod = null;
            TransportPath = null;
            return this;
        }

        public ActionBuilder WithTransport(string method, string path)
        {
            RequiresTransport = true;
            TransportMethod = method;
            TransportPath = path;
            return this;
        }

        public ActionBuilder WithExecution(string method, string path)
        {
            ExecutionMethod = method;
            ExecutionPath = path;
            return this;
        }

        /// <summary>
        /// Clearing the file name and content type removes any earlier WithFileResponse metadata.
        /// For example, WithFileResponse("a.csv", "text/csv") followed by WithResponseKind(k)
        /// builds Response.Kind = k with File null.
        /// </summary>
        public ActionBuilder WithResponseKind(string responseKind)
        {
            ResponseKind = responseKind;
            FileName = null;
            ContentType = null;
            return this;
        }

        public ActionBuilder WithFileResponse(string fileName, string contentType)
        {
            ResponseKind = OperationResponseKinds.File;
            FileName = fileName;
            ContentType = contentType;
            return this;
        }

        /// <summary>
        /// Creates a new definition on each call. Transport and Execution each become an
        /// OperationTransport only when both method and path are non-null, and null otherwise.
        /// Response is created on every call and gets File only when both file name and content
        /// type are set.
        /// </summary>
        internal ActionDefinition Build() => new()
        {
            Id = Id,
            OneTimeSecretProperty = OneTimeSecretProperty,
            Kind = Kind ?? string.Empty,
            Title = Title,
            Description = Description,
            RequiresTransport = RequiresTransport,
            Transport = TransportMethod is null || TransportPath is null
                ? null
                : new OperationTransport { Method = TransportMethod, Path = TransportPath },
            Execution = ExecutionMethod is null || ExecutionPath is null
                ? null
                : new OperationTransport { Method = ExecutionMethod, Path = ExecutionPath },
            Response = new OperationResponse
            {
                Kind = ResponseKind,
                File = FileName is null || ContentType is null
                    ? null
                    : new FileResponseMetadata
                    {
                        FileName = FileName,
                        ContentType = ContentType
                    }
            },
            Form = FormBuilder?.Build(),
            PermissionHints = _permissionHints.ToArray(),
            AllowedProperty = AllowedProperty,
            ConfirmationLabel = ConfirmationLabel,
            ConflictMessage = ConflictMessage,
            ResultItemIdProperty = ResultItemIdProperty,
            ReloadOnSuccess = ShouldReloadOnSuccess
        };
    }
}
