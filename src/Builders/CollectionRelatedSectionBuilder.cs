/*
 * Configures a related-items section by writing directly into one
 * CollectionRelatedSectionDefinition. Fields gather in a separate list, which Build copies onto
 * the definition before returning it. Each With method overwrites the values it owns, so the last
 * call wins, and anything never set keeps the definition's defaults, such as "items", "id" and
 * "name". The row expansion is built eagerly inside WithExpansion rather than at Build time.
 */
using Solo.Admin.SDK.Definitions;
using System.Collections.Generic;

namespace Solo.Admin.SDK.Builders
{
    public sealed class CollectionRelatedSectionBuilder
    {
        private readonly List<CollectionFieldDefinition> _fields;
        private readonly CollectionRelatedSectionDefinition _definition;

        public CollectionRelatedSectionBuilder(string id, string title)
        {
            _fields = [];
            _definition = new CollectionRelatedSectionDefinition
            {
                Id = id,
                Title = title
            };
        }

        /// <summary>
        /// The default parentIdParameter equals the definition's own default, so omitting it leaves
        /// that name as it was.
        /// </summary>
        public CollectionRelatedSectionBuilder WithLoadAction(string actionId, string parentIdParameter = "id")
        {
            _definition.LoadActionId = actionId;
            _definition.ParentIdParameter = parentIdParameter;
            return this;
        }

        /// <summary>
        /// Replaces any earlier tab settings with a new object. defaultValueProperty stays null
        /// unless given, and if this method is never called, BooleanTabs remains null and is left
        /// out of serialized output.
        /// </summary>
        public CollectionRelatedSectionBuilder WithBooleanTabs(
            string property,
            string trueTitle,
            string falseTitle,
            string trueEmptyText = "Нет записей",
            string falseEmptyText = "Нет записей",
            string? defaultValueProperty = null)
        {
            _definition.BooleanTabs = new CollectionBooleanTabsDefinition
            {
                Property = property,
                TrueTitle = trueTitle,
                FalseTitle = falseTitle,
                TrueEmptyText = trueEmptyText,
                FalseEmptyText = falseEmptyText,
                DefaultValueProperty = defaultValueProperty
            };
            return this;
        }

        public CollectionRelatedSectionBuilder WithItems(
            string itemsProperty,
            string itemIdProperty,
            string itemTitleProperty,
            string emptyText = "Нет записей")
        {
            _definition.ItemsProperty = itemsProperty;
            _definition.ItemIdProperty = itemIdProperty;
            _definition.ItemTitleProperty = itemTitleProperty;
            _definition.EmptyText = emptyText;
            return this;
        }

        /// <summary>
        /// Both arguments are written even when null, so a call with no arguments clears a
        /// description or aside set earlier.
        /// </summary>
        public CollectionRelatedSectionBuilder WithCompactItem(
            string? descriptionProperty = null,
            string? asideProperty = null)
        {
            _definition.ItemDescriptionProperty = descriptionProperty;
            _definition.ItemAsideProperty = asideProperty;
            return this;
        }

        public CollectionRelatedSectionBuilder WithCount(string property)
        {
            _definition.CountProperty = property;
            return this;
        }

        public CollectionRelatedSectionBuilder WithSelection(string parameter, string? selectedProperty = null)
        {
            _definition.SelectionParameter = parameter;
            _definition.SelectedProperty = selectedProperty;
            return this;
        }

        public CollectionRelatedSectionBuilder WithAddAction(string actionId, string? allowedProperty = null)
        {
            _definition.AddActionId = actionId;
            _definition.AddAllowedProperty = allowedProperty;
            return this;
        }

        /// <summary>
        /// Overwrites ItemIdParameter, which otherwise keeps the definition's default.
        /// </summary>
        public CollectionRelatedSectionBuilder WithDeleteAction(
            string actionId,
            string itemIdParameter,
            string? allowedProperty = null)
        {
            _definition.DeleteActionId = actionId;
            _definition.ItemIdParameter = itemIdParameter;
            _definition.DeleteAllowedProperty = allowedProperty;
            return this;
        }

        /// <summary>
        /// Builds the field directly from only the property, label and empty value, so its other
        /// settings keep CollectionFieldDefinition's defaults. The default empty value is a dash.
        /// </summary>
        public CollectionRelatedSectionBuilder AddField(string property, string label, string emptyValue = "—")
        {
            _fields.Add(new CollectionFieldDefinition
            {
                Property = property,
                Label = label,
                EmptyValue = emptyValue
            });
            return this;
        }

        /// <summary>
        /// Configures and builds the expansion here, and a second call replaces the earlier one.
        /// Without a configure delegate, only the load action and item id parameter are set.
        /// </summary>
        public CollectionRelatedSectionBuilder WithExpansion(
            string actionId,
            string itemIdParameter,
            System.Action<CollectionRowExpansionBuilder>? configure = null)
        {
            var builder = new CollectionRowExpansionBuilder(actionId, itemIdParameter);
            configure?.Invoke(builder);
            _definition.Expansion = builder.Build();
            return this;
        }

        /// <summary>
        /// Each call copies the current field list into a new array on the same definition object
        /// and returns that object.
        /// </summary>
        internal CollectionRelatedSectionDefinition Build()
        {
            _definition.Fields = _fields.ToArray();
            return _definition;
        }
    }
}
