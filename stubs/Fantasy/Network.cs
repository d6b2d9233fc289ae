// Stand-in for the Fantasy-Net framework's network, routes and message handlers, written from this project's callers.
// A frame is: uint32 length of what follows, uint32 opcode, uint32 rpc id, protobuf-net body (little endian).
using System.Net.Sockets;
using Fantasy.Assembly;
using Fantasy.Async;
using Fantasy.Entitas;
using Fantasy.Network.Interface;
using Fantasy.Network.Route;
using MongoDB.Bson.Serialization.Attributes;

namespace Fantasy.Network.Interface
{
    public interface IMessage { uint OpCode(); }
    public interface IRequest : IMessage { }
    public interface IResponse : IMessage { uint ErrorCode { get; set; } }
    public interface IRouteMessage : IMessage { }
    public interface IRouteRequest : IRouteMessage, IRequest { }
    public interface IRouteResponse : IResponse { }
    public interface ICustomRoute { int RouteType { get; } }
    public interface ICustomRouteMessage : IRouteMessage { }
    public interface ICustomRouteRequest : IRouteRequest { }
    public interface ICustomRouteResponse : IRouteResponse { }

    public abstract class AMessage : Serialize.ASerialize, IDisposable
    {
        private Scene _scene;
        public Scene GetScene() => _scene;
        internal void SetScene(Scene scene) { _scene = scene; }
        public virtual void Dispose() { }
    }

    /// <summary>A client request served on the session it came in on.</summary>
    public abstract class MessageRPC<TRequest, TResponse> where TRequest : IRequest where TResponse : AMessage, IResponse, new()
    {
        public async FTask Handle(Session session, uint rpcId, uint protocolCode, object message)
        {
            var response = session.Scene.MessagePoolComponent.Rent<TResponse>();
            await Rpc.Serve(response, reply => Run(session, (TRequest)message, response, reply),
                () => { if (!session.IsDisposed) session.Send(response, rpcId); }, GetType().Name);
        }

        protected abstract FTask Run(Session session, TRequest request, TResponse response, Action reply);
    }

    /// <summary>A routed request served by the entity its route id names.</summary>
    public abstract class RouteRPC<TEntity, TRouteRequest, TRouteResponse> where TEntity : Entity
        where TRouteRequest : IRouteMessage where TRouteResponse : AMessage, IResponse, new()
    {
        public async FTask Handle(Session session, Entity entity, uint rpcId, object message)
        {
            var response = entity.Scene.MessagePoolComponent.Rent<TRouteResponse>();
            if (entity is not TEntity target)
            {
                response.ErrorCode = InnerErrorCode.ErrNotFoundRoute;
                session.Send(response, rpcId);
                return;
            }

            await Rpc.Serve(response, reply => Run(target, (TRouteRequest)message, response, reply), () => session.Send(response, rpcId), GetType().Name);
        }

        protected abstract FTask Run(TEntity entity, TRouteRequest request, TRouteResponse response, Action reply);
    }

    /// <summary>A routed one-way message served by the entity its route id names.</summary>
    public abstract class Route<TEntity, TMessage> where TEntity : Entity where TMessage : IRouteMessage
    {
        public async FTask Handle(Session session, Entity entity, uint rpcId, object message)
        {
            try
            {
                if (entity is TEntity target) await Run(target, (TMessage)message);
            }
            catch (Exception e)
            {
                Log.Error($"{GetType().Name}: {e}");
            }
        }

        protected abstract FTask Run(TEntity entity, TMessage message);
    }

    internal static class Rpc
    {
        /// <summary>Runs a request handler and sends its response once: when it calls reply, or when it ends or throws (then with an error code).</summary>
        internal static async FTask Serve(IResponse response, Func<Action, FTask> run, Action send, string handler)
        {
            var replied = false;
            void Reply()
            {
                if (replied) return;
                replied = true;
                send();
            }

            try
            {
                await run(Reply);
            }
            catch (Exception e)
            {
                Log.Error($"{handler}: {e}");
                response.ErrorCode = InnerErrorCode.ErrRpcFail;
            }

            Reply();
        }
    }

    /// <summary>The error codes the stand-in itself answers with.</summary>
    public static class InnerErrorCode
    {
        public const uint ErrRpcFail = 100000001;
        public const uint ErrNotFoundRoute = 100000002;
    }
}

namespace Fantasy.Network
{
    /// <summary>One connection of a scene, or (Reply set) the return path of an inner route call.</summary>
    public class Session : Entity
    {
        private NetworkStream _stream;
        private TcpClient _client;
        internal Action<uint, IMessage> Reply;

        public void Send(IMessage message, uint rpcId = 0)
        {
            if (Reply != null)
            {
                Reply(rpcId, message);
                return;
            }

            if (_stream == null) return;
            var frame = MessageCodec.Encode(message, rpcId);
            try { _stream.Write(frame); }
            catch (Exception e) { Log.Debug($"session {RuntimeId} send failed: {e.Message}"); }
        }

        internal static void Accept(Scene scene, TcpClient client)
        {
            var session = Create<Session>(scene);
            session._client = client;
            session._stream = client.GetStream();
            var runtimeId = session.RuntimeId;
            Task.Run(async () =>
            {
                try
                {
                    while (true)
                    {
                        var (opCode, rpcId, message) = await MessageCodec.Read(session._stream);
                        LogicThread.Instance.Post(() =>
                        {
                            if (session.RuntimeId == runtimeId) MessageDispatcher.FromClient(session, opCode, rpcId, message).Coroutine();
                        });
                    }
                }
                catch (Exception)
                {
                    LogicThread.Instance.Post(() =>
                    {
                        if (session.RuntimeId == runtimeId) session.Dispose();
                    });
                }
            });
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            _client?.Close();
            _client = null;
            _stream = null;
        }
    }

