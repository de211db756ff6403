/*
 * Declares a handler tied to one service id that executes resolved actions and returns operation
 * results.
 */
using Solo.Admin.SDK.OperationResults;
using Solo.Admin.SDK.Records;

namespace Solo.Admin.SDK;

public interface IOperationHandler
{
    string ServiceId { get; }

    ValueTask<AdminOperationResult> ExecuteAsync(
        ResolvedAction action,
        OperationRequest request,
        CancellationToken cancellationToken = default);
}
