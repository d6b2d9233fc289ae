// Stand-in for the Fantasy-Net framework's config and start, written from this project's callers. The config is
// Fantasy.config.json in the output folder: machines, processes, worlds and scenes.
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Fantasy.Assembly;
using Fantasy.Async;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Fantasy.Platform.Net
{
    public sealed class MachineConfig
    {
        public uint Id { get; set; }
        public string OuterIP { get; set; }
    }

    public sealed class ProcessConfig
    {
        public uint Id { get; set; }
        public uint MachineId { get; set; }
    }

    public sealed class SceneConfig
    {
        public uint Id { get; set; }
        public uint ProcessConfigId { get; set; }
        public uint WorldConfigId { get; set; }
        public string SceneTypeString { get; set; }
        public string NetworkProtocol { get; set; }
        public int OuterPort { get; set; }
        public int SceneType => AssemblyManifest.SceneTypes[SceneTypeString];
        public long RouteId => Id;
    }

    internal sealed class FantasyConfig
    {
        public List<MachineConfig> Machines { get; set; }
        public List<ProcessConfig> Processes { get; set; }
        public List<SceneConfig> Scenes { get; set; }

        /// <summary>
        /// Reads JSON with System.Text.Json; Fantasy's own Fantasy.config is XML, so a config
        /// written for it will not load here.
        /// </summary>
        internal static FantasyConfig Load() =>
            JsonSerializer.Deserialize<FantasyConfig>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Fantasy.config.json")));
    }

    public sealed class MachineConfigData
    {
        public static MachineConfigData Instance { get; internal set; }
        internal List<MachineConfig> List;
        public MachineConfig Get(uint id) => List.FirstOrDefault(c => c.Id == id);
    }

    public sealed class ProcessConfigData
    {
        public static ProcessConfigData Instance { get; internal set; }
        internal List<ProcessConfig> List;
        public ProcessConfig Get(uint id) => List.FirstOrDefault(c => c.Id == id);
    }

    public sealed class SceneConfigData
    {
        public static SceneConfigData Instance { get; internal set; }
        internal List<SceneConfig> List;
        public SceneConfig Get(uint id) => List.FirstOrDefault(c => c.Id == id);
        public List<SceneConfig> GetSceneBySceneType(int sceneType) => List.Where(c => c.SceneType == sceneType).ToList();
    }

    public static class Entry
    {
        private static readonly TaskCompletionSource<bool> Stopped = new();

        /// <summary>Creates the scenes of the config on the logic thread, opens their ports and runs until the process stops.</summary>
        public static FTask Start(ILog log)
        {
            Log.Initialize(log);
            var config = FantasyConfig.Load();
            MachineConfigData.Instance = new MachineConfigData { List = config.Machines };
            ProcessConfigData.Instance = new ProcessConfigData { List = config.Processes };
            SceneConfigData.Instance = new SceneConfigData { List = config.Scenes };
            LogicThread.Instance.InvokeAsync(async () =>
            {
                foreach (var sceneConfig in config.Scenes)
                {
                    var scene = await Scene.Create(sceneConfig, sceneConfig.WorldConfigId);
                    var address = IPAddress.Parse(MachineConfigData.Instance.Get(ProcessConfigData.Instance.Get(sceneConfig.ProcessConfigId).MachineId).OuterIP);
                    if (sceneConfig.NetworkProtocol == "HTTP") await StartHttp(address, sceneConfig.OuterPort);
                    else if (sceneConfig.OuterPort != 0) Listen(scene, new IPEndPoint(address, sceneConfig.OuterPort));
                    Log.Info($"Scene {sceneConfig.SceneTypeString} {sceneConfig.Id} created");
                }

                return true;
            }).Wait();
            return new FTask(Stopped.Task);
        }

        private static void Listen(Scene scene, IPEndPoint endPoint)
        {
            var listener = new TcpListener(endPoint);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    client.NoDelay = true;
                    LogicThread.Instance.Post(() => Network.Session.Accept(scene, client));
                }
            });
        }

        private static async FTask StartHttp(IPAddress address, int port)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            var mvc = builder.Services.AddControllers();
            foreach (var assembly in AssemblyManifest.Assemblies.Values) mvc.AddApplicationPart(assembly);
            var app = builder.Build();
            app.MapControllers();
            app.Urls.Add($"http://{address}:{port}");
            // The host takes Ctrl+C and SIGTERM; when it stops, so does the server.
            app.Lifetime.ApplicationStopping.Register(() => Stopped.TrySetResult(true));
            await app.StartAsync();
        }
    }
}
