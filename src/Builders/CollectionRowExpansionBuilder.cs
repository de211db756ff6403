/*
 * Configures how an expanded row loads and shows its child items. The constructor fixes the load
 * action and item id parameter, chained calls write straight into one
 * CollectionRowExpansionDefinition, and fields gather in a list that Build copies onto it before
 * returning that same instance.
 */
using Solo.Admin.SDK.Definitions;
using System.Collections.Generic;

namespace Solo.Admin.SDK.Builders
{
    public sealed class CollectionRowExpansionBuilder
    {
        private readonly List<CollectionFieldDefinition> _fields;
        private readonly CollectionRowExpansionDefinition _definition;

        public CollectionRowExpansionBuilder(string actionId, string itemIdParameter)
        {
            _fields = [];
            _definition = new CollectionRowExpansionDefinition
            {
                LoadActionId = actionId,
                ItemIdParameter = itemIdParameter
            };
        }

        /// <summary>
        /// Without this call, the parent id parameter keeps the definition's default.
        /// </summary>
        public CollectionRowExpansionBuilder WithParentIdParameter(string parameter)
        {
            _definition.ParentIdParameter = parameter;
            return this;
        }

        public CollectionRowExpansionBuilder WithItems(
            string itemsProperty,
            string itemTitleProperty,
            string emptyText = "Нет записей")
        {
            _definition.ItemsProperty = itemsProperty;
            _definition.ItemTitleProperty = itemTitleProperty;
            _definition.EmptyText = emptyText;
            return this;
        }

        /// <summary>
        /// Null arguments clear properties set by an earlier call.
        /// </summary>
        public CollectionRowExpansionBuilder WithCompactItem(
            string? descriptionProperty = null,
            string? asideProperty = null)
        {
            _definition.ItemDescriptionProperty = descriptionProperty;
            _definition.ItemAsideProperty = asideProperty;
            return this;
        }

        /// <summary>
        /// Duplicate property names aren't checked; fields keep the order in which they were added,
        /// and the default empty value is a dash.
        /// </summary>
        public CollectionRowExpansionBuilder AddField(string property, string label, string emptyValue = "—")
        {
            _fields.Add(new CollectionFieldDefinition
            {
                Property = property,
                Label = label,
                EmptyValue = emptyValue
            });
            return this;
        }

        internal CollectionRowExpansionDefinition Build()
        {
            _definition.Fields = _fields.ToArray();
            return _definition;
        }
    }
}
