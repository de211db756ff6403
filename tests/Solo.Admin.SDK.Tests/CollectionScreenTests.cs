/*
 * Tests the collection screen builder through Built.Screen and Built.Collection. One fact sets
 * almost every option and reads each back. The others cover argument checks, the defaults when
 * nothing is configured, server data with realtime events, and the editor with related sections
 * and row expansion. Defaults the builder fills in, such as a dash for empty values and a shared
 * empty text for tabs, are asserted alongside the values the test passes.
 */
using Solo.Admin.SDK.Kinds;

namespace Solo.Admin.SDK.Tests;

public sealed class CollectionScreenTests
{
    [Fact]
    public void CollectionScreen_BuildsItsCollection()
    {
        // WithItems gets all five arguments here, and WithBooleanTabs gets no empty texts plus a
        // named defaultValueProperty, so both empty texts fall back to the builder's default.
        var screen = Built.Screen(service => service.AddCollectionScreen("users", "Users", "/users", screen => screen
            .WithDescription("All accounts")
            .AddPermissionHint("users.read")
            .WithActions("users.search", "users.get", "users.create", "users.delete")
            .WithItems("rows", "userId", "login", "user", "q")
            .WithCreatedItem("createdId")
            .WithOneTimeSecret("password", "Password", "Shown once")
            .WithLabels("Add user", "Remove", "Remove the user?", "No users")
            .WithDeleteAvailabilityProperty("canDelete")
            .WithDeleteConfirmationProperty("login")
            .WithDetailTitle("User")
            .WithToggle("Active", "isActive", "users.toggle")
            .WithBooleanTabs("isActive", "Active", "Blocked", defaultValueProperty: "showActive")
            .AddListField("login", field => field.WithKind(DisplayFieldKinds.ItemLink).WithListWidthWeight(2))
            .AddListField("balance", field => field.AlignListRight().HideWhenEmpty())
            .AddDetailField("email", "E-mail", "none")
            .AddDetailField("created", "Created", field => field.WithKind(DisplayFieldKinds.DateTime))
            .WithListActions("users.block")
            .WithDetailActions("users.block", "users.reset")
            .AddAction("users.block", "Block", action => action.AsButton())));

        Assert.Equal(("users", ScreenKinds.Collection, "/users", "Users", "All accounts"), (screen.Id, screen.Kind, screen.Route, screen.Title, screen.Description));
        Assert.Equal(["users.read"], screen.PermissionHints);
        // AddAction on a collection screen puts the action in the screen's ActionPanel, while
        // WithListActions and WithDetailActions only record ids.
        Assert.Equal("users.block", Assert.Single(screen.ActionPanel!.Actions).Id);
        var collection = screen.Collection!;
        Assert.Equal(
            ("users.search", "users.get", "users.create", "users.delete"),
            (collection.SearchActionId, collection.GetActionId, collection.CreateActionId, collection.DeleteActionId));
        // WithItems maps its arguments, in order, to the items, id and title properties, the id
        // parameter and the search parameter.
        Assert.Equal(
            ("rows", "userId", "login", "user", "q"),
            (collection.ItemsProperty, collection.ItemIdProperty, collection.ItemTitleProperty, collection.ItemIdParameter, collection.SearchParameter));
        Assert.Equal("createdId", collection.CreatedItemIdProperty);
        Assert.Equal(("password", "Password", "Shown once"), (collection.OneTimeSecretProperty, collection.OneTimeSecretLabel, collection.OneTimeSecretWarning));
        // WithLabels takes the create label, delete label, delete confirmation and empty text, in
        // that order.
        Assert.Equal(
            ("Add user", "Remove", "Remove the user?", "No users"),
            (collection.CreateLabel, collection.DeleteLabel, collection.DeleteConfirmationLabel, collection.EmptyText));
        Assert.Equal(("canDelete", "login", "User"), (collection.DeleteAllowedProperty, collection.DeleteConfirmationProperty, collection.DetailTitle));
        // WithToggle takes the label first, then the row property, then the action id.
        Assert.Equal(("Active", "isActive", "users.toggle"), (collection.Toggle!.Label, collection.Toggle.Property, collection.Toggle.ActionId));
        var tabs = collection.BooleanTabs!;
        Assert.Equal(
            ("isActive", "Active", "Blocked", "Нет записей", "Нет записей", "showActive"),
            (tabs.Property, tabs.TrueTitle, tabs.FalseTitle, tabs.TrueEmptyText, tabs.FalseEmptyText, tabs.DefaultValueProperty));

        var login = collection.ListFields![0];
        // A list field added without a label gets an empty label and the dash as its empty value;
        // the weight 2 is stored as given.
        Assert.Equal(("login", "", "—", DisplayFieldKinds.ItemLink, 2), (login.Property, login.Label, login.EmptyValue, login.Kind, login.ListWidthWeight));
        Assert.False(login.AlignListToRight);
        var balance = collection.ListFields[1];
        Assert.True(balance.AlignListToRight);
        Assert.True(balance.HiddenIfEmpty);
        // With no WithListWidthWeight call, the weight stays null.
        Assert.Null(balance.ListWidthWeight);
        Assert.Equal(["email", "created"], collection.DetailFields.Select(x => x.Property));
        // The third argument of AddDetailField is the empty value; without WithKind the kind stays
        // null.
        Assert.Equal(("E-mail", "none", null), (collection.DetailFields[0].Label, collection.DetailFields[0].EmptyValue, collection.DetailFields[0].Kind));
        // When a configure delegate takes the third place instead, the empty value falls back to
        // the dash.
        Assert.Equal(("Created", "—", DisplayFieldKinds.DateTime), (collection.DetailFields[1].Label, collection.DetailFields[1].EmptyValue, collection.DetailFields[1].Kind));
        Assert.Equal(["users.block"], collection.ListActionIds);
        // An id may appear in both the list action ids and the detail action ids.
        Assert.Equal(["users.block", "users.reset"], collection.DetailActionIds);
    }

