/*
 * String constants for collection filter sources, filter value types and realtime event kinds; the
 * String value type is the default filter type in CollectionServerDataBuilder.
 */
namespace Solo.Admin.SDK.Kinds;

public static class CollectionFilterSources
{
    public const string Static = "Static";
    public const string Remote = "Remote";
    public const string FreeText = "FreeText";
}

public static class CollectionFilterValueTypes
{
    public const string String = "String";
    public const string Boolean = "Boolean";
}

public static class CollectionRealtimeEventKinds
{
    public const string Added = "Added";
    public const string Updated = "Updated";
    public const string Deleted = "Deleted";
    public const string Refresh = "Refresh";
}
