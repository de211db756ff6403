/*
 * Exposes a single settable base URL for admin service configuration.
 */
namespace Solo.Admin.SDK;

public interface IAdminServiceConfiguration
{
    string BaseUrl { get; set; }
}
