/*
 * Wraps one CollectionFilterDefinition created from its id, title, source and value type, and
 * appends options through chained calls; Build returns that same instance.
 */
using Solo.Admin.SDK.Definitions;
using System.Collections.Generic;

namespace Solo.Admin.SDK.Builders
{
    public sealed class CollectionFilterBuilder
    {
        private readonly CollectionFilterDefinition _definition;

        internal CollectionFilterBuilder(string id, string title, string source, string valueType)
        {
            _definition = new CollectionFilterDefinition
            {
                Id = id,
                Title = title,
                Source = source,
                ValueType = valueType
            };
        }

        /// <summary>
        /// Replaces Options with a new list copied from the current one plus the new entry, so
        /// order is kept. Options must be non-null here, or the List copy constructor throws.
        /// </summary>
        public CollectionFilterBuilder AddOption(object value, string label)
        {
            _definition.Options = new List<CollectionFilterOptionDefinition>(_definition.Options)
            {
                new() { Value = value, Label = label }
            };
            return this;
        }

        internal CollectionFilterDefinition Build() => _definition;
    }
}
