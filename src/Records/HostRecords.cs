namespace Solo.Admin.SDK.Records;

/// <summary>
/// An action of the manifest as the host resolved it for IManifestActionExecutor and
/// IOperationHandler; the host gives it its content.
/// </summary>
public sealed record ResolvedAction;

/// <summary>
/// The request that the host runs a resolved action with.
/// </summary>
public sealed record OperationRequest;

/// <summary>
/// One collection change that ICollectionRealtimePublisher sends.
/// </summary>
public sealed record CollectionRealtimeEvent;
