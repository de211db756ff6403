/*
 * Fills a CollectionEditorDefinition in place. The setters write straight into Definition, each
 * section is built as soon as it is added, and Build attaches the collected sections and returns
 * that same instance.
 */
using Solo.Admin.SDK.Definitions;
using System.Collections.Generic;
using System.Linq;

namespace Solo.Admin.SDK.Builders
{
    public sealed class CollectionEditorBuilder
    {
        private readonly List<CollectionRelatedSectionDefinition> _sections = [];

        /// <summary>
        /// Nothing in this builder sets Title or OpenLabel, so they keep their empty defaults
        /// unless other code writes them through this property.
        /// </summary>
        internal CollectionEditorDefinition Definition { get; } = new();

        public CollectionEditorBuilder WithAvailabilityProperty(string property)
        {
            Definition.AllowedProperty = property;
            return this;
        }

        public CollectionEditorBuilder WithSaveAction(
            string actionId,
            string saveLabel = "Сохранить",
            string cancelLabel = "Отмена")
        {
            Definition.SaveActionId = actionId;
            Definition.SaveLabel = saveLabel;
            Definition.CancelLabel = cancelLabel;
            return this;
        }

        public CollectionEditorBuilder AddSection(
            string id,
            string title,
            System.Action<CollectionRelatedSectionBuilder> configure)
        {
            var builder = new CollectionRelatedSectionBuilder(id, title);
            configure(builder);
            _sections.Add(builder.Build());
            return this;
        }

        /// <summary>
        /// Calling Build again replaces Sections with a fresh array of every section added so far
        /// and returns the same object.
        /// </summary>
        internal CollectionEditorDefinition Build()
        {
            Definition.Sections = _sections.ToArray();
            return Definition;
        }
    }
}
