/*
 * Starts the server. It initializes the assembly and config-table helpers, creates a log named
 * "Server", then awaits Entry.Start. Any exception is written to standard error, and the process
 * exits with code 1.
 */
using Fantasy;
using Fantasy.Platform.Net;
using MELVIFEN.ConfigTable;

internal class Program
{
    private static async Task Main(string[] args)
    {
        try
        {
            AssemblyHelper.Initialize();
            ConfigTableHelper.Initialize();
            Fantasy.NLog log = new Fantasy.NLog("Server");
            await Entry.Start(log);
        }
        catch (Exception e)
        {
            var error = $"服务器初始化过程中发生致命错误：{e}";
            Console.Error.WriteLine(error);
            Environment.Exit(1);
        }
    }
}
