namespace Solo.Admin.SDK.OperationResults;

/// <summary>
/// What IManifestActionExecutor and IOperationHandler return for one run of an action.
/// </summary>
public sealed record AdminOperationResult;
