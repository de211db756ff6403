/*
 * Declares publishing of collection change events, plus the fixed hub path and method names used
 * for subscribing, unsubscribing and notifying clients.
 */
using Solo.Admin.SDK.Records;

namespace Solo.Admin.SDK;

public interface ICollectionRealtimePublisher
{
    Task PublishAsync(CollectionRealtimeEvent @event, CancellationToken cancellationToken = default);
}

public static class CollectionRealtimeDefaults
{
    public const string HubPath = "/admin/hubs/collections";
    public const string ClientMethod = "CollectionChanged";
    public const string SubscribeMethod = "Subscribe";
    public const string UnsubscribeMethod = "Unsubscribe";
}
