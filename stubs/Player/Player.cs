// Stand-in for the Unity player (the host's part only): it makes the scene objects that Init finds
// ("Main Camera", "Quad", "Quad1"), sets Application.dataPath, adds Init to an object, calls Start,
// then Update every frame, about 60 a second, until Application.Quit or the end of input.
// Commands, one a line on standard input, while frames run:
//   click NAME            mouse down over the named object for one frame, then up
//   down KEY|NAME         hold a key (UpArrow, DownArrow, LeftArrow, RightArrow, Insert, Delete) or the mouse over an object
//   up KEY|NAME           release it
//   wait SECONDS          let frames run
//   show                  the texts the camera sees, with their object names, and the state and error lines
//   quit
// It prints every URL the program opens, every sound it plays, and when it quits.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

public class Player
{
    public TextWriter output;
    public int fps = 60;

    private readonly MonoBehaviour script;
    private readonly Queue<string> commands = new Queue<string>();
    private DateTime waitUntil = DateTime.MinValue;
    private string release;
    private bool quitReported;
    private int frames;

    public Player(string dataPath, TextWriter output)
    {
        this.output = output;
        Directory.CreateDirectory(dataPath);
        Application.dataPath = dataPath;
        Application.persistentDataPath = dataPath;

        new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("Quad").AddComponent<MeshRenderer>().material = new Material(new Shader("Self-Illumin/Diffuse"));
        new GameObject("Quad1").AddComponent<MeshRenderer>().material = new Material(new Shader("Self-Illumin/VertexLit"));

        script = new GameObject("Init").AddComponent<Init>();
        // Only the Init script gets Awake, Start and Update here, whereas Unity's player calls
        // them on every active MonoBehaviour.
        Call("Awake");
        Call("Start");
        Report();
    }

    public bool Idle { get { return commands.Count == 0 && release == null && DateTime.Now >= waitUntil; } }

    public void Enqueue(string command)
    {
        commands.Enqueue(command);
    }

    //Runs frames until every given command is done, or the program quits.
    public void Run(params string[] lines)
    {
        foreach (string line in lines) Enqueue(line);
        while (!Idle && !Application.quit) Frame();
    }

    public void Frame()
    {
        DateTime start = DateTime.Now;
        if (release != null)
        {
            if (Press(release)) Input.mouseUp = true;
            release = null;
        }
        //the user acts on what a frame has shown
        else if (frames > 0 && commands.Count > 0 && DateTime.Now >= waitUntil)
        {
            Do(commands.Dequeue().Trim());
        }

        Call("Update");
        foreach (KeyValuePair<UnityEngine.Object, DateTime> due in UnityEngine.Object.delayed.FindAll(d => d.Value <= DateTime.Now))
        {
            UnityEngine.Object.Destroy(due.Key);
            UnityEngine.Object.delayed.Remove(due);
        }
        frames++;
        Input.mouseDown = Input.mouseUp = false;
        Input.keysDown.Clear();
        Input.keysUp.Clear();
        Report();

        if (fps > 0)
        {
            int rest = 1000 / fps - (int)(DateTime.Now - start).TotalMilliseconds;
            if (rest > 0) Thread.Sleep(rest);
        }
    }

    private void Do(string line)
    {
        string[] words = line.Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : null;
        KeyCode keyCode;
        switch (words[0])
        {
            case "":
                break;
            case "click":
                if (Press(arg))
                {
                    Input.mouseDown = true;
                    release = arg;
                }
                break;
            case "down":
            case "up":
                if (Enum.TryParse(arg, out keyCode))
                {
                    (words[0] == "down" ? Input.keysDown : Input.keysUp).Add(keyCode);
                }
                else if (Press(arg))
                {
                    if (words[0] == "down") Input.mouseDown = true; else Input.mouseUp = true;
                }
                break;
            case "wait":
                waitUntil = DateTime.Now.AddSeconds(double.Parse(arg, CultureInfo.InvariantCulture));
                break;
            case "show":
                Show();
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }

    //Places the pointer at the named object's point on the screen.
    private bool Press(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            output.WriteLine("no object " + name);
            return false;
        }
        Vector3? point = ScreenPoint(go.transform.position);
        if (point == null)
        {
            output.WriteLine("not in view: " + name);
            return false;
        }
        Input.mousePosition = point.Value;
        return true;
    }

    //The screen point of a world position for the main camera, or null when the camera does not see it.
    public static Vector3? ScreenPoint(Vector3 position)
    {
        Camera camera = Camera.main;
        Vector3 c = camera.transform.position;
        // The camera's rotation is ignored, as if it always looked along +z, whereas Unity's
        // WorldToScreenPoint also applies the rotation.
        Vector3 d = new Vector3(position.x - c.x, position.y - c.y, position.z - c.z);
        if (d.z <= 0) return null;
        float tan = (float)Math.Tan(camera.fieldOfView * Math.PI / 360);
        float half = camera.pixelHeight / 2f;
        Vector3 point = new Vector3(camera.pixelWidth / 2f + d.x / d.z / tan * half, half + d.y / d.z / tan * half, d.z);
        if (point.x < 0 || point.x > camera.pixelWidth || point.y < 0 || point.y > camera.pixelHeight) return null;
        return point;
    }

    //The texts the camera sees: "name: text", then the state and error lines.
    public void Show()
    {
        foreach (GameObject go in GameObject.scene.ToArray())
        {
            TextMesh tm = go.GetComponent<TextMesh>();
            if (tm == null || string.IsNullOrEmpty(tm.text) || go.name == "textState" || go.name == "textError") continue;
            if (ScreenPoint(go.transform.position) != null)
                output.WriteLine(go.name + ": " + tm.text.Replace("\n", " | "));
        }
        output.WriteLine("state: " + Text("textState"));
        output.WriteLine("error: " + Text("textError"));
    }

    private static string Text(string name)
    {
        GameObject go = GameObject.Find(name);
        return go == null ? null : go.GetComponent<TextMesh>().text;
    }

    private void Report()
    {
        foreach (string url in Application.openedURLs) output.WriteLine("open " + url);
        Application.openedURLs.Clear();
        foreach (AudioClip clip in AudioSource.played) output.WriteLine("play " + clip.name);
        AudioSource.played.Clear();
        if (Application.quit && !quitReported)
        {
            quitReported = true;
            output.WriteLine("quit");
        }
    }

    private void Call(string method)
    {
        MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m != null) m.Invoke(script, null);
    }

    public static void Main(string[] args)
    {
        Player player = new Player(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "TORRORIO3D"), Console.Out);
        ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
        bool end = false;
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Enqueue(line);
            end = true;
        });
        reader.IsBackground = true;
        reader.Start();

        while (!Application.quit)
        {
            bool ended = end;
            string line;
            while (lines.TryDequeue(out line)) player.Enqueue(line);
            if (ended && player.Idle)
            {
                Console.WriteLine("end of input");
                break;
            }
            player.Frame();
        }
    }
}
