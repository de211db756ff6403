namespace Solo.Admin.SDK.Services;

/// <summary>
/// Получает access token для исходящих вызовов.
/// </summary>
public interface IAdminAccessTokenProvider
{
    /// <summary>Возвращает access token для указанного resource/audience.</summary>
    /// <param name="targetAudience">Audience целевого ресурса.</param>
    /// <param name="ct">Токен отмены запроса.</param>
    Task<string> GetAsync(string targetAudience, CancellationToken ct = default);
}
