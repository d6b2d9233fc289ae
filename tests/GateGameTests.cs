/*
 * Covers the Gate login with tokens from the Authentication scene and the Game requests routed
 * through the Gate. It also covers the cleanup that follows a disconnect across the Social, Map,
 * Game and Gate scenes. Most tests get a logged-in Gate client from ServerFixture.Enter and then
 * call Game requests on it. Server-side state is inspected only through OnLogic or OnLogicAsync,
 * so each read runs on the logic thread and doesn't race the server. Refused tokens are sent with
 * Send instead of Call, because the test then waits for the session to close rather than for a
 * reply.
 */
using System.IdentityModel.Tokens.Jwt;
using Fantasy;
using RALRITIA;
using RALRITIA.Game;
using Xunit;

namespace Tests;

[Collection("Server")]
public class GateGameTests
{
    /// <summary>
    /// Distinct ConfigIds that a new player must own, kept in ascending order because the test
    /// compares them against a sorted list.
    /// </summary>
    private static readonly uint[] InitItems = { 30001, 30002, 30003, 40001, 50001, 60001, 70002, 80001, 90001, 100001 };

    [Fact]
    public async Task GateLoginAnswersRoleIdAndSavesANewPlayer()
    {
        var name = ServerFixture.NewName("gate");
        var token = await ServerFixture.Token(name);
        using var gate = await TestClient.Connect(ServerFixture.GatePort);
        var response = await gate.Call<G2C_LoginResponse>(new C2G_LoginRequest { ToKen = token });
        Assert.Equal(ErrorCode.Success, response.ErrorCode);
        // The role id answered by the Gate equals the aId claim in the token, so one account maps
        // to one role id.
        Assert.Equal(ServerFixture.Payload(token)["aId"].ToString(), response.RoleId.ToString());
        // Both the Player and its wallet component must already be saved in the Game scene's
        // database under the role id right after the first Gate login.
        var saved = await ServerFixture.OnLogicAsync(() => ServerFixture.Scene(SceneType.Game).World.Database.Query<Player>(response.RoleId));
        Assert.NotNull(saved);
        var wallet = await ServerFixture.OnLogicAsync(() => ServerFixture.Scene(SceneType.Game).World.Database.Query<PlayerWalletComponent>(response.RoleId));
        Assert.NotNull(wallet);
    }

