/*
 * String constants naming the kinds of display fields, from plain text and dates to badges,
 * images, links, markdown and HTML.
 */
namespace Solo.Admin.SDK.Kinds;

public static class DisplayFieldKinds
{
    public const string Text = "Text";
    public const string DateTime = "DateTime";
    public const string Badge = "Badge";
    public const string Color = "Color";
    public const string Svg = "Svg";
    public const string StatusIcon = "StatusIcon";
    public const string Image = "Image";
    public const string Link = "Link";
    public const string ItemLink = "ItemLink";
    public const string Markdown = "Markdown";
    public const string Html = "Html";
}
