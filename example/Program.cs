/*
 * Builds an admin manifest for one service, users, and prints it to the console as indented JSON.
 * The service has two navigation items, an action panel screen and a collection screen. The action
 * panel holds a button action and an inline-form action. The collection screen has list and detail
 * fields, a static filter, realtime events and an editor. Build is handed a NavigationValidator,
 * which throws if any navigation item names a screen id that its own service lacks.
 */
using System.Text.Json;
using Solo.Admin.SDK.Builders;
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;
using Solo.Admin.SDK.Validation;

// The navigation items name the screens tools and accounts, and the same service adds screens with
// exactly those ids, so the check in NavigationValidator finds nothing to report.
var manifest = new ManifestBuilder()
    .AddService("users", "Users", service => service
        .WithDescription("Accounts of the users service")
        .AddNavigationItem("nav-tools", "Tools", "tools", "/users/tools")
        .AddNavigationItem("nav-accounts", "Accounts", "accounts", "/users/accounts")
        .AddActionPanelScreen("tools", "Tools", "/users/tools", panel => panel
            .AddAction("reindex", "Reindex", action => action
                .AsButton()
                .WithTransport("POST", "/users/reindex"))
            .AddAction("invite", "Invite", action => action
                .WithTransport("POST", "/users/invite")
                .WithInlineForm(form => form
                    .WithSubmitLabel("Send")
                    .AddField("email", FieldKinds.Email, "E-mail")
                    .AddField("team", FieldKinds.Select, "Team", field => field.WithOptions("teams.list")))))
        .AddCollectionScreen("accounts", "Accounts", "/users/accounts", screen => screen
            .WithActions("accounts.search", "accounts.get", "accounts.create", "accounts.delete")
            .WithItems("items", "id", "login")
            .AddListField("login")
            .AddListField("createdAt", field => field.WithKind(DisplayFieldKinds.DateTime))
            .AddDetailField("email", "E-mail")
            .WithServerData("accounts.suggest", data => data
                .AddFilter("status", "Status", CollectionFilterSources.Static, configure: filter => filter
                    .AddOption("active", "Active")
                    .AddOption("blocked", "Blocked")))
            .WithRealtime("accounts", realtime => realtime
                .OnAdded("account.created")
                .OnDeleted("account.deleted"))
            .WithEditor("Edit account", "Edit", editor => editor
                .WithSaveAction("accounts.save")
                .AddSection("roles", "Roles", section => section
                    .WithLoadAction("roles.list")
                    .AddField("name", "Role")))))
    .Build(new NavigationValidator());

Console.WriteLine(JsonSerializer.Serialize(manifest, new JsonSerializerOptions { WriteIndented = true }));

/// <summary>
/// Refuses a navigation item that names a screen its service does not have.
/// </summary>
internal sealed class NavigationValidator : IManifestValidator
{
    public void ValidateAndThrow(AdminManifestDefinition adminManifest)
    {
        // For each service, keeps the navigation items whose ScreenId equals no screen Id in that
        // service, then takes the first such item across services in order, or null. All is true
        // on an empty sequence, so in a service with no screens every navigation item counts as
        // missing.
        var missing = adminManifest.Services
            .SelectMany(service => service.Navigation.Where(item => service.Screens.All(screen => screen.Id != item.ScreenId)))
            .FirstOrDefault();
        if (missing is not null)
        {
            throw new InvalidOperationException($"Navigation item '{missing.Id}' names missing screen '{missing.ScreenId}'.");
        }
    }
}
