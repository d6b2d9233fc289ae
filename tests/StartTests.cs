/*
 * Checks that the started server has set up its scenes, and that the config table helper loads
 * rows from JSON text. The scene check gathers every probe into one array inside
 * ServerFixture.OnLogic and asserts each entry, so a missing component shows as a false element.
 * The table test loads JSON against this assembly's own row types, then queries by key, by
 * predicate and for a type the JSON leaves out.
 */
using Fantasy;
using MELVIFEN;
using MELVIFEN.ConfigTable;
using Newtonsoft.Json.Linq;
using RALRITIA;
using Xunit;

namespace Tests;

[Collection("Server")]
public class StartTests
{
    [Fact]
    public async Task ScenesHoldTheirComponents()
    {
        // The null-conditional probes turn a missing component into false instead of an exception,
        // so every check still runs.
        var held = await ServerFixture.OnLogic(() => new[]
        {
            ServerFixture.Scene(SceneType.Authentication).GetComponent<AuthenticationComponent>() != null,
            ServerFixture.Scene(SceneType.Authentication).GetComponent<AuthenticationJwtComponent>()?.SigningCredentials != null,
            ServerFixture.Scene(SceneType.Gate).GetComponent<RALRITIA.Gate.GateJWTComponent>()?.TokenValidationParameters != null,
            ServerFixture.Scene(SceneType.Gate).GetComponent<RALRITIA.Gate.GateUnitManageComponent>() != null,
            ServerFixture.Scene(SceneType.Game).GetComponent<RALRITIA.Game.PlayerManageComponent>() != null,
            ServerFixture.Scene(SceneType.Game).GetComponent<RALRITIA.Game.PlayerBasicCacheManageComponent>() != null,
            ServerFixture.Scene(SceneType.Social).GetComponent<RALRITIA.Chat.SocialUnitManageComponent>() != null,
            ServerFixture.Scene(SceneType.Social).GetComponent<RALRITIA.Chat.ChatChannelCenterComponent>() != null,
            ServerFixture.Scene(SceneType.Social).GetComponent<RALRITIA.Chat.MailManageComponent>() != null,
            ServerFixture.Scene(SceneType.Map).GetComponent<RALRITIA.Map.MapUnitManageComponent>() != null,
            ServerFixture.Scene(SceneType.Map).GetComponent<RALRITIA.Map.MapManageComponent>()?.Maps.Count == 99,
            ServerFixture.Scene(SceneType.Map).GetComponent<RALRITIA.Map.RoomManageComponent>()?.TestRoomCode == "13AHVL",
        });
        Assert.All(held, Assert.True);
        // The config row with key 10001 is expected to hold an Amount of 1000.
        Assert.Equal(1000, InitConfig.Get(10001).Amount);
    }
}

/// <summary>A table of this assembly only, so that reloading it leaves the server's tables alone.</summary>
public sealed class TestRowConfig : IConfigTable
{
    public uint Id { get; set; }
    public string Name { get; set; }
    public uint Key => Id;
    public static void ParseJson(JArray arr) => ConfigTableHelper.ParseLine<TestRowConfig>(arr);
}

/// <summary>
/// This type has no entry in the test JSON, so it stands for a table that was never loaded.
/// </summary>
public sealed class AbsentRowConfig : IConfigTable
{
    public uint Id { get; set; }
    public uint Key => Id;
    public static void ParseJson(JArray arr) => ConfigTableHelper.ParseLine<AbsentRowConfig>(arr);
}

[Collection("Server")]
public class ConfigTableTests
{
    [Fact]
    public void TablesAnswerByKeyAndPredicateAndSkipNullRowsAndAbsentTables()
    {
        // The JSON holds a null row, a duplicate Id 2 and an "Other" key that matches no type;
        // loading is given this assembly only.
        ConfigTableHelper.Initialize("""{"TestRowConfig":[{"Id":1,"Name":"a"},null,{"Id":2,"Name":"b"},{"Id":2,"Name":"c"}],"Other":5}""",
            typeof(TestRowConfig).Assembly);
        var table = ConfigTableHelper.Table<TestRowConfig>();
        // Three rows remain from four entries because the null is dropped, and both rows with Id 2
        // are kept.
        Assert.Equal(3, table.Count());
        // Lookup by key returns the earlier duplicate, "b", while Last with a predicate reaches
        // the later one, "c".
        Assert.Equal("b", table.Get(2).Name);
        // A missing key gives null rather than throwing.
        Assert.Null(table.Get(9));
        Assert.Equal("c", table.Last(r => r.Id == 2).Name);
        Assert.Equal(2, table.Count(r => r.Id == 2));
        Assert.Single(table.GetList(r => r.Name == "a"));
        // An absent table yields an empty list, and First without a predicate throws
        // InvalidOperationException.
        Assert.Empty(ConfigTableHelper.Table<AbsentRowConfig>().GetList());
        Assert.Throws<InvalidOperationException>(() => ConfigTableHelper.Table<AbsentRowConfig>().First());
    }
}
