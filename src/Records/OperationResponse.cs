namespace Solo.Admin.SDK.Records;

/// <summary>
/// What an action returns; File is set only for the "File" kind.
/// </summary>
public sealed record OperationResponse
{
    public string Kind { get; init; } = string.Empty;

    public FileResponseMetadata? File { get; init; }
}

public sealed record FileResponseMetadata
{
    public string FileName { get; init; } = string.Empty;

    public string ContentType { get; init; } = string.Empty;
}
