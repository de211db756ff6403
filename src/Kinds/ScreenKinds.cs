/*
 * String constants for screen kinds; CollectionScreenBuilder stamps the Collection value on its
 * screens.
 */
namespace Solo.Admin.SDK.Kinds;

public static class ScreenKinds
{
    public const string ActionPanel = "ActionPanel";
    public const string Collection = "Collection";
}
