namespace Solo.Admin.SDK.Definitions
{
    /// <summary>
    /// Marks every class that makes up the manifest.
    /// </summary>
    public interface IDefinition
    {
    }
}
