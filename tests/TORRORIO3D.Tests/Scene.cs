using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using static TORRORIO;

//The program started once in the stand-in player, with the cloud stand-in beside it: pages, GO and
//the scene are static, so every test that drives the program shares this one and runs in turn.
public class Scene
{
    /// <summary>
    /// Each run gets its own folder, so runs do not share files.
    /// </summary>
    public readonly string work = Path.Combine(Path.GetTempPath(), "TORRORIO3D.Tests." + Guid.NewGuid().ToString("N"));
    public readonly Player player;
    public readonly Cloud cloud;
    public readonly string started;
    public readonly string[] firstFrame;
    public readonly string firstError;

    public Scene()
    {
        // Port 0 makes the system pick a free port. It is released at once so that the cloud can
        // bind it.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        cloud = new Cloud(port, work);
        cloud.Start();
        // This is set before the player takes its first frame.
        Environment.SetEnvironmentVariable("TORRORIO_CLOUD", "http://127.0.0.1:" + port);

        StringWriter output = new StringWriter();
        player = new Player(Path.Combine(work, "data"), output);
        player.Frame();
        firstFrame = GameObject.scene.Select(go => go.name).ToArray();
        firstError = Error();
        //The camera calibrates its speed over the first second; then the tests fly faster.
        player.Run("wait 1.1");
        started = output.ToString();
        player.fps = 1000;
        Init.deltaMove = 0.05f;
    }

    //Runs the commands; returns what the player printed meanwhile.
    public string Run(params string[] commands)
    {
        StringWriter output = new StringWriter();
        // Each call gets its own writer, so it returns only what was printed meanwhile.
        player.output = output;
        player.Run(commands);
        return output.ToString();
    }

    //A click on a link, then frames until the program has done what it does after deltaClick.
    public string Click(string name)
    {
        // The wait is deltaClick plus 50 ms, in seconds; 300 gives "wait 0.35". The loop then
        // waits out any flight the click started.
        string printed = Run("click " + name, "wait " + (Init.deltaClick + 50) / 1000f);
        while (Init.Cgoto.text != null) player.Frame();
        return printed;
    }

    //A click on what the user first flies to, so that nothing lies in front of it.
    public string Press(string name)
    {
        Look(name);
        return Click(name);
    }

    //The camera glides in front of a point, as Init's GoTo does for a page.
    public void Fly(float x, float y, float z)
    {
        // A non-null text with a target in Link starts the glide. The loop runs until Init clears
        // the text, and never ends if it is not cleared.
        Init.Cgoto.text = "test";
        Init.Cgoto.Link = new Vector3(x, y, z);
        while (Init.Cgoto.text != null) player.Frame();
    }

    //In front of an object that a page has made, shown or closed.
    public void Look(string name)
    {
        // The fallback finds objects under the key "*" that are not live, such as closed ones.
        // First throws if there is none.
        AC go = GO.FindGO(name) ?? GO.FindGObyKey("*").LstC.First(c => c.text == name);
        Vector3 p = (Vector3)go.LstA[0].LstC[0].Content("position").Link;
        // The camera flies to 0.6 left of and 1.5 above the object, e.g. (2, 0, 5) gives (1.4,
        // 1.5, 5).
        Fly(p.x - 0.6f, p.y + 1.5f, p.z);
    }

    public bool Visible(string name)
    {
        GameObject go = GameObject.Find(name);
        // The object must be live, and its position must fall on the screen.
        return go != null && Player.ScreenPoint(go.transform.position) != null;
    }

    public string Text(string name)
    {
        // This throws if no such object is live.
        return GameObject.Find(name).GetComponent<TextMesh>().text;
    }

    //The name of the live text object that shows this text.
    public string Named(string text)
    {
        return GameObject.scene.First(go => go.GetComponent<TextMesh>() != null && go.GetComponent<TextMesh>().text == text).name;
    }

    //The dictionary's word, emptied for typing.
    public void EmptyWord()
    {
        Fly(PageDic._x, PageDic._y, PageDic._z);
        // Enter word is pressed only when it is shown; DEL then empties the word.
        if (GameObject.Find("textEnterWord") != null) Press("textEnterWord");
        Press("imageDEL");
    }

    public string Error()
    {
        // This is null when no error is shown.
        return Text("textError");
    }
}

[CollectionDefinition("Scene")]
public class SceneCollection : ICollectionFixture<Scene>
{
}