    [Fact]
    public void CollectionScreen_RefusesBlankDetailTitleAndWeightsNotAboveZero()
    {
        // A whitespace-only detail title throws ArgumentException; a width weight of zero or below
        // throws ArgumentOutOfRangeException, for list and detail fields alike.
        Assert.Throws<ArgumentException>(() => Built.Collection(screen => screen.WithDetailTitle(" ")));
        Assert.Throws<ArgumentOutOfRangeException>(() => Built.Collection(screen => screen.AddListField("a", field => field.WithListWidthWeight(0))));
        Assert.Throws<ArgumentOutOfRangeException>(() => Built.Collection(screen => screen.AddDetailField("a", "A", field => field.WithListWidthWeight(-1))));
    }

    [Fact]
    public void CollectionScreen_WithoutListFields_LeavesListFieldsNullAndTheOtherListsEmpty()
    {
        // Only action ids are set, so nothing fills the field or section lists.
        var collection = Built.Collection(screen => screen.WithActions("s", "g", "c", "d"));

        Assert.Null(collection.ListFields);
        Assert.Empty(collection.DetailFields);
        Assert.Empty(collection.PreviewSections);
    }

    [Fact]
    public void CollectionScreen_BuildsServerDataAndRealtime()
    {
        // There are two filters: one leaves the value type at its default and passes configure by
        // name, the other gives the Boolean value type and a bool option value.
        var collection = Built.Collection(screen => screen
            .WithServerData("users.suggest", data => data
                .AddFilter("status", "Status", CollectionFilterSources.Static, configure: filter => filter
                    .AddOption("active", "Active")
                    .AddOption("blocked", "Blocked"))
                .AddFilter("verified", "Verified", CollectionFilterSources.Static, CollectionFilterValueTypes.Boolean, filter => filter
                    .AddOption(true, "Yes")))
            .WithRealtime("users", realtime => realtime
                .OnAdded("user.created")
                .OnUpdated("user.changed")
                .OnDeleted("user.removed")
                .OnRefresh("users.reloaded")));

        var data = collection.ServerData!;
        Assert.Equal("users.suggest", data.SuggestionsActionId);
        Assert.Equal(["status", "verified"], data.Filters.Select(x => x.Id));
        var status = data.Filters[0];
        // A filter given no value type is stored with the String value type.
        Assert.Equal(("Status", CollectionFilterSources.Static, CollectionFilterValueTypes.String), (status.Title, status.Source, status.ValueType));
        // Option values keep their own type: string here, bool in the second filter.
        Assert.Equal([("active", "Active"), ("blocked", "Blocked")], status.Options.Select(x => (x.Value, x.Label)));
        Assert.Equal(CollectionFilterValueTypes.Boolean, data.Filters[1].ValueType);
        Assert.Equal(true, Assert.Single(data.Filters[1].Options).Value);

        var realtime = collection.Realtime!;
        Assert.Equal("users", realtime.Channel);
        // Each On method adds one event carrying the event name and a kind string, in the order
        // the methods were called.
        Assert.Equal(
            [("user.created", "Added"), ("user.changed", "Updated"), ("user.removed", "Deleted"), ("users.reloaded", "Refresh")],
            realtime.Events.Select(x => (x.Name, x.Kind)));
    }

