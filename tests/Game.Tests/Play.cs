// Test harness: each test is a new program run of the game as the example joins it, against the
// server stand-in on loopback, driven by the player's commands.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    protected readonly string dataFile = Path.GetTempFileName();
    protected GameServer server;
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        File.Delete(dataFile);
        StartServer();
        Player.output = output;
        Application.systemLanguage = SystemLanguage.English;
    }

    protected void StartServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = new GameServer(port, dataFile);
        Scenes.serverUrl = server.Url;
    }

    /// <summary>A new program run, up to the Lobby.</summary>
    protected void Boot(int seed = 1)
    {
        Scenes.NewRun(seed);
        Engine.Run(6f, Player.frame);
        Assert.Equal("Lobby", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    /// <summary>From the Lobby to the Map: a new player's ally (id 1) into party slot 0, the level
    /// through its mode button (Normal, Hard or Nightmare) and any shop taps (e.g.
    /// "MenuBuyItemsManager.Items 1"), Ready, then Random seeded before the level places its events.</summary>
    protected void ToMap(int level, int seed = 1, string mode = "Normal", params string[] shop)
    {
        Do("MenuAlliesManager.ButtonSelecSlot 0", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip",
            "ButtonsManager.OpenMenu 5", "SelecMapManager.Button" + mode + "Mode " + level);
        Do(shop);
        Do("SelecMapManager.Ready", "seed " + seed, "wait 0.1");
        Assert.Equal("Map", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    /// <summary>Runs the commands; returns what they printed.</summary>
    protected string Do(params string[] lines)
    {
        int start = output.GetStringBuilder().Length;
        foreach (var l in lines) Player.Do(l);
        return output.ToString().Substring(start);
    }

    protected static T Find<T>() where T : class { return Scenes.Find<T>(); }

    protected static Ally Ally(int id) { return InitManager.allyRoster.First(a => a.Id == id); }

    public void Dispose()
    {
        server.Dispose();
        File.Delete(dataFile);
    }
}
