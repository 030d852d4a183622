// Plain stand-in for the game's server (not the real server): a small HTTP server on 127.0.0.1
// that answers the calls APIManager makes. POST /identity {playerName} gives the player's tokens,
// GET /state/{playerToken} the saved state (404 for a new player), POST /state/{playerToken}
// stores it, GET /ping answers. Saved states are kept in a JSON file, so a second start finds them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

public class GameServer : IDisposable
{
    private class Store
    {
        public Dictionary<string, string> tokens { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> states { get; set; } = new Dictionary<string, string>();
    }

    private readonly HttpListener listener = new HttpListener();
    private readonly string dataFile;
    private readonly Store store;

    public string Url { get; }

    /// <summary>Starts listening on 127.0.0.1:port; dataFile keeps the saved states.</summary>
    public GameServer(int port, string dataFile)
    {
        this.dataFile = dataFile;
        store = File.Exists(dataFile) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(dataFile)) : new Store();
        Url = "http://127.0.0.1:" + port;
        listener.Prefixes.Add(Url + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = listener.GetContext(); } catch (Exception) { return; }
            try { Answer(ctx); } catch (Exception) { ctx.Response.StatusCode = 500; }
            ctx.Response.Close();
        }
    }

    private void Answer(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
        string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
        string reply = "";
        lock (store)
        {
            if (path == "/ping")
                reply = "{}";
            else if (path == "/identity" && ctx.Request.HttpMethod == "POST")
            {
                string name = JsonDocument.Parse(body).RootElement.GetProperty("playerName").GetString() ?? "";
                if (!store.tokens.TryGetValue(name, out string token))
                {
                    token = Guid.NewGuid().ToString("N");
                    store.tokens[name] = token;
                    Save();
                }
                reply = JsonSerializer.Serialize(new Dictionary<string, string> { ["identityToken"] = name, ["playerToken"] = token });
            }
            else if (path.StartsWith("/state/") && ctx.Request.HttpMethod == "GET")
            {
                if (!store.states.TryGetValue(path.Substring(7), out reply))
                    ctx.Response.StatusCode = 404;
            }
            else if (path.StartsWith("/state/") && ctx.Request.HttpMethod == "POST" && store.tokens.ContainsValue(path.Substring(7)))
            {
                JsonDocument.Parse(body);
                store.states[path.Substring(7)] = body;
                Save();
                reply = "{}";
            }
            else
                ctx.Response.StatusCode = 404;
        }
        byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
        ctx.Response.ContentType = "application/json";
        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }

    private void Save()
    {
        File.WriteAllText(dataFile, JsonSerializer.Serialize(store));
    }

    public void Dispose()
    {
        listener.Close();
    }
}
