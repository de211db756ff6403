/*
 * Tests the action builders through Built.Action and Built.Screen. It covers how an action's kind,
 * transport, execution and response settle when calls overlap or conflict, and how inline forms
 * map their fields and option sources. Several facts chain calls in an order chosen so that the
 * last call decides the result.
 */
using Solo.Admin.SDK.Kinds;

namespace Solo.Admin.SDK.Tests;

public sealed class ActionTests
{
    [Fact]
    public void ActionPanelScreen_BuildsButtonAndFormActions()
    {
        // The export chain calls WithoutTransport and then WithTransport, so the later call
        // decides RequiresTransport; the reset action calls WithInlineForm with no configure
        // delegate.
        var screen = Built.Screen(service => service.AddActionPanelScreen("tools", "Tools", "/tools", panel => panel
            .WithDescription("Maintenance")
            .AddPermissionHint("tools.run")
            .AddAction("export", "Export", action => action
                .AsButton()
                .WithButtonTitle("Download")
                .WithDescription("Exports every user")
                .WithoutTransport()
                .WithTransport("POST", "/users/export")
                .WithExecution("GET", "/internal/export")
                .WithFileResponse("users.csv", "text/csv")
                .WithConfirmation("Export all?", "An export is running")
                .WithAvailabilityProperty("canExport")
                .AddPermissionHint("users.export")
                .ReloadOnSuccess()
                .OpenResultItem("userId")
                .WithOneTimeSecret("password"))
            .AddAction("reset", "Reset", action => action
                .WithInlineForm()
                .WithoutTransport()
                .WithResponseKind(OperationResponseKinds.Json))));

        Assert.Equal(("tools", ScreenKinds.ActionPanel, "/tools", "Tools"), (screen.Id, screen.Kind, screen.Route, screen.Title));
        Assert.Equal("Maintenance", screen.Description);
        Assert.Equal(["tools.run"], screen.PermissionHints);
        var export = screen.ActionPanel!.Actions[0];
        // WithButtonTitle replaces the title given to AddAction, so Export becomes Download.
        Assert.Equal(("export", ActionKinds.Button, "Download", "Exports every user"), (export.Id, export.Kind, export.Title, export.Description));
        // True because WithTransport came after WithoutTransport and set the flag again.
        Assert.True(export.RequiresTransport);
        Assert.Equal(("POST", "/users/export"), (export.Transport!.Method, export.Transport.Path));
        // Execution is kept separately from Transport; WithExecution does not touch the transport
        // set before it.
        Assert.Equal(("GET", "/internal/export"), (export.Execution!.Method, export.Execution.Path));
        Assert.Equal(OperationResponseKinds.File, export.Response.Kind);
        Assert.Equal(("users.csv", "text/csv"), (export.Response.File!.FileName, export.Response.File.ContentType));
        // WithConfirmation takes the confirmation label first and the conflict message second.
        Assert.Equal(("Export all?", "An export is running"), (export.ConfirmationLabel, export.ConflictMessage));
        Assert.Equal("canExport", export.AllowedProperty);
        Assert.Equal(["users.export"], export.PermissionHints);
        Assert.True(export.ReloadOnSuccess);
        Assert.Equal("userId", export.ResultItemIdProperty);
        Assert.Equal("password", export.OneTimeSecretProperty);

        // Actions keep the order in which AddAction was called.
        var reset = screen.ActionPanel.Actions[1];
        Assert.Equal(("reset", ActionKinds.Form, "Reset"), (reset.Id, reset.Kind, reset.Title));
        Assert.NotNull(reset.Form);
        // WithInlineForm without a delegate still creates a form, just with no fields.
        Assert.Empty(reset.Form.Fields);
        Assert.False(reset.RequiresTransport);
        Assert.Equal(OperationResponseKinds.Json, reset.Response.Kind);
    }

    [Fact]
    public void Action_TransportAndExecutionNeedBothMethodAndPath()
    {
        // With no configuration the builder reports RequiresTransport true, although the property
        // defaults to false on ActionDefinition, while Transport and Execution stay null.
        var unset = Built.Action(action => { });
        Assert.True(unset.RequiresTransport);
        Assert.Null(unset.Transport);
        Assert.Null(unset.Execution);

        // A null path or a null method is accepted without throwing, but the transport or
        // execution is then not stored at all.
        var partial = Built.Action(action => action.WithTransport("POST", null!).WithExecution(null!, "/run"));
        Assert.Null(partial.Transport);
        Assert.Null(partial.Execution);

        // WithoutTransport after WithTransport both clears the flag and drops the stored
        // transport.
        var cleared = Built.Action(action => action.WithTransport("POST", "/run").WithoutTransport());
        Assert.False(cleared.RequiresTransport);
        Assert.Null(cleared.Transport);
    }