    [Fact]
    public async Task EmptyOrForgedTokenClosesTheSession()
    {
        // An empty token and a token with three segments but no valid content must both make the
        // Gate close the session instead of answering.
        foreach (var token in new[] { "", "a.b.c" })
        {
            using var gate = await TestClient.Connect(ServerFixture.GatePort);
            gate.Send(new C2G_LoginRequest { ToKen = token });
            Assert.True(await gate.Closed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        }
    }

    [Fact]
    public async Task TokenForAnotherGateOrExpiredIsRefused()
    {
        // Builds two tokens on the logic thread using the Authentication scene's own signing
        // credentials. The first comes from the server's helper but with arguments unlike a real
        // login's. The second is a hand-made token whose validity window began two hours ago and
        // ended one hour ago.
        var (other, expired) = await ServerFixture.OnLogic(() =>
        {
            var jwt = ServerFixture.Scene(SceneType.Authentication).GetComponent<AuthenticationJwtComponent>();
            var payload = new JwtPayload { { "aId", 77L }, { "Address", "127.0.0.1:20003" }, { "SceneId", 1003u }, { "Region", 1 } };
            var old = new JwtSecurityToken("QuaroTia", "QuaroTia", payload.Claims, DateTime.UtcNow.AddHours(-2), DateTime.UtcNow.AddHours(-1), jwt.SigningCredentials);
            return (RALRITIA.Authentication.Jwt.AuthenticationJwtHelper.GetToken(jwt.Scene, 77, "127.0.0.1:20003", 9999, 1),
                new JwtSecurityTokenHandler().WriteToken(old));
        });
        foreach (var token in new[] { other, expired })
        {
            using var gate = await TestClient.Connect(ServerFixture.GatePort);
            gate.Send(new C2G_LoginRequest { ToKen = token });
            Assert.True(await gate.Closed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        }
    }

    [Fact]
    public async Task RoutedRequestWithoutAnAddressAnswersAnErrorCode()
    {
        using var gate = await TestClient.Connect(ServerFixture.GatePort);
        // This Gate session never logged in, so the routed Game request has no route to follow and
        // is answered with the inner ErrNotFoundRoute code.
        var response = await gate.Call<Game2C_GetItemsResponse>(new C2Game_GetItemsRequest());
        Assert.Equal(Fantasy.Network.Interface.InnerErrorCode.ErrNotFoundRoute, response.ErrorCode);
    }

    private static async Task<Game2C_GetItemsResponse> Items(TestClient client) =>
        await client.Call<Game2C_GetItemsResponse>(new C2Game_GetItemsRequest());

    [Fact]
    public async Task ItemsAreTheInitItemsWithRigs()
    {
        var (client, _) = await ServerFixture.Enter();
        using var _ = client;
        var items = await Items(client);
        Assert.Equal(ErrorCode.Success, items.ErrorCode);
        // Distinct ConfigIds in order must match InitItems exactly, so a missing or extra kind of
        // item fails the test; the item with ConfigId 100001 must have a Count of 10.
        Assert.Equal(InitItems, items.Items.Select(i => i.ConfigId).Distinct().OrderBy(i => i));
        Assert.Equal(10, items.Items.Single(i => i.ConfigId == 100001).Count);
        var rod = items.Items.First(i => i.ConfigId == 30003);
        // The item with ConfigId 30003 must have exactly one rig, and that rig's bound item ids
        // must resolve to the items with ConfigIds 40001, 60001 and 80001.
        var rig = items.Rigs.Single(r => r.Item == rod.Id);
        var parts = rig.BindItems.Select(id => items.Items.Single(i => i.Id == id).ConfigId).OrderBy(i => i);
        Assert.Equal(new uint[] { 40001, 60001, 80001 }, parts);
    }

    [Fact]
    public async Task RoleInfoHasNameLevelAndTestRoomCode()
    {
        var (client, roleId) = await ServerFixture.Enter();
        using var _ = client;
        var response = await client.Call<Game2C_GetRoleInfoResponse>(new C2Game_GetRoleInfoRequest());
        Assert.Equal(ErrorCode.Success, response.ErrorCode);
        // The fixed nickname, level 99 and room code 13AHVL are expected for every new role, and
        // the answered RoleId must be the one from the Gate login.
        Assert.Equal("王麻子", response.RoleInfo.BaseInfo.NickName);
        Assert.Equal(99, response.RoleInfo.BaseInfo.Level);
        Assert.Equal("13AHVL", response.RoomCode);
        Assert.Equal(roleId, response.RoleInfo.RoleId);
    }

    [Fact]
    public async Task SecondAccountGetsItsOwnItems()
    {
        var (first, _) = await ServerFixture.Enter();
        var (second, _) = await ServerFixture.Enter();
        using (first)
        using (second)
        {
            var a = (await Items(first)).Items.Select(i => i.Id);
            var b = (await Items(second)).Items.Select(i => i.Id);
            // The item ids of two separate accounts must not overlap, so the initial items are
            // created per player rather than shared.
            Assert.Empty(a.Intersect(b));
        }
    }

    [Fact]
    public async Task DisconnectTakesTheAccountOfflineAndLoginAgainKeepsItems()
    {
        var name = ServerFixture.NewName("disconnect");
        var (client, roleId) = await ServerFixture.Enter(name);
        // Enters room 13AHVL first, so the disconnect also has a Map unit and a Social unit to
        // clean up.
        Assert.Equal(ErrorCode.Success, (await client.Call<G2C_EnterMapResponse>(new C2G_EnterMapRequest { RoomCode = "13AHVL", MapId = 1 })).ErrorCode);
        var before = (await Items(client)).Items.Select(i => (i.Id, i.ConfigId, i.Count)).OrderBy(i => i.Id).ToList();
        client.Dispose();

        // Starts from the opposite of the expected end state, so the loop below runs at least
        // once.
        var state = (Social: true, Map: true, Timeout: false, GateUnit: true);
        // Polls every 100 ms, up to 50 times (about five seconds), until the Social, Map and Gate
        // units are gone and the Game player carries an EntityTimeOutComponent.
        for (var i = 0; i < 50 && (state.Social || state.Map || !state.Timeout || state.GateUnit); i++)
        {
            await Task.Delay(100);
            state = await ServerFixture.OnLogic(() => (
                ServerFixture.Scene(SceneType.Social).GetComponent<RALRITIA.Chat.SocialUnitManageComponent>().Units.ContainsKey(roleId),
                ServerFixture.Scene(SceneType.Map).GetComponent<RALRITIA.Map.MapUnitManageComponent>().Units.ContainsKey(roleId),
                ServerFixture.Scene(SceneType.Game).GetComponent<PlayerManageComponent>().Get(roleId)?.GetComponent<EntityTimeOutComponent>() != null,
                ServerFixture.Scene(SceneType.Gate).GetComponent<RALRITIA.Gate.GateUnitManageComponent>().Units.ContainsKey(roleId)));
        }

        // Fails with the last observed state if the cleanup didn't finish within the polling
        // window.
        Assert.Equal((false, false, true, false), state);
        var (again, _) = await ServerFixture.Enter(name);
        using var _ = again;
        var after = (await Items(again)).Items.Select(i => (i.Id, i.ConfigId, i.Count)).OrderBy(i => i.Id).ToList();
        // Logging in again with the same name must give back the same items, compared by (Id,
        // ConfigId, Count) in id order.
        Assert.Equal(before, after);
        // The new login must remove the EntityTimeOutComponent that the disconnect put on the
        // player.
        Assert.False(await ServerFixture.OnLogic(() =>
            ServerFixture.Scene(SceneType.Game).GetComponent<PlayerManageComponent>().Get(roleId)?.GetComponent<EntityTimeOutComponent>() != null));
    }
}
