// Stand-in for the game's server, written for this project (the real server is not available).
// The start: command line, the operator's console, and the parts every area shares (options, data,
// log, start and stop). Each area of the server is one partial file of GameServer.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace OceanServer
{
    public static class Program
    {
        const string Usage =
            "GameServer --port 8080 [--data Client/data] [--login-status Banned|Suspended|ServerMaintenance|ClientTooOld|MultipleAccounts|...] [--error-message \"...\"]";

        public static int Main(string[] args)
        {
            GameServer.Options options;
            try
            {
                options = GameServer.Options.Parse(args);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }

            using (var server = new GameServer(options, Console.Out))
            {
                server.Start();
                var quit = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; quit.Set(); };
                var console = new Thread(() =>
                {
                    string line;
                    while ((line = Console.In.ReadLine()) != null)
                    {
                        if (!server.Command(line))
                        {
                            quit.Set();
                            return;
                        }
                    }
                    // No console (input closed): the server runs until it is interrupted.
                }) { IsBackground = true };
                console.Start();
                quit.WaitOne();
            }
            return 0;
        }
    }

    public sealed partial class GameServer : IDisposable
    {
        /// <summary>
        /// What the command line sets. Port 0 picks a free port (tests).
        /// </summary>
        public sealed class Options
        {
            public int Port = 8080;
            public string DataFolder = Path.Combine("Client", "data");
            /// <summary>
            /// When set, every login is answered with this status (see Login).
            /// </summary>
            public LoginStatus? LoginStatus;
            public string ErrorMessage;

            public static Options Parse(string[] args)
            {
                var options = new Options();
                for (int i = 0; i < args.Length; ++i)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--port":
                            int port;
                            if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out port) || port > 65535)
                                throw new ArgumentException("--port needs a port number");
                            options.Port = port;
                            break;
                        case "--data":
                            options.DataFolder = value ?? throw new ArgumentException("--data needs a folder");
                            break;
                        case "--login-status":
                            LoginStatus status;
                            if (value == null || !Enum.TryParse(value, true, out status) || !Enum.IsDefined(typeof(LoginStatus), status))
                                throw new ArgumentException("--login-status needs one of: " + string.Join(", ", Enum.GetNames(typeof(LoginStatus))));
                            options.LoginStatus = status;
                            break;
                        case "--error-message":
                            options.ErrorMessage = value ?? throw new ArgumentException("--error-message needs a text");
                            break;
                        default:
                            throw new ArgumentException("unknown argument " + args[i]);
                    }
                    ++i;
                }
                return options;
            }
        }

        const string LocalHost = "127.0.0.1";

        readonly Options m_options;
        readonly TextWriter m_log;
        readonly object m_logLock = new object();
        ServerData m_data;

        /// <summary>
        /// HTTP (TCP) and the realtime side (UDP) use this same port number.
        /// </summary>
        public int Port { get; private set; }

        public string URL
        {
            get { return "http://" + LocalHost + ":" + Port; }
        }

        public GameServer(Options options, TextWriter log)
        {
            m_options = options;
            m_log = log ?? TextWriter.Null;
        }

        public void Start()
        {
            m_data = ServerData.Load(m_options.DataFolder);
            Log("data: " + m_data.Files.Count + " files from " + Path.GetFullPath(m_options.DataFolder) + ", hub map " + m_data.Hub.ID + " (" + m_data.Hub.FileName + ")");
            Bind(m_options.Port);
            StartRealtime();
            StartHttp();
            Log("listening on " + URL + " (HTTP) and udp://" + LocalHost + ":" + Port + " (realtime)" +
                (m_options.LoginStatus.HasValue ? ", every login answered " + m_options.LoginStatus.Value : ""));
            Log("console: kick <reason> | maintenance [minutes] [scope] | changeserver | quit");
        }

        /// <summary>
        /// Binds the UDP socket and the HTTP listener to one port number; with port 0, to the first
        /// free one found.
        /// </summary>
        void Bind(int port)
        {
            for (int attempt = 0; ; ++attempt)
            {
                int candidate = port != 0 ? port : FreeTcpPort();
                try
                {
                    BindUdp(candidate);
                    BindHttp(candidate);
                    Port = candidate;
                    return;
                }
                catch (Exception e) when (port == 0 && attempt < 20 && (e is System.Net.Sockets.SocketException || e is System.Net.HttpListenerException))
                {
                    CloseUdp();
                    CloseHttp();
                }
            }
        }

        static int FreeTcpPort()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            CloseHttp();
            StopRealtime();
        }

        void Log(string line)
        {
            lock (m_logLock)
            {
                m_log.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + line);
                m_log.Flush();
            }
        }
    }
}