    [Fact]
    public void Action_LastOfButtonAndFormWins_AndKindIsEmptyWithNeither()
    {
        // AsButton after WithInlineForm switches the kind and discards the form; the reverse order
        // keeps the form and its title.
        var button = Built.Action(action => action.WithInlineForm(form => form.WithTitle("Reason")).AsButton());
        Assert.Equal(ActionKinds.Button, button.Kind);
        Assert.Null(button.Form);

        var form = Built.Action(action => action.AsButton().WithInlineForm(form => form.WithTitle("Reason")));
        Assert.Equal(ActionKinds.Form, form.Kind);
        Assert.Equal("Reason", form.Form!.Title);

        // With neither call the kind stays an empty string rather than a default kind.
        var neither = Built.Action(action => action.WithDescription("Runs it"));
        Assert.Equal(string.Empty, neither.Kind);
        Assert.Null(neither.Form);
    }

    [Fact]
    public void Action_ResponseKindClearsFileResponse()
    {
        // An untouched action reports the None response kind with no file metadata.
        var unset = Built.Action(action => { });
        Assert.Equal(OperationResponseKinds.None, unset.Response.Kind);
        Assert.Null(unset.Response.File);

        // Setting another response kind after WithFileResponse drops the file name and content
        // type.
        var json = Built.Action(action => action.WithFileResponse("a.csv", "text/csv").WithResponseKind(OperationResponseKinds.Json));
        Assert.Equal(OperationResponseKinds.Json, json.Response.Kind);
        Assert.Null(json.Response.File);
    }

    [Fact]
    public void InlineForms_BuildFieldsThroughActionsAndEntityEditors()
    {
        // One form covers each option source: WithOptions with all five arguments,
        // WithRemoteOptions with only action, description and availability properties, and
        // WithDropdownOptions with auto-selection turned off.
        var form = Built.Action(action => action.WithInlineForm(form => form
            .WithTitle("Invite")
            .WithSubmitLabel("Send")
            .AddField("email", FieldKinds.Email, "E-mail", field => field
                .WithDescription("Work address")
                .WithAttention()
                .WithPlaceholder("name@example.org")
                .WithDefaultValue("admin@example.org")
                .WithValueProperty("email")
                .WithReadOnlyProperty("emailLocked")
                .WithMaxLength(120))
            .AddField("note", FieldKinds.Text, "Note", field => field.AsReadOnly().WithMultiline())
            .AddField("team", FieldKinds.Select, "Team", field => field.WithOptions("teams", "rows", "key", "title", "q"))
            .AddField("owner", FieldKinds.Select, "Owner", field => field.WithRemoteOptions("owners", "mail", "active"))
            .AddField("role", FieldKinds.Select, "Role", field => field.WithDropdownOptions("roles", autoSelectSingleOption: false))
            .RequireAny("Give an e-mail or a note", "email", "note"))).Form!;

        Assert.Equal(("Invite", "Send"), (form.Title, form.SubmitLabel));
        // Fields keep the order in which AddField was called.
        Assert.Equal(["email", "note", "team", "owner", "role"], form.Fields.Select(x => x.Id));
        var email = form.Fields[0];
        Assert.Equal((FieldKinds.Email, "E-mail", "Work address"), (email.Kind, email.Label, email.Description));
        Assert.True(email.Attention);
        Assert.Equal(("name@example.org", "admin@example.org"), (email.Placeholder, email.DefaultValue));
        Assert.Equal(("email", "emailLocked", 120), (email.ValueProperty, email.ReadOnlyProperty, email.MaxLength));
        Assert.True(form.Fields[1].ReadOnly);
        Assert.True(form.Fields[1].Multiline);

        var team = form.Fields[2].Options!;
        // WithOptions maps its five arguments, in order, to the action id and the items, value,
        // label and search properties.
        Assert.Equal(("teams", "rows", "key", "title", "q"), (team.ActionId, team.ItemsProperty, team.ValueProperty, team.LabelProperty, team.SearchParameter));
        var owner = form.Fields[3].Options!;
        // WithRemoteOptions fills the rest with items, id, name and search, and turns on
        // ServerSearch.
        Assert.Equal(("owners", "items", "id", "name", "search"), (owner.ActionId, owner.ItemsProperty, owner.ValueProperty, owner.LabelProperty, owner.SearchParameter));
        Assert.True(owner.ServerSearch);
        Assert.Equal(("mail", "active"), (owner.DescriptionProperty, owner.AvailableProperty));
        var role = form.Fields[4].Options!;
        Assert.Equal("roles", role.ActionId);
        Assert.True(role.UseDropdown);
        Assert.False(role.AutoSelectSingleOption);

        // RequireAny makes one group holding its message and the field ids that follow it.
        var group = Assert.Single(form.RequireAnyFieldGroups);
        Assert.Equal("Give an e-mail or a note", group.Message);
        Assert.Equal(["email", "note"], group.FieldIds);

        var editor = Built.Collection(screen => screen.WithEntityEditor("Edit user", "Edit", "users.save", form => form
            .AddField("name", FieldKinds.Text, "Name"))).EntityEditor!;
        // WithEntityEditor takes the title, open label and save action id, and its form takes the
        // same AddField calls as an inline form.
        Assert.Equal(("Edit user", "Edit", "users.save"), (editor.Title, editor.OpenLabel, editor.SaveActionId));
        Assert.Equal("Name", Assert.Single(editor.Form.Fields).Label);
    }
}
