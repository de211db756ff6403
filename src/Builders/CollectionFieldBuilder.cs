/*
 * Configures a single CollectionFieldDefinition that the constructor creates and each chained call
 * mutates. Build hands back that same object, so calls made after Build still change what it
 * returned.
 */
using Solo.Admin.SDK.Definitions;

namespace Solo.Admin.SDK.Builders
{
    public sealed class CollectionFieldBuilder
    {
        private readonly CollectionFieldDefinition _definition;

        /// <summary>
        /// Internal, so only code in the same assembly can create this builder.
        /// </summary>
        internal CollectionFieldBuilder(string property, string label, string emptyValue)
        {
            _definition = new CollectionFieldDefinition
            {
                Property = property,
                Label = label,
                EmptyValue = emptyValue
            };
        }

        public CollectionFieldBuilder WithKind(string kind)
        {
            _definition.Kind = kind;
            return this;
        }

        public CollectionFieldBuilder HideWhenEmpty()
        {
            _definition.HiddenIfEmpty = true;
            return this;
        }

        /// <summary>
        /// Rejects zero and negative values with ArgumentOutOfRangeException before storing
        /// anything. A weight of 3 is stored, while 0 throws and leaves the previous weight in
        /// place.
        /// </summary>
        public CollectionFieldBuilder WithListWidthWeight(int weight)
        {
            if (weight <= 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(weight), weight, "List width weight must be positive.");
            }

            _definition.ListWidthWeight = weight;
            return this;
        }

        public CollectionFieldBuilder AlignListRight()
        {
            _definition.AlignListToRight = true;
            return this;
        }

        internal CollectionFieldDefinition Build() => _definition;
    }
}
