/*
 * Drives the Authentication scene over TCP and its HTTP products endpoint, using TestClient and
 * the shared ServerFixture. The Login helper opens a fresh connection for each request, so only
 * the repeated-request test reuses one client, which is what it takes to reach the per-session
 * frequency check. Account names come from NewName, so tests that share the one running server
 * don't collide. Stored state is read back on the server's logic thread through OnLogicAsync.
 */
using System.Net;
using System.Text;
using Fantasy;
using Xunit;

namespace Tests;

/// <summary>
/// Joins the Server collection, so this class uses the single ServerFixture instance and its
/// already running server instead of starting its own.
/// </summary>
[Collection("Server")]
public class AuthenticationTests
{
    /// <summary>
    /// Each call connects and disposes its own client, so two consecutive Login calls never share a
    /// session and never trip the per-session repeat check.
    /// </summary>
    private static async Task<A2C_LoginResponse> Login(string name, string password)
    {
        using var client = await TestClient.Connect(ServerFixture.AuthenticationPort);
        return await client.Call<A2C_LoginResponse>(new C2A_LoginRequest { Username = name, Password = password });
    }

    [Fact]
    public async Task NewAccountRegistersAndGetsTokenForGate()
    {
        var name = ServerFixture.NewName("new");
        var response = await Login(name, name);
        Assert.Equal(ErrorCode.Success, response.ErrorCode);
        // The payload is read without validating the signature; it must point at the Gate port on
        // loopback and carry the scene id the server puts in real tokens.
        var payload = ServerFixture.Payload(response.ToKen);
        Assert.Equal($"127.0.0.1:{ServerFixture.GatePort}", payload["Address"]?.ToString());
        Assert.Equal("1003", payload["SceneId"]?.ToString());
    }

    [Fact]
    public async Task ExistingAccountLogsInAgainAsTheSameAccount()
    {
        var name = ServerFixture.NewName("again");
        // The first login with an unseen name registers the account. A second one with the same
        // password must resolve to the same aId, and a third with a different password is refused.
        var first = await Login(name, "secret");
        Assert.Equal(ErrorCode.Success, first.ErrorCode);
        var second = await Login(name, "secret");
        Assert.Equal(ErrorCode.Success, second.ErrorCode);
        Assert.Equal(ServerFixture.Payload(first.ToKen)["aId"], ServerFixture.Payload(second.ToKen)["aId"]);
        Assert.Equal(ErrorCode.ErrAccountOrPass, (await Login(name, name)).ErrorCode);
        var stored = await ServerFixture.OnLogicAsync(() =>
            ServerFixture.Scene(SceneType.Authentication).World.Database.First<RALRITIA.Account>(a => a.Username == name));
        // The stored password must not contain the plain text that was sent when the account was
        // registered.
        Assert.DoesNotContain("secret", stored.Password);
    }

    [Fact]
    public async Task WrongPasswordEmptyNameAndRepeatedRequestAnswerTheirCodes()
    {
        var name = ServerFixture.NewName("wrong");
        await Login(name, name);
        Assert.Equal(ErrorCode.ErrAccountOrPass, (await Login(name, "not" + name)).ErrorCode);
        // An empty username is rejected with ErrArgs before any account lookup is asserted.
        Assert.Equal(ErrorCode.ErrArgs, (await Login("", "x")).ErrorCode);

        // Both requests go over one connection: the first succeeds, and the identical second one
        // on that same session is answered with ErrFrequent.
        using var client = await TestClient.Connect(ServerFixture.AuthenticationPort);
        var request = new C2A_LoginRequest { Username = name, Password = name };
        Assert.Equal(ErrorCode.Success, (await client.Call<A2C_LoginResponse>(request)).ErrorCode);
        Assert.Equal(ErrorCode.ErrFrequent, (await client.Call<A2C_LoginResponse>(request)).ErrorCode);
    }

    [Fact]
    public async Task AuthenticationSessionClosesAfterItsTimeout()
    {
        using var client = await TestClient.Connect(ServerFixture.AuthenticationPort);
        var name = ServerFixture.NewName("timeout");
        await client.Call<A2C_LoginResponse>(new C2A_LoginRequest { Username = name, Password = name });
        // After a login the server closes the session on its own; Closed is set when the client's
        // receive loop fails to read, and the test allows six seconds for that.
        Assert.True(await client.Closed.Task.WaitAsync(TimeSpan.FromSeconds(6)));
    }

    [Fact]
    public async Task PostProductsAnswers200AndBadBody400()
    {
        using var http = new HttpClient();
        var url = $"http://127.0.0.1:{ServerFixture.HttpPort}/api/products";
        // A JSON body that binds is accepted with a fixed text, while a body that isn't JSON gets
        // 400 from the model binding.
        var ok = await http.PostAsync(url, new StringContent("""{"Id":1,"Name":"rod"}""", Encoding.UTF8, "application/json"));
        Assert.Equal(HttpStatusCode.OK, ok.StatusCode);
        Assert.Equal("Product created successfully", await ok.Content.ReadAsStringAsync());
        var bad = await http.PostAsync(url, new StringContent("not json", Encoding.UTF8, "application/json"));
        Assert.Equal(HttpStatusCode.BadRequest, bad.StatusCode);
    }
}
