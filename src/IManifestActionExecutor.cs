/*
 * Declares asynchronous execution of a resolved manifest action for a request, returning an
 * operation result.
 */
using Solo.Admin.SDK.OperationResults;
using Solo.Admin.SDK.Records;

namespace Solo.Admin.SDK;

public interface IManifestActionExecutor
{
    ValueTask<AdminOperationResult> ExecuteAsync(
        ResolvedAction action,
        OperationRequest request,
        CancellationToken cancellationToken = default);
}
