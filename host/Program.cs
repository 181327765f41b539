using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// Starts the client: registers the first scene and the prefabs, loads scene 0, and runs the
    /// frame loop at 30 frames a second. An empty line on standard input is the touch on the title
    /// screen; a line naming a shown object ("OptionsButton", or "name N" for the N-th of that
    /// name) is a touch on it; "A > B" drags the shown object A onto B; "NAME = TEXT" types TEXT
    /// into the shown input field NAME ("NAME =" empties it); "Escape" is the back key, down for
    /// one frame; "NAME @ X Y [S]" presses NAME at its centre, drags to X, Y screen units from
    /// there, holds S seconds (0 when left out) and lets go; "?" prints what the screen shows.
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
            var lines = new ConcurrentQueue<string>();
            Thread input = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    lines.Enqueue(line.Trim());
            }) { IsBackground = true };
            input.Start();

            Bootstrap.State? status = null;
            string scene = null;
            bool shown = false;
            GameObject told = null;
            HubTutorialFlow.State step = HubTutorialFlow.State.None;
            Stopwatch clock = Stopwatch.StartNew();
            long frame = 0;
            while (clock.Elapsed.TotalSeconds < seconds && !EngineHost.QuitRequested)
            {
                // A touch waits until the title screen is there to take it; with --touch every title
                // screen is touched, again after a reboot.
                string line;
                while (lines.TryDequeue(out line))
                {
                    if (line.Length == 0)
                        ++touches;
                    else
                        Line(line);
                }
                if ((touches > 0 || touchAtOnce) && Touch())
                    touches = 0;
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

                // What a page asks of the player: a refused login's dialog or the choice of an
                // account on the loading screen, the Disconnected page.
                LoadingScreen loading = LoadingScreen.Instance;
                GameObject asking = DisconnectedDialog.Instance != null ? DisconnectedDialog.Instance.gameObject
                    : loading == null ? null
                    : loading.m_errorDialog.gameObject.activeInHierarchy ? loading.m_errorDialog.gameObject
                    : loading.m_accountSelection != null && loading.m_accountSelection.gameObject.activeInHierarchy && loading.m_accountSelection.m_accountList.childCount > 0 ? loading.m_accountSelection.gameObject : null;
                if (asking != told && asking != null)
                {
                    foreach (Text text in asking.GetComponentsInChildren<Text>())
                        Console.WriteLine("[host]   " + text.name + ": " + text.text);
                    if (asking.GetComponent<AccountSelectionList>() != null)
                        Console.WriteLine("[host]   (a line \"AccountSelectionButton(Clone) N\" chooses the N-th)");
                }
                told = asking;

                InstanceController instance = InstanceController.Instance;
                if (instance != null && instance.HasShowMapCalled != shown)
                {
                    shown = instance.HasShowMapCalled;
                    if (shown)
                        PrintMap(instance);
                }

                // The hub tutorial's step: the hub's one button it leaves open.
                if (HubTutorialFlow.CurrentState != step)
                {
                    step = HubTutorialFlow.CurrentState;
                    Console.WriteLine("[host] hub tutorial: " + step);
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
        /// The shown object of that name ("name N": the N-th of them), or null, told.
        /// </summary>
        static GameObject Shown(string line)
        {
            string name = line;
            int n = 1;
            int space = line.LastIndexOf(' ');
            if (space > 0 && int.TryParse(line.Substring(space + 1), out int number))
            {
                name = line.Substring(0, space);
                n = number;
            }
            GameObject target = UnityEngine.Object.FindObjectsOfType<GameObject>().Where(g => g.name == name).Skip(n - 1).FirstOrDefault();
            if (target == null)
                Console.WriteLine("[host] nothing shown named " + line);
            return target;
        }

        /// <summary>
        /// A console line other than the title screen's touch: what is on the screen, the back
        /// key, typing into a field, a held press, or a touch or drag.
        /// </summary>
        public static void Line(string line)
        {
            int typed = line.IndexOf(" =");
            int held = line.IndexOf(" @ ");
            if (line == "?")
                PrintScreen();
            else if (line == "Escape")
                Input.SimulateKeyDown(KeyCode.Escape);
            else if (typed > 0)
                Type(line.Substring(0, typed), line.Substring(typed + 2).TrimStart());
            else if (held > 0)
                Hold(line.Substring(0, held), line.Substring(held + 3).Split(' ', StringSplitOptions.RemoveEmptyEntries));
            else
                Touch(line);
        }

        /// <summary>
        /// Text typed into the shown input field of that name, replacing its text: each character
        /// as the field takes it (its validator and its length limit), its listeners told.
        /// </summary>
        static void Type(string name, string text)
        {
            GameObject target = Shown(name);
            InputField field = target == null ? null : target.GetComponent<InputField>();
            if (field == null || !field.isActiveAndEnabled || !field.interactable)
            {
                Console.WriteLine("[host] no input field shown named " + name);
                return;
            }
            string typed = "";
            foreach (char c in text)
            {
                char added = field.onValidateInput == null ? c : field.onValidateInput(typed, typed.Length, c);
                if (added != '\0' && (field.characterLimit <= 0 || typed.Length < field.characterLimit))
                    typed += added;
            }
            Console.WriteLine("[host] type " + name + ": " + typed);
            field.text = typed;
        }

        /// <summary>
        /// A press held on the shown object of that name: X, Y (screen units the pointer moves from
        /// its centre) and S (the seconds it is held, 0 when left out).
        /// </summary>
        static void Hold(string name, string[] at)
        {
            float[] n = at.Select(a => float.TryParse(a, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
            if (n.Length < 2 || n.Length > 3 || n.Any(float.IsNaN))
            {
                Console.WriteLine("[host] a press is \"NAME @ X Y [S]\"");
                return;
            }
            GameObject target = Shown(name);
            if (target == null)
                return;
            HeldPress press = new GameObject("HeldPress").AddComponent<HeldPress>();
            press.m_target = target;
            press.m_by = new Vector2(n[0], n[1]);
            press.m_seconds = n.Length > 2 ? n[2] : 0;
            Console.WriteLine("[host] press " + name + " @ " + string.Join(" ", at));
        }

        /// <summary>
        /// A press held through the frames, as the event system gives it: the pointer down at the
        /// target's centre, the next frame moved by m_by (a drag begun at the centre when it moves),
        /// held m_seconds (real time), then up there; then it is gone.
        /// </summary>
        public sealed class HeldPress : MonoBehaviour
        {
            public GameObject m_target;
            public Vector2 m_by;
            public float m_seconds;

            IEnumerator Start()
            {
                Vector2 centre = m_target.transform is RectTransform rect ? (Vector2)rect.TransformPoint(rect.rect.center) : (Vector2)m_target.transform.position;
                PointerEventData pointer = new PointerEventData(null) { button = PointerEventData.InputButton.Left, position = centre, pressPosition = centre, pointerPress = m_target };
                ExecuteEvents.Execute(m_target, pointer, ExecuteEvents.pointerDownHandler);
                yield return null;
                bool moved = m_by.magnitude > 0;
                if (moved)
                {
                    pointer.pointerDrag = m_target;
                    ExecuteEvents.Execute(m_target, pointer, ExecuteEvents.initializePotentialDrag);
                    ExecuteEvents.Execute(m_target, pointer, ExecuteEvents.beginDragHandler);
                    pointer.position = centre + m_by;
                    pointer.delta = m_by;
                    ExecuteEvents.Execute(m_target, pointer, ExecuteEvents.dragHandler);
                }
                // Held for the user's seconds, whatever the frames' pace.
                for (float until = Time.realtimeSinceStartup + m_seconds; Time.realtimeSinceStartup < until;)
                    yield return null;
                ExecuteEvents.Execute(m_target, pointer, ExecuteEvents.pointerUpHandler);
                if (moved)
                    ExecuteEvents.Execute(m_target, pointer, ExecuteEvents.endDragHandler);
                Destroy(gameObject);
            }
        }

        /// <summary>
        /// What the screen shows: each shown object that takes a touch, a drag, a drop or typing,
        /// by the name a line gives it, with the texts shown inside it (an input field's own
        /// text first); then the shown texts under none of them. Scenes.Wire's blank placeholders
        /// (no child, and only a scroll area or a button that calls nothing) are left out.
        /// </summary>
        static void PrintScreen()
        {
            GameObject[] shown = UnityEngine.Object.FindObjectsOfType<GameObject>();
            GameObject[] takers = shown.Where(g =>
            {
                Behaviour[] handlers = g.GetComponents<Behaviour>().Where(b => b.isActiveAndEnabled && (b is IEventSystemHandler || b is InputField)).ToArray();
                return handlers.Length > 0 && (g.transform.childCount > 0 || !handlers.All(h => h is ScrollRect || h is Button button && button.onClick.GetPersistentEventCount() == 0));
            }).ToArray();
            Func<Transform, GameObject> takerOf = t =>
            {
                for (; t != null; t = t.parent)
                {
                    if (takers.Contains(t.gameObject))
                        return t.gameObject;
                }
                return null;
            };
            ILookup<GameObject, string> texts = UnityEngine.Object.FindObjectsOfType<InputField>().Select(f => (f.transform, f.text))
                .Concat(UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.isActiveAndEnabled).Select(t => (t.transform, t.text)))
                .Where(t => !string.IsNullOrEmpty(t.text)).ToLookup(t => takerOf(t.transform), t => t.text);
            Console.WriteLine("[host] on the screen:");
            ILookup<string, GameObject> byName = shown.ToLookup(g => g.name);
            foreach (GameObject taker in takers)
            {
                GameObject[] named = byName[taker.name].ToArray();
                string line = named.Length > 1 ? taker.name + " " + (Array.IndexOf(named, taker) + 1) : taker.name;
                Console.WriteLine("[host]   " + line + (texts.Contains(taker) ? ": " + string.Join(" | ", texts[taker]) : ""));
            }
            foreach (string text in texts[null])
                Console.WriteLine("[host]   \"" + text + "\"");
        }

        /// <summary>
        /// A touch on the shown object the line names, as the event system gives it: the pointer
        /// down, up, and the click; "A > B" is a drag of A dropped on B.
        /// </summary>
        static void Touch(string line)
        {
            // The touch's release is read in a frame before its click, as on a device what the
            // click opens is updated from the next frame on: a release closes the tooltips that
            // were open, and the one the click opens stays until the next touch.
            Input.SimulateMouseButtonUp(0);
            EngineHost.Step(FrameSeconds);
            string[] drag = line.Split(" > ");
            GameObject target = Shown(drag[drag.Length - 1].Trim());
            GameObject dragged = drag.Length == 2 ? Shown(drag[0].Trim()) : target;
            if (target == null || dragged == null)
                return;
            Console.WriteLine("[host] " + (drag.Length == 2 ? "drag " : "touch ") + line);
            if (drag.Length == 2)
            {
                Drag(dragged, target);
                return;
            }
            PointerEventData touch = new PointerEventData(null) { button = PointerEventData.InputButton.Left, pointerPress = target };
            ExecuteEvents.Execute(target, touch, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.Execute(target, touch, ExecuteEvents.pointerUpHandler);
            ExecuteEvents.Execute(target, touch, ExecuteEvents.pointerClickHandler);
        }

        /// <summary>
        /// A drag of an object dropped on another, as the event system gives it: the dragged
        /// object gets the drag's start, a move and its end, the target the drop between. True
        /// when the target takes drops.
        /// </summary>
        public static bool Drag(GameObject dragged, GameObject target)
        {
            PointerEventData drag = new PointerEventData(null) { button = PointerEventData.InputButton.Left, pointerPress = dragged, pointerDrag = dragged, position = new Vector2(0, 100) };
            ExecuteEvents.Execute(dragged, drag, ExecuteEvents.initializePotentialDrag);
            ExecuteEvents.Execute(dragged, drag, ExecuteEvents.beginDragHandler);
            ExecuteEvents.Execute(dragged, drag, ExecuteEvents.dragHandler);
            bool dropped = ExecuteEvents.Execute(target, drag, ExecuteEvents.dropHandler);
            ExecuteEvents.Execute(dragged, drag, ExecuteEvents.endDragHandler);
            return dropped;
        }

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
