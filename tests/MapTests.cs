/*
 * Covers room entry, room notices, room creation and room exit in the Map scene, together with the
 * RoomHelper code format. EnterRoom logs a new player in through ServerFixture.Enter and joins
 * room 13AHVL on map 1 by default. Because that room is shared by every test that joins it,
 * notices are always matched by the unit id of interest. Absence of a notice is proven by Notice
 * returning null after a short 500 ms wait.
 */
using Fantasy;
using RALRITIA.Map;
using Xunit;

namespace Tests;

[Collection("Server")]
public class MapTests
{
    /// <summary>
    /// Asserts that the reply lists the entering player's own unit, so callers know the entry
    /// really happened before they wait for notices.
    /// </summary>
    private static async Task<(TestClient Client, long RoleId)> EnterRoom(string code = "13AHVL")
    {
        var (client, roleId) = await ServerFixture.Enter();
        var response = await client.Call<G2C_EnterMapResponse>(new C2G_EnterMapRequest { RoomCode = code, MapId = 1 });
        Assert.Equal(ErrorCode.Success, response.ErrorCode);
        Assert.Contains(response.Units, u => u.Id == roleId);
        return (client, roleId);
    }

    [Fact]
    public async Task EnterRoomNotifiesEveryoneInTheRoom()
    {
        var (a, aId) = await EnterRoom();
        var (b, bId) = await EnterRoom();
        using (a)
        using (b)
        {
            // Both the players already in the room and the newcomer itself receive the notice
            // about the newcomer.
            Assert.NotNull(await a.Notice<Map2C_RoleEnterRoomNotify>(n => n.Info.Id == bId));
            Assert.NotNull(await b.Notice<Map2C_RoleEnterRoomNotify>(n => n.Info.Id == bId));
        }
    }

    [Fact]
    public async Task EnterWithBadCodeOrMapIdAnswers13003()
    {
        var (client, _) = await ServerFixture.Enter();
        using var _ = client;
        // Five refused cases all answer MapRoomIdError: an empty code, an unknown code, map id 0,
        // map id 100, and a well-formed code for room 60000 of service 1007.
        foreach (var (code, mapId) in new[] { ("", 1), ("ZZZZZZ", 1), ("13AHVL", 0), ("13AHVL", 100), (RoomHelper.GenerateCode(1007, 60000), 1) })
        {
            var response = await client.Call<G2C_EnterMapResponse>(new C2G_EnterMapRequest { RoomCode = code, MapId = mapId });
            Assert.Equal(ErrorCode.MapRoomIdError, response.ErrorCode);
        }
    }

    [Fact]
    public async Task CreateRoomAnswersANewCodeForTheMapEntered()
    {
        var (client, _) = await EnterRoom();
        using var _ = client;
        var response = await client.Call<Map2C_CreateRoomResponse>(new C2Map_CreateRoomRequest { MapId = 1 });
        Assert.Equal(ErrorCode.Success, response.ErrorCode);
        RoomHelper.ParseCode(response.RoomCode, out var serviceId, out var roomId);
        // The new code must parse to service 1007 and a room id above 1, so it can't be the shared
        // room 13AHVL, which is room 1.
        Assert.Equal((1007u, true), (serviceId, roomId > 1));
        var other = await client.Call<Map2C_CreateRoomResponse>(new C2Map_CreateRoomRequest { MapId = 2 });
        // Creating a room for map 2 after entering map 1 is refused with MapCreateRoomNotEnter.
        Assert.Equal(ErrorCode.MapCreateRoomNotEnter, other.ErrorCode);
    }

    [Fact]
    public async Task MoveLookAndPropertyReachTheRoom()
    {
        var (a, aId) = await EnterRoom();
        var (b, _) = await EnterRoom();
        using (a)
        using (b)
        {
            a.Send(new C2Map_Move { Position = new Vector3Info { x = 1, y = 2, z = 3 }, Rotation = new Vector3Info(), IsRun = true });
            // Another player in the room sees the move with z = 3, and the mover also gets its own
            // move notice.
            Assert.Equal(3, (await b.Notice<Map2C_MoveNotify>(n => n.Id == aId)).Position.z);
            Assert.NotNull(await a.Notice<Map2C_MoveNotify>(n => n.Id == aId));
            a.Send(new C2Map_Look { Rotation = new Vector3Info { y = 90 } });
            Assert.Equal(90, (await b.Notice<Map2C_LookeNotify>(n => n.Id == aId)).Rotation.y);
            Assert.NotNull(await a.Notice<Map2C_LookeNotify>(n => n.Id == aId));
            a.Send(new C2Map_RolePropertyChange());
            Assert.NotNull(await b.Notice<Map2C_RolePropertyChangeNotify>(n => n.Id == aId));
            // A property change reaches the other players but not its sender, which must see
            // nothing within 500 ms.
            Assert.Null(await a.Notice<Map2C_RolePropertyChangeNotify>(n => n.Id == aId, 500));
        }
    }

    [Fact]
    public async Task ExitRoomStopsItsNotices()
    {
        var (a, _) = await EnterRoom();
        var (b, bId) = await EnterRoom();
        using (a)
        using (b)
        {
            // Exiting with a code that differs from the entered room in its last character is
            // refused, and only the matching code succeeds.
            Assert.Equal(ErrorCode.MapRoomIdError, (await a.Call<G2C_ExitRoomResponse>(new C2G_ExitRoomRequest { RoomCode = "13AHVM" })).ErrorCode);
            Assert.Equal(ErrorCode.Success, (await a.Call<G2C_ExitRoomResponse>(new C2G_ExitRoomRequest { RoomCode = "13AHVL" })).ErrorCode);
            b.Send(new C2Map_Move { Position = new Vector3Info { x = 5 }, Rotation = new Vector3Info() });
            Assert.NotNull(await b.Notice<Map2C_MoveNotify>(n => n.Id == bId));
            // After the exit, b still receives its own move notice while a receives none of b's
            // within 500 ms.
            Assert.Null(await a.Notice<Map2C_MoveNotify>(n => n.Id == bId, 500));
        }
    }

    [Fact]
    public void RoomCodeRoundTripsAndRejectsNonBase36()
    {
        // Room 1 of service 1007 encodes to 13AHVL. Room 65535 must round-trip unchanged, and a
        // code with lowercase letters and a dash must throw ArgumentException.
        Assert.Equal("13AHVL", RoomHelper.GenerateCode(1007, 1));
        RoomHelper.ParseCode(RoomHelper.GenerateCode(1007, 65535), out var serviceId, out var roomId);
        Assert.Equal((1007u, 65535), (serviceId, roomId));
        Assert.Throws<ArgumentException>(() => RoomHelper.ParseCode("13ah-l", out _, out _));
    }
}
