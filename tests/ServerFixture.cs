/*
 * Hosts the server inside the test process and gives the tests a small client for the outer
 * network. xUnit builds one ServerFixture for the Server collection; its constructor starts every
 * scene from Fantasy.config.json. The static helpers chain Authentication login, token decoding
 * and Gate login into Enter. TestClient owns one TCP connection with a background receive loop.
 * The loop hands each frame either to the pending Call with the same rpc id or to a notice list
 * that Notice polls, and both collections share one lock.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Sockets;
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
using MELVIFEN.ConfigTable;
using Xunit;

namespace Tests;

/// <summary>Starts the server in this process the way Program.Main does, once for all tests.</summary>
public sealed class ServerFixture
{
    public const int AuthenticationPort = 20001, GatePort = 20003, HttpPort = 20080;
    /// <summary>
    /// Shared counter behind NewName; it is only incremented through Interlocked, so parallel
    /// callers never get the same number.
    /// </summary>
    private static int _accounts;

    public ServerFixture()
    {
        AssemblyHelper.Initialize();
        ConfigTableHelper.Initialize();
        // The task returned by Entry.Start is dropped, so the constructor doesn't wait for the
        // server to stop.
        Entry.Start(new Fantasy.NLog("Server"));
    }

    /// <summary>
    /// First throws when no scene of that type exists, so a wrong type fails loudly instead of
    /// yielding null.
    /// </summary>
    public static Scene Scene(int sceneType) => Fantasy.Scene.Scenes.Values.First(s => s.SceneType == sceneType);

    /// <summary>Runs the function on the server's logic thread.</summary>
    public static Task<T> OnLogic<T>(Func<T> func) => LogicThread.Instance.Invoke(func);

    public static Task<T> OnLogicAsync<T>(Func<FTask<T>> func) => LogicThread.Instance.InvokeAsync(func);

    /// <summary>
    /// For example, the third call in process 4120 with prefix "gate" gives "gate3_4120". The
    /// process id keeps names from different runs apart.
    /// </summary>
    public static string NewName(string prefix) => $"{prefix}{Interlocked.Increment(ref _accounts)}_{Environment.ProcessId}";

    /// <summary>Account login, then Gate login with the token: a client on the Gate.</summary>
    public static async Task<(TestClient Client, long RoleId)> Enter(string name = null)
    {
        // Uses the name as the password too, so calling Enter again with the same name logs in to
        // the same account.
        var token = await Token(name ?? NewName("player"));
        var gate = await TestClient.Connect(GatePort);
        var response = await gate.Call<G2C_LoginResponse>(new C2G_LoginRequest { ToKen = token });
        // Any non-zero code fails the calling test right here, so callers can rely on the returned
        // client being logged in.
        Assert.Equal(0u, response.ErrorCode);
        return (gate, response.RoleId);
    }

    public static async Task<string> Token(string name)
    {
        using var client = await TestClient.Connect(AuthenticationPort);
        var response = await client.Call<A2C_LoginResponse>(new C2A_LoginRequest { Username = name, Password = name });
        Assert.Equal(0u, response.ErrorCode);
        return response.ToKen;
    }

    /// <summary>
    /// Decodes the token without validating it, only to read its claims.
    /// </summary>
    public static JwtPayload Payload(string token) => new JwtSecurityTokenHandler().ReadJwtToken(token).Payload;
}

/// <summary>
/// Binds ServerFixture to the Server collection as a collection fixture; xUnit runs the tests
/// within one collection one at a time.
/// </summary>
[CollectionDefinition("Server")]
public sealed class ServerCollection : ICollectionFixture<ServerFixture> { }

/// <summary>A client of the outer network, written from the frame in the README.</summary>
public sealed class TestClient : IDisposable
{
    private readonly TcpClient _tcp;
    private readonly NetworkStream _stream;
    /// <summary>
    /// Pending calls keyed by rpc id. The _calls lock also guards _notices, because the receive
    /// loop and Notice both touch the two collections.
    /// </summary>
    private readonly Dictionary<uint, TaskCompletionSource<IMessage>> _calls = new();
    private readonly List<IMessage> _notices = new();
    private uint _rpcId;
    public readonly TaskCompletionSource<bool> Closed = new();

    private TestClient(TcpClient tcp)
    {
        _tcp = tcp;
        _stream = tcp.GetStream();
        // The receive loop starts before Connect returns, so no frame the server sends is missed.
        Task.Run(Receive);
    }

    public static async Task<TestClient> Connect(int port)
    {
        var tcp = new TcpClient();
        await tcp.ConnectAsync("127.0.0.1", port);
        return new TestClient(tcp);
    }

    private async Task Receive()
    {
        try
        {
            while (true)
            {
                var (_, rpcId, message) = await MessageCodec.Read(_stream);
                lock (_calls)
                {
                    // A frame whose rpc id is 0, or which matches no pending call, is stored as a
                    // notice; it stays there until a Notice call takes it.
                    if (rpcId != 0 && _calls.Remove(rpcId, out var call)) call.TrySetResult(message);
                    else _notices.Add(message);
                }
            }
        }
        catch (Exception)
        {
            // Any failure ends the loop, whether the server closed the connection or Dispose was
            // called, and marks the client as closed.
            Closed.TrySetResult(true);
        }
    }

    /// <summary>
    /// Sends with rpc id 0, so any reply is treated as a notice rather than completing a call.
    /// </summary>
    public void Send(IMessage message) => _stream.Write(MessageCodec.Encode(message, 0));

    public async Task<T> Call<T>(IMessage request) where T : IResponse
    {
        // Continuations run asynchronously, so the awaiting test doesn't run inline inside the
        // receive loop's lock and stall further reads.
        var tcs = new TaskCompletionSource<IMessage>(TaskCreationOptions.RunContinuationsAsynchronously);
        uint rpcId;
        lock (_calls)
        {
            // Rpc ids start at 1, which keeps 0 free to mean a message that isn't a call.
            rpcId = ++_rpcId;
            _calls[rpcId] = tcs;
        }

        _stream.Write(MessageCodec.Encode(request, rpcId));
        // Throws TimeoutException if no reply with this id arrives within ten seconds.
        return (T)await tcs.Task.WaitAsync(TimeSpan.FromSeconds(10));
    }

    /// <summary>Waits for a notice of type T that matches, and takes it.</summary>
    public async Task<T> Notice<T>(Func<T, bool> match = null, int timeoutMs = 5000) where T : IMessage
    {
        var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        while (DateTime.UtcNow < until)
        {
            lock (_calls)
            {
                // Takes the oldest stored notice of type T that passes the match; removing it lets
                // a later wait find the next one.
                var found = _notices.OfType<T>().FirstOrDefault(n => match == null || match(n));
                if (found != null)
                {
                    _notices.Remove(found);
                    return found;
                }
            }

            // Checks every 20 ms until the deadline, so a notice is noticed within about 20 ms of
            // arriving.
            await Task.Delay(20);
        }

        // Gives null on timeout, which is how the tests assert that a notice was never delivered.
        return default;
    }

    public void Dispose() => _tcp.Dispose();
}
