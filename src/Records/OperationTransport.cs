namespace Solo.Admin.SDK.Records;

/// <summary>
/// HTTP method and path by which an action reaches the service.
/// </summary>
public sealed record OperationTransport
{
    public string Method { get; init; } = string.Empty;

    public string Path { get; init; } = string.Empty;
}
