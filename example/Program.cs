// Starts the game: the server stand-in on loopback, then the boot scene; reads a player's
// commands on standard input (see Player.help) until it ends.
using System;
using System.IO;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = int.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT") ?? "8085");
        string data = Environment.GetEnvironmentVariable("GAME_SERVER_DATA") ?? "game-server.save.json";
        using (var server = Environment.GetEnvironmentVariable("GAME_SERVER_URL") == null ? new GameServer(port, data) : null)
        {
            Scenes.serverUrl = server?.Url ?? Environment.GetEnvironmentVariable("GAME_SERVER_URL");
            Console.WriteLine(Player.help);
            Scenes.NewRun(int.Parse(Environment.GetEnvironmentVariable("GAME_SEED") ?? "1"));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                Console.WriteLine("> " + line);
                Player.Do(line);
            }
        }
    }
}
