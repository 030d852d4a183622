// Plain stand-in for UnityWebRequest and JsonUtility (not Unity): requests are handed on to
// HttpClient and finish when sent; JSON is handed on to System.Text.Json (public fields).
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    public class UnityWebRequestAsyncOperation
    {
        public bool isDone { get { return true; } }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError }

        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
        private readonly string url, method, body;

        public Result result { get; private set; } = Result.InProgress;
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        private UnityWebRequest(string url, string method, string body) { this.url = url; this.method = method; this.body = body; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET", null); }

        public static UnityWebRequest Post(string uri, string postData, string contentType)
        {
            // contentType is ignored: the body always goes as application/json, unlike Unity,
            // which uses the given type.
            return new UnityWebRequest(uri, "POST", postData);
        }

        /// <summary>
        /// Blocks until the response is in, so isDone is true at once; Unity's returns at once and
        /// completes in later frames.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            try
            {
                var msg = new HttpRequestMessage(new HttpMethod(method), url);
                if (body != null) msg.Content = new StringContent(body, Encoding.UTF8, "application/json");
                using (var resp = client.Send(msg))
                {
                    responseCode = (long)resp.StatusCode;
                    downloadHandler.text = resp.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    result = resp.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                    if (!resp.IsSuccessStatusCode) error = "HTTP/1.1 " + responseCode;
                }
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
            return new UnityWebRequestAsyncOperation();
        }

        public void Dispose() { }
    }
}
