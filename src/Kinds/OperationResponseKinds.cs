/*
 * String constants naming operation response kinds: none, JSON or file.
 */
namespace Solo.Admin.SDK.Kinds;

public static class OperationResponseKinds
{
    public const string None = "None";
    public const string Json = "Json";
    public const string File = "File";
}
