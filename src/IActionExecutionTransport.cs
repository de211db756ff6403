using Solo.Admin.SDK.Records;

namespace Solo.Admin.SDK;

/// <summary>
/// Транспорт для выполнения действия.
/// </summary>
public interface IActionExecutionTransport
{
    /// <summary>
    /// Sends an action execution described by OperationTransport.
    /// </summary>
    Task ExecuteAsync(OperationTransport execution, CancellationToken cancellationToken = default);
}
