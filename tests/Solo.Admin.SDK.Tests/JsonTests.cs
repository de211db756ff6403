/*
 * Checks that a built manifest serializes the same way under System.Text.Json and Newtonsoft.Json.
 * Each theory runs once per serializer, parses the output back with JsonDocument and reads
 * properties by name. One fact covers values and which unset properties are still written, as null
 * or false. The other covers properties that are left out entirely until set.
 */
using System.Text.Json;
using Solo.Admin.SDK.Builders;
using Solo.Admin.SDK.Definitions;
using Solo.Admin.SDK.Kinds;

namespace Solo.Admin.SDK.Tests;

public sealed class JsonTests
{
    /// <summary>
    /// The names are compared only in Serialize, where any string other than Newtonsoft.Json
    /// selects System.Text.Json.
    /// </summary>
    public static TheoryData<string> Serializers => ["System.Text.Json", "Newtonsoft.Json"];

    [Theory]
    [MemberData(nameof(Serializers))]
    public void Manifest_SerializesWithItsValues(string serializer)
    {
        var manifest = Built.Manifest(service => service
            .AddNavigationItem("nav-tools", "Tools", "tools", "/tools")
            .AddActionPanelScreen("tools", "Tools", "/tools", panel => panel
                .AddAction("import", "Import", action => action
                    .WithTransport("POST", "/import")
                    .WithInlineForm(form => form.AddField("file", FieldKinds.Text, "File")))));

        var json = Serialize(serializer, manifest);

        // The schema version is filled in by the builder; the test never sets it.
        Assert.Equal("1.0", json.GetProperty("SchemaVersion").GetString());
        var service = json.GetProperty("Services")[0];
        Assert.Equal("tools", service.GetProperty("Navigation")[0].GetProperty("ScreenId").GetString());
        var screen = service.GetProperty("Screens")[0];
        // An action panel screen still writes its Collection property, as JSON null.
        Assert.Equal(JsonValueKind.Null, screen.GetProperty("Collection").ValueKind);
        var action = screen.GetProperty("ActionPanel").GetProperty("Actions")[0];
        Assert.Equal("/import", action.GetProperty("Transport").GetProperty("Path").GetString());
        // An action with no response configured serializes its kind as the string None.
        Assert.Equal("None", action.GetProperty("Response").GetProperty("Kind").GetString());
        var field = action.GetProperty("Form").GetProperty("Fields")[0];
        Assert.Equal("File", field.GetProperty("Label").GetString());
        // Unset Attention and Placeholder are written as false and null, unlike the marked
        // properties in the next fact.
        Assert.False(field.GetProperty("Attention").GetBoolean());
        Assert.Equal(JsonValueKind.Null, field.GetProperty("Placeholder").ValueKind);
    }

    [Theory]
    [MemberData(nameof(Serializers))]
    public void MarkedProperties_AreLeftOutWhenUnsetAndWrittenWhenSet(string serializer)
    {
        var unset = Serialize(serializer, BuildCollection(
            field => { },
            section => { },
            suggestionsActionId: null!));
        var set = Serialize(serializer, BuildCollection(
            field => field.WithValueProperty("name").AsReadOnly().WithReadOnlyProperty("locked").WithMultiline().WithMaxLength(40),
            section => section.WithBooleanTabs("active", "Active", "Inactive"),
            suggestionsActionId: "suggest"));

        string[] fieldKeys = ["ValueProperty", "ReadOnly", "ReadOnlyProperty", "Multiline", "MaxLength"];
        // The key is passed as the assertion message, so a failure names the property that was
        // written.
        Assert.All(fieldKeys, key => Assert.False(Field(unset).TryGetProperty(key, out _), key));
        Assert.False(Section(unset).TryGetProperty("BooleanTabs", out _));
        Assert.False(unset.GetProperty("ServerData").TryGetProperty("SuggestionsActionId", out _));

        var field = Field(set);
        Assert.Equal("name", field.GetProperty("ValueProperty").GetString());
        Assert.True(field.GetProperty("ReadOnly").GetBoolean());
        Assert.Equal("locked", field.GetProperty("ReadOnlyProperty").GetString());
        Assert.True(field.GetProperty("Multiline").GetBoolean());
        Assert.Equal(40, field.GetProperty("MaxLength").GetInt32());
        Assert.Equal("active", Section(set).GetProperty("BooleanTabs").GetProperty("Property").GetString());
        Assert.Equal("suggest", set.GetProperty("ServerData").GetProperty("SuggestionsActionId").GetString());
    }

    /// <summary>
    /// Builds a collection with an entity editor holding one field, one preview section and server
    /// data with no filters, so the two delegates and the id decide everything the later assertions
    /// inspect.
    /// </summary>
    private static CollectionDefinition BuildCollection(
        Action<FieldBuilder> field,
        Action<CollectionRelatedSectionBuilder> section,
        string suggestionsActionId) =>
        Built.Collection(screen => screen
            .WithEntityEditor("Edit", "Open", "save", form => form.AddField("name", FieldKinds.Text, "Name", field))
            .AddPreviewSection("roles", "Roles", section)
            .WithServerData(suggestionsActionId, data => { }));

    private static JsonElement Field(JsonElement collection) =>
        collection.GetProperty("EntityEditor").GetProperty("Form").GetProperty("Fields")[0];

    private static JsonElement Section(JsonElement collection) => collection.GetProperty("PreviewSections")[0];

    /// <summary>
    /// Both branches produce a string that is parsed again, so the assertions see the same
    /// JsonElement shape whichever serializer ran.
    /// </summary>
    private static JsonElement Serialize(string serializer, object value) =>
        JsonDocument.Parse(serializer == "Newtonsoft.Json"
            ? Newtonsoft.Json.JsonConvert.SerializeObject(value)
            : JsonSerializer.Serialize(value)).RootElement;
}
