namespace Solo.Admin.SDK.Services;

/// <summary>
/// The current admin request, as IOutboundAdminRequestContextAccessor hands it to outbound calls.
/// </summary>
public sealed record OutboundAdminRequestContext;
