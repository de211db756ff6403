/*
 * Holds a channel name and the ordered events on it. Each event pairs a name with a kind string,
 * which CollectionRealtimeBuilder takes from CollectionRealtimeEventKinds.
 */
using System.Collections.Generic;

namespace Solo.Admin.SDK.Definitions
{
    public sealed class CollectionRealtimeDefinition : IDefinition
    {
        public string Channel { get; set; } = string.Empty;

        public IReadOnlyList<CollectionRealtimeEventDefinition> Events { get; set; } =
            System.Array.Empty<CollectionRealtimeEventDefinition>();
    }

    public sealed class CollectionRealtimeEventDefinition : IDefinition
    {
        public string Name { get; set; } = string.Empty;

        public string Kind { get; set; } = string.Empty;
    }
}