    /// <summary>The addresses, by RouteType, that a client session's routed messages go to.</summary>
    public sealed class RouteComponent : Entity
    {
        private readonly Dictionary<long, long> _addresses = new();
        public void AddAddress(long routeType, long address) => _addresses[routeType] = address;
        public void RemoveAddress(long routeType) => _addresses.Remove(routeType);
        public bool TryGetAddress(long routeType, out long address) => _addresses.TryGetValue(routeType, out address);
    }

    /// <summary>Inner routes, in this process: a scene's RouteId, an entity's RuntimeId or a Gate session's RuntimeId.</summary>
    public sealed class NetworkMessagingComponent
    {
        /// <summary>
        /// Routes reach only scenes and entities of this process: a request to a route id not found
        /// here is answered with ErrNotFoundRoute, where Fantasy would also send it over its inner
        /// network to the process that holds it.
        /// </summary>
        public FTask<IResponse> CallInnerRoute(long routeId, IRouteMessage request) => MessageDispatcher.Route(routeId, request);

        public void SendInnerRoute<T>(long routeId, T message) where T : IMessage => MessageDispatcher.Route(routeId, message).Coroutine();
    }

    /// <summary>The frame of the outer network.</summary>
    public static class MessageCodec
    {
        public static byte[] Encode(IMessage message, uint rpcId)
        {
            using var body = new MemoryStream();
            body.SetLength(12);
            body.Position = 12;
            ProtoBuf.Serializer.NonGeneric.Serialize(body, message);
            var frame = body.ToArray();
            BitConverter.TryWriteBytes(frame.AsSpan(0), frame.Length - 4);
            BitConverter.TryWriteBytes(frame.AsSpan(4), message.OpCode());
            BitConverter.TryWriteBytes(frame.AsSpan(8), rpcId);
            return frame;
        }

        public static async Task<(uint, uint, IMessage)> Read(Stream stream)
        {
            var header = new byte[12];
            await stream.ReadExactlyAsync(header);
            var length = BitConverter.ToInt32(header, 0);
            var opCode = BitConverter.ToUInt32(header, 4);
            var rpcId = BitConverter.ToUInt32(header, 8);
            var body = new byte[length - 8];
            await stream.ReadExactlyAsync(body);
            var type = AssemblyManifest.OpCodeTypes[opCode];
            var message = (IMessage)ProtoBuf.Meta.RuntimeTypeModel.Default.Deserialize(new MemoryStream(body), null, type);
            return (opCode, rpcId, message);
        }
    }
}

namespace Fantasy.Network.Route
{
    /// <summary>Takes client messages to their handlers or route addresses, and routed messages to their entities.</summary>
    public static class MessageDispatcher
    {
        private static uint _rpcId;

        internal static async FTask FromClient(Session session, uint opCode, uint rpcId, IMessage message)
        {
            if (AssemblyManifest.CustomRouteTypes.TryGetValue(opCode, out var routeType))
            {
                var route = session.GetComponent<RouteComponent>();
                long address = 0;
                route?.TryGetAddress(routeType, out address);
                var response = await Route(address, (IRouteMessage)message);
                if (response != null && message is IRequest && !session.IsDisposed) session.Send(response, rpcId);
                return;
            }

            foreach (var resolver in AssemblyManifest.Resolvers)
            {
                if (resolver.MessageHandler(session, rpcId, opCode, message)) return;
            }

            Log.Warning($"no handler for message {opCode} on scene {session.Scene.SceneConfigId}");
        }

        internal static Entity FindEntity(long routeId)
        {
            if (routeId == 0) return null;
            if (Scene.Scenes.TryGetValue(routeId, out var scene)) return scene;
            foreach (var each in Scene.Scenes.Values)
            {
                var entity = each.GetEntity(routeId);
                if (entity != null) return entity;
            }

            return null;
        }

        /// <summary>Delivers a routed message; for a request, answers its response (an error response when nothing serves it).</summary>
        internal static async FTask<IResponse> Route(long routeId, IMessage message)
        {
            var opCode = message.OpCode();
            var entity = FindEntity(routeId);
            if (entity is Session { Reply: null } clientSession)
            {
                clientSession.Send(message);
                return null;
            }

            if (entity != null)
            {
                var rpcId = ++_rpcId;
                IResponse response = null;
                var replySession = new Session { Reply = (_, reply) => response = (IResponse)reply };
                foreach (var resolver in AssemblyManifest.Resolvers)
                {
                    if (await resolver.RouteMessageHandler(replySession, entity, rpcId, opCode, message))
                    {
                        return message is IRequest ? response ?? ErrorResponse(opCode, InnerErrorCode.ErrRpcFail) : null;
                    }
                }
            }

            Log.Warning($"no route {routeId} for message {opCode}");
            return message is IRequest ? ErrorResponse(opCode, InnerErrorCode.ErrNotFoundRoute) : null;
        }

        private static IResponse ErrorResponse(uint requestOpCode, uint errorCode)
        {
            var response = (IResponse)Activator.CreateInstance(AssemblyManifest.ResponseTypes[requestOpCode]);
            response.ErrorCode = errorCode;
            return response;
        }
    }
}
