using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace OceanHost
{
    /// <summary>
    /// Starts the client: registers the first scene and the prefabs, loads scene 0, and runs the
    /// frame loop at 30 frames a second. A key press (or a line on standard input) is the touch on
    /// the title screen.
    ///   OceanHost --server http://127.0.0.1:8080 [--seconds N] [--prefs FILE] [--touch]
    /// </summary>
    public static class Program
    {
        const float FrameSeconds = 1.0f / 30.0f;

        public static int Main(string[] args)
        {
            string server = "http://127.0.0.1:8080";
            double seconds = double.PositiveInfinity;
            bool touchAtOnce = false;
            for (int i = 0; i < args.Length; ++i)
            {
                switch (args[i])
                {
                    case "--server": server = args[++i]; break;
                    case "--seconds": seconds = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture); break;
                    case "--prefs": PlayerPrefs.FilePath = args[++i]; break;
                    case "--touch": touchAtOnce = true; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            ServerEnvironment.ServerURL = server.TrimEnd('/');

            Scenes.Register();
            SceneManager.LoadScene(0);

            int touches = touchAtOnce ? 1 : 0;
            Thread input = new Thread(() =>
            {
                while (Console.In.ReadLine() != null)
                    Interlocked.Increment(ref touches);
            }) { IsBackground = true };
            input.Start();

            Bootstrap.State? status = null;
            string scene = null;
            bool shown = false;
            Stopwatch clock = Stopwatch.StartNew();
            long frame = 0;
            while (clock.Elapsed.TotalSeconds < seconds && !EngineHost.QuitRequested)
            {
                // A touch waits until the title screen is there to take it; with --touch every title
                // screen is touched, again after a reboot.
                if ((touches > 0 || touchAtOnce) && Touch())
                    Interlocked.Exchange(ref touches, 0);
                EngineHost.Step(FrameSeconds);

                if (SceneManager.GetActiveScene().name != scene)
                {
                    scene = SceneManager.GetActiveScene().name;
                    Console.WriteLine("[host] scene: " + scene);
                }

                Bootstrap bootstrap = SingletonPersistentBehaviour<Bootstrap>.Instance;
                if (bootstrap != null && bootstrap.Status != status)
                {
                    status = bootstrap.Status;
                    Console.WriteLine("[host] Bootstrap: " + status);
                }

                InstanceController instance = InstanceController.Instance;
                if (instance != null && instance.HasShowMapCalled != shown)
                {
                    shown = instance.HasShowMapCalled;
                    if (shown)
                        PrintMap(instance);
                }

                ++frame;
                double ahead = frame * FrameSeconds - clock.Elapsed.TotalSeconds;
                if (ahead > 0)
                    Thread.Sleep(TimeSpan.FromSeconds(ahead));
            }
            // The quit message goes out with the last frame; then every object is destroyed, as
            // the engine does on quitting, which ends the scripts' own threads.
            EngineHost.ApplicationQuit();
            for (int i = 0; i < 3; ++i)
            {
                EngineHost.Step(FrameSeconds);
                Thread.Sleep(TimeSpan.FromSeconds(FrameSeconds));
            }
            EngineHost.Reset();
            Console.WriteLine("[host] stopped");
            return 0;
        }

        static void PrintMap(InstanceController instance)
        {
            Console.WriteLine("[host] map shown: " + InstanceController.MapData.Name + " (" + InstanceController.MapData.Type + "), player " + InstanceController.PlayerID);
            foreach (Ocean.Data.ResourceType.Type type in Enum.GetValues(typeof(Ocean.Data.ResourceType.Type)))
                Console.WriteLine("[host]   " + type + " = " + OceanResources.Get(type));
            Console.WriteLine("[host]   infamy = " + Captain.Infamy + ", captain level = " + Captain.Level);
        }

        static Splashes s_touched;

        /// <summary>
        /// The touch on the title screen; once per title screen.
        /// </summary>
        static bool Touch()
        {
            Splashes splashes = UnityEngine.Object.FindObjectOfType<Splashes>();
            if (splashes == null || splashes == s_touched)
                return false;
            s_touched = splashes;
            Console.WriteLine("[host] touch");
            splashes.OnClick();
            return true;
        }
    }
}
