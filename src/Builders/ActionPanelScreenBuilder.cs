/*
 * Assembles an action-panel screen. Id, title and route are fixed at construction, while the
 * description, permission hints and actions are added through chained calls. Actions are kept as
 * ActionBuilder instances and turned into definitions only when the screen itself is built.
 */
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;
using System.Collections.Generic;
using System.Linq;

namespace Solo.Admin.SDK.Builders
{
    public sealed class ActionPanelScreenBuilder
    {
        private readonly List<string> _permissionHints;
        private readonly List<ActionBuilder> _actions;
        private string Id { get; }
        private string Title { get; }
        private string Route { get; }

        public ActionPanelScreenBuilder(string id, string title, string route)
        {
            _permissionHints = [];
            _actions = new List<ActionBuilder>();
            Id = id;
            Title = title;
            Route = route;
        }

        private string? Description { get; set; }

        public ActionPanelScreenBuilder WithDescription(string description)
        {
            Description = description;
            return this;
        }

        public ActionPanelScreenBuilder AddPermissionHint(string permissionHint)
        {
            _permissionHints.Add(permissionHint);
            return this;
        }

        /// <summary>
        /// Runs configure at once on a new ActionBuilder. The delegate must not be null, because it
        /// is invoked directly. The builder is stored rather than its result, and it is built
        /// later, during this screen's Build.
        /// </summary>
        public ActionPanelScreenBuilder AddAction(string id, string title, System.Action<ActionBuilder> configure)
        {
            var builder = new ActionBuilder(id, title);
            configure(builder);
            _actions.Add(builder);
            return this;
        }

        /// <summary>
        /// Kind is fixed to ScreenKinds.ActionPanel and Collection is left null; actions keep the
        /// order in which they were added.
        /// </summary>
        internal ScreenDefinition Build() => new()
        {
            Id = Id,
            Kind = ScreenKinds.ActionPanel,
            Route = Route,
            Title = Title,
            Description = Description,
            PermissionHints = _permissionHints.ToArray(),
            ActionPanel = new ActionPanelDefinition
            {
                Actions = _actions.Select(x => x.Build()).ToArray()
            }
        };
    }
}
