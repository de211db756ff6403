/*
 * String constants naming the two action kinds, button and form.
 */
namespace Solo.Admin.SDK.Kinds;

public static class ActionKinds
{
    public const string Button = "Button";
    public const string Form = "Form";
}
