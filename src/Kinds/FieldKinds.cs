/*
 * String constants naming the input field kinds passed to FieldBuilder and
 * InlineFormBuilder.AddField.
 */
namespace Solo.Admin.SDK.Kinds;

public static class FieldKinds
{
    public const string Text = "Text";
    public const string Email = "Email";
    public const string Guid = "Guid";
    public const string Boolean = "Boolean";
    public const string Select = "Select";
}