    [Fact]
    public void CollectionScreen_BuildsEditorRelatedSectionsAndRowExpansion()
    {
        // One editor with one related section that uses every section option, including a row
        // expansion, plus one preview section that sets only its load action.
        var collection = Built.Collection(screen => screen
            .WithEditor("Edit user", "Edit", editor => editor
                .WithAvailabilityProperty("canEdit")
                .WithSaveAction("users.save", "Save", "Cancel")
                .AddSection("roles", "Roles", section => section
                    .WithLoadAction("roles.list", "userId")
                    .WithItems("roles", "roleId", "roleName", "No roles")
                    .WithCompactItem("scope", "since")
                    .WithCount("roleCount")
                    .WithSelection("roleIds", "assigned")
                    .WithAddAction("roles.add", "canAddRole")
                    .WithDeleteAction("roles.remove", "roleId", "canRemoveRole")
                    .WithBooleanTabs("assigned", "Assigned", "Available", "None assigned")
                    .AddField("scope", "Scope")
                    .WithExpansion("permissions.list", "roleId", expansion => expansion
                        .WithParentIdParameter("userId")
                        .WithItems("permissions", "code", "Nothing granted")
                        .WithCompactItem("area", "level")
                        .AddField("area", "Area", "-"))))
            .AddPreviewSection("groups", "Groups", section => section.WithLoadAction("groups.list")));

        var editor = collection.Editor!;
        Assert.Equal(("Edit user", "Edit", "canEdit"), (editor.Title, editor.OpenLabel, editor.AllowedProperty));
        Assert.Equal(("users.save", "Save", "Cancel"), (editor.SaveActionId, editor.SaveLabel, editor.CancelLabel));
        var roles = Assert.Single(editor.Sections);
        // WithLoadAction takes the load action id and the parent id parameter.
        Assert.Equal(("Roles", "roles.list", "userId"), (roles.Title, roles.LoadActionId, roles.ParentIdParameter));
        Assert.Equal(("roles", "roleId", "roleName", "No roles"), (roles.ItemsProperty, roles.ItemIdProperty, roles.ItemTitleProperty, roles.EmptyText));
        // WithCompactItem sets the description property and then the aside property; WithCount
        // sets the count property.
        Assert.Equal(("scope", "since", "roleCount"), (roles.ItemDescriptionProperty, roles.ItemAsideProperty, roles.CountProperty));
        Assert.Equal(("roleIds", "assigned"), (roles.SelectionParameter, roles.SelectedProperty));
        Assert.Equal(("roles.add", "canAddRole"), (roles.AddActionId, roles.AddAllowedProperty));
        // WithDeleteAction takes the action id, the item id parameter and the delete availability
        // property.
        Assert.Equal(("roles.remove", "roleId", "canRemoveRole"), (roles.DeleteActionId, roles.ItemIdParameter, roles.DeleteAllowedProperty));
        var tabs = roles.BooleanTabs!;
        // The fourth argument of WithBooleanTabs is the true tab's empty text; the false tab's
        // falls back to the default.
        Assert.Equal(("assigned", "Assigned", "Available", "None assigned", "Нет записей"), (tabs.Property, tabs.TrueTitle, tabs.FalseTitle, tabs.TrueEmptyText, tabs.FalseEmptyText));
        var field = Assert.Single(roles.Fields);
        // A section field given no empty value gets the dash.
        Assert.Equal(("scope", "Scope", "—"), (field.Property, field.Label, field.EmptyValue));

        var expansion = roles.Expansion!;
        // The expansion's item id parameter comes from the second argument of WithExpansion, and
        // its parent id parameter from WithParentIdParameter.
        Assert.Equal(("permissions.list", "userId", "roleId"), (expansion.LoadActionId, expansion.ParentIdParameter, expansion.ItemIdParameter));
        Assert.Equal(("permissions", "code", "Nothing granted"), (expansion.ItemsProperty, expansion.ItemTitleProperty, expansion.EmptyText));
        Assert.Equal(("area", "level"), (expansion.ItemDescriptionProperty, expansion.ItemAsideProperty));
        var expansionField = Assert.Single(expansion.Fields);
        // An explicit empty value replaces the dash default.
        Assert.Equal(("area", "Area", "-"), (expansionField.Property, expansionField.Label, expansionField.EmptyValue));

        var preview = Assert.Single(collection.PreviewSections);
        // A preview section whose WithLoadAction gets only an action id ends up with id as its
        // parent id parameter.
        Assert.Equal(("groups", "Groups", "groups.list", "id"), (preview.Id, preview.Title, preview.LoadActionId, preview.ParentIdParameter));
    }
}
