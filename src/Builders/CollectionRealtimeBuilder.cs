/*
 * Records which named events on one channel map to the added, updated, deleted and refresh kinds.
 * Each On method forwards to AddEvent, which appends an entry and returns the builder. Build
 * copies the list into a new definition, so events added afterwards don't reach a definition
 * already built.
 */
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;
using System.Collections.Generic;
using System.Linq;

namespace Solo.Admin.SDK.Builders
{
    public sealed class CollectionRealtimeBuilder
    {
        private string Channel { get; }
        private readonly List<CollectionRealtimeEventDefinition> _events;

        public CollectionRealtimeBuilder(string channel)
        {
            Channel = channel;
            _events = [];
        }

        public CollectionRealtimeBuilder OnAdded(string eventName) => AddEvent(eventName, CollectionRealtimeEventKinds.Added);
        public CollectionRealtimeBuilder OnUpdated(string eventName) => AddEvent(eventName, CollectionRealtimeEventKinds.Updated);
        public CollectionRealtimeBuilder OnDeleted(string eventName) => AddEvent(eventName, CollectionRealtimeEventKinds.Deleted);
        public CollectionRealtimeBuilder OnRefresh(string eventName) => AddEvent(eventName, CollectionRealtimeEventKinds.Refresh);

        internal CollectionRealtimeDefinition Build() => new()
        {
            Channel = Channel,
            Events = _events.ToArray()
        };

        /// <summary>
        /// Duplicates aren't checked: the same name can be registered under several kinds, and
        /// entries keep the order of the calls.
        /// </summary>
        private CollectionRealtimeBuilder AddEvent(string eventName, string kind)
        {
            _events.Add(new CollectionRealtimeEventDefinition
            {
                Name = eventName,
                Kind = kind
            });
            return this;
        }
    }
}
