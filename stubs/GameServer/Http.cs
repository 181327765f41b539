// Stand-in for the game's server, written for this project (the real server is not available).
// HTTP side: POST /login, GET /assets/<a.csv>[/<b.csv>...], POST /facebook, POST /googleplay,
// with JSON as the client's JsonFx code writes and reads it.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Pathfinding.Serialization.JsonFx;

namespace OceanServer
{
    public sealed partial class GameServer
    {
        HttpListener m_http;
        Thread m_httpThread;

        void BindHttp(int port)
        {
            m_http = new HttpListener();
            m_http.Prefixes.Add("http://" + LocalHost + ":" + port + "/");
            m_http.Start();
        }

        void CloseHttp()
        {
            HttpListener http = Interlocked.Exchange(ref m_http, null);
            if (http != null)
            {
                try { http.Close(); } catch (ObjectDisposedException) { }
            }
        }

        void StartHttp()
        {
            HttpListener http = m_http;
            m_httpThread = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = http.GetContext();
                    }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                    {
                        return;
                    }
                    Task.Run(() => Serve(context));
                }
            }) { IsBackground = true, Name = "http" };
            m_httpThread.Start();
        }

        void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            try
            {
                if (request.HttpMethod == "POST" && path == "/login")
                {
                    var login = ReadJson<LoginRequest>(request);
                    Log("HTTP <- POST /login account=" + (login.OceanAccountID ?? "-") + " selected=" + (login.SelectedAccount ?? "-") + " version=" + login.Version);
                    LoginResponse response = Login(login);
                    Log("HTTP -> login " + (LoginStatus)response.Status +
                        (response.LoginInfo != null ? " account=" + response.LoginInfo.AccountID + " session=" + response.LoginInfo.SessionID : "") +
                        (response.Accounts != null ? " accounts=" + response.Accounts.Length : "") +
                        (response.Error != null ? " error=\"" + response.Error + "\"" : ""));
                    WriteJson(context, response);
                }
                else if (request.HttpMethod == "GET" && path.StartsWith("/assets/", StringComparison.Ordinal))
                {
                    ServeAssets(context, path.Substring("/assets/".Length));
                }
                else if (request.HttpMethod == "POST" && path == "/facebook")
                {
                    var info = ReadJson<FaceBookInfo>(request);
                    Log("HTTP <- POST /facebook user=" + info.UserID);
                    string token;
                    int status = Link(Platform.FaceBook, info.UserID, info.AccessToken, out token);
                    Log("HTTP -> facebook " + (FaceBookStatus)status);
                    WriteJson(context, new FaceBookResponse { Status = status, Token = token });
                }
                else if (request.HttpMethod == "POST" && path == "/googleplay")
                {
                    var info = ReadJson<GooglePlayInfo>(request);
                    Log("HTTP <- POST /googleplay user=" + info.UserID);
                    string token;
                    int status = Link(Platform.GooglePlay, info.UserID, info.SingleUseToken, out token);
                    Log("HTTP -> googleplay " + (GooglePlayStatus)status);
                    WriteJson(context, new GooglePlayResponse { Status = status, Token = token });
                }
                else
                {
                    Log("HTTP <- " + request.HttpMethod + " " + path + ": not found");
                    Answer(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
            }
            catch (Exception e) when (e is Newtonsoft.Json.JsonException || e is InvalidDataException)
            {
                Log("HTTP <- " + request.HttpMethod + " " + path + ": bad request (" + e.Message + ")");
                Answer(context, 400, "text/plain", Encoding.UTF8.GetBytes("bad request"));
            }
            catch (HttpListenerException)
            {
                // The client went away.
            }
        }

        /// <summary>
        /// One file as plain text, or several as the Downloader's multi-request body: for each file
        /// in the order asked, its byte length (int32 little-endian) and its UTF-8 bytes.
        /// </summary>
        void ServeAssets(HttpListenerContext context, string names)
        {
            string[] parts = names.Split('/', StringSplitOptions.RemoveEmptyEntries);
            var files = new ServerData.DataFile[parts.Length];
            for (int i = 0; i < parts.Length; ++i)
            {
                if (!m_data.Files.TryGetValue(Uri.UnescapeDataString(parts[i]), out files[i]))
                {
                    Log("HTTP <- GET /assets/" + names + ": no file " + parts[i]);
                    Answer(context, 404, "text/plain", Encoding.UTF8.GetBytes("no asset " + parts[i]));
                    return;
                }
            }
            if (files.Length == 0)
            {
                Answer(context, 404, "text/plain", Encoding.UTF8.GetBytes("no asset named"));
                return;
            }
            Log("HTTP <- GET /assets: " + string.Join(" ", parts));
            if (files.Length == 1)
            {
                Answer(context, 200, "text/plain; charset=utf-8", files[0].Bytes);
                return;
            }
            var body = new MemoryStream();
            foreach (ServerData.DataFile file in files)
            {
                body.Write(BitConverter.GetBytes(file.Bytes.Length), 0, 4);
                body.Write(file.Bytes, 0, file.Bytes.Length);
            }
            Answer(context, 200, "application/octet-stream", body.ToArray());
        }

        static T ReadJson<T>(HttpListenerRequest request) where T : class
        {
            string text;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                text = reader.ReadToEnd();
            var value = string.IsNullOrWhiteSpace(text) ? null : new JsonReader(text).Deserialize(typeof(T)) as T;
            if (value == null)
                throw new InvalidDataException("no " + typeof(T).Name + " in the body");
            return value;
        }

        static void WriteJson(HttpListenerContext context, object value)
        {
            var json = new StringBuilder();
            new JsonWriter(json).Write(value);
            Answer(context, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json.ToString()));
        }

        static void Answer(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }
    }
}
