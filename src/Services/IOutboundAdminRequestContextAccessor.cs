namespace Solo.Admin.SDK.Services;

/// <summary>
/// Предоставляет контекст текущего admin-запроса для исходящих вызовов SDK.
/// </summary>
public interface IOutboundAdminRequestContextAccessor
{
    /// <summary>Возвращает контекст текущего запроса.</summary>
    OutboundAdminRequestContext GetCurrent();
}
