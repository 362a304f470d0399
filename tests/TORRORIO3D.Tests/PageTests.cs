using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static TORRORIO;

[Collection("Scene")]
public class PageTests
{
    private readonly Scene scene;

    public PageTests(Scene scene)
    {
        this.scene = scene;
    }

    private static Vector3 CameraPosition { get { return Camera.main.transform.position; } }

    //What a page shows: each live object of its key with its text.
    private static string Page(string key)
    {
        return string.Join("\n", GO.FindGObyKey(key).LstC.Where(c => c.Link != null)
            .Select(c => c.text + ":" + ((c.Link as GameObject).GetComponent<TextMesh>() == null ? null : (c.Link as GameObject).GetComponent<TextMesh>().text)));
    }

    [Fact]
    public void StartWritesTheResourcesPlaysTheSoundAndShowsTheFirstPages()
    {
        // The resource file is read back from the data folder through a backslash path, and its
        // Ver entry must read 1.6.
        RCC rcc = TAC.CreateRCC(File.ReadAllBytes(Application.dataPath + "\\" + "res.rcc"));
        Assert.Equal("1.6", AC.ToStr(TAC.SearchContent("Ver", "Ver", rcc)));
        Assert.Contains("play sel.wav", scene.started);
        Assert.NotNull(GO.shaderSelfIllumin_Diffuse);
        Assert.NotNull(GO.shaderSelfIllumin_VertexLit);
        Assert.False(Camera.main.orthographic);
        Assert.Equal(1, Cursor.texture.width);
        // Assert.Subset takes the superset first, so every listed name must be among the first
        // frame's objects.
        Assert.Subset(scene.firstFrame.ToHashSet(), new[] { "pikoUp", "pikoDown", "pikoLeft", "pikoRight", "pikoI", "pikoD", "panelHome", "panelAbout", "panelOffice", "textExitHome" }.ToHashSet());
        Assert.DoesNotContain("panelUnity", scene.firstFrame);
        Assert.Null(scene.firstError);

        GO.CreateSound("sel.wav");
        AudioClip clip = AudioSource.played[^1];
        // The clip just played is expected to be destroyed once its length has passed, with 0.1 s
        // added as a margin; the invariant culture keeps a dot in the wait command, and a
        // destroyed clip compares equal to null.
        scene.Run("wait " + (clip.length + 0.1f).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.True(clip == null);
    }

    [Fact]
    public void InitRCCRewritesAnOlderResourceFile()
    {
        string path = Application.dataPath + "\\" + "res.rcc";
        // An older file, at Ver 1.5, must be replaced by the whole built-in Res.rcc.
        File.WriteAllBytes(path, AC.Pack(new AC { t = "RCC", C = new AC { text = "Ver", C = new AC { text = "Ver", b = AC.ToBA("1.5") } } }));
        Init.InitRCC();
        Assert.Equal(Res.rcc, File.ReadAllBytes(path));
    }

    [Fact]
    public void FreeFlightMovesTheCameraStopsAtTheBoundsAndOpensTheZones()
    {
        scene.Fly(PageHome._x, PageHome._y, PageHome._z);
        string home = Page("PageHome");
        Vector3 start = CameraPosition;

        scene.Run("down UpArrow", "wait 0.1", "up UpArrow");
        Assert.True(CameraPosition.y > start.y);
        scene.Run("down pikoLeft", "wait 0.1", "up pikoLeft");
        Assert.True(CameraPosition.x < start.x);
        Assert.True(GO.IsColorDarkCyan(GO.goLeft.GetComponent<MeshRenderer>().material.color));

        // Holding Delete for 0.5 s backs the camera to the bound, which it must reach but not
        // pass: z ends between -20 and -19.9.
        scene.Run("down Delete", "wait 0.5", "up Delete");
        Assert.InRange(CameraPosition.z, -20f, -19.9f);

        // Home's panel mesh and material and its image texture are kept so the test can see that
        // flying into the Unity zone destroys them along with their objects.
        GameObject panel = GameObject.Find("panelHome");
        Mesh mesh = panel.GetComponent<MeshFilter>().sharedMesh;
        Material material = panel.GetComponent<MeshRenderer>().material;
        Texture texture = GameObject.Find("imageNISOO7Home").GetComponent<MeshRenderer>().material.mainTexture;
        scene.Run("down Insert");
        while (CameraPosition.z < 0) scene.player.Frame();
        scene.Run("up Insert");
        Assert.NotNull(GameObject.Find("panelUnity"));
        Assert.Null(GameObject.Find("panelHome"));
        Assert.True(mesh == null && material == null && texture == null);

        scene.Run("down Delete");
        while (CameraPosition.z > -2) scene.player.Frame();
        scene.Run("up Delete");
        Assert.Null(GameObject.Find("panelUnity"));
        Assert.Equal(home, Page("PageHome"));

        //held to a bound, an arrow's button lets go, as Insert's and Delete's do
        scene.Run("down LeftArrow", "wait 0.5");
        Assert.True(GO.IsColorDarkCyan(GO.goLeft.GetComponent<MeshRenderer>().material.color));
        scene.Run("up LeftArrow", "down UpArrow", "wait 0.5");
        Assert.True(GO.IsColorDarkCyan(GO.goUp.GetComponent<MeshRenderer>().material.color));
        scene.Run("up UpArrow");
    }

    [Fact]
    public void EveryLinkedPageIsReachedThroughItsLink()
    {
        scene.Fly(PageHome._x, PageHome._y, PageHome._z);
        scene.Run("click textUnityHome");
        // A clicked link is expected in the Click colour.
        Assert.True(GO.IsColorClick(GameObject.Find("textUnityHome").GetComponent<TextMesh>().color));

        //each link, then what the page it leads to shows at its top
        string[][] route =
        {
            new[] { "textUnityHome", "imageBackUnity" }, new[] { "imageBackUnity", "imageNISOO7Home" },
            new[] { "textTORRORIO_1", "imageBackAbout" }, new[] { "imageBackAbout", "imageNISOO7Home" },
            new[] { "textProductsHome", "imageBackProducts" },
            new[] { "textJoinProductsProducts", "imageBackJoinProducts" }, new[] { "imageBackJoinProducts", "imageBackProducts" },
            new[] { "textCloud2ProductsProducts", "imageBackCloud2Products" }, new[] { "imageBackCloud2Products", "imageBackProducts" },
            new[] { "textNeuroCloudProductsProducts", "imageBackNeuroCloudProducts" }, new[] { "imageBackNeuroCloudProducts", "imageBackProducts" },
            new[] { "textInformationPlatformProductsProducts", "imageBackInformationPlatform" }, new[] { "imageBackInformationPlatform", "imageBackProducts" },
            new[] { "imageBackProducts", "imageNISOO7Home" },
            new[] { "textOfficeHome", "imageBackOffice" }, new[] { "imageBackOffice", "imageNISOO7Home" },
            new[] { "textLabHome", "imageBackLab" },
            new[] { "textCreatorLab", "imageBackCreator" }, new[] { "imageBackCreator", "imageBackLab" },
            new[] { "textDicLab", "imageBackDic" }, new[] { "imageBackDic", "imageBackLab" },
            new[] { "textTestNNLab", "imageBackTestNN" }, new[] { "imageBackTestNN", "imageBackLab" },
            new[] { "textTestFSLab", "imageBackTestFS" }, new[] { "imageBackTestFS", "imageBackLab" },
            new[] { "imageBackLab", "imageNISOO7Home" },
            new[] { "textFeedbackHome", "imageBackFeedback" }, new[] { "imageBackFeedback", "imageNISOO7Home" },
            new[] { "textCardHome", "imageBackCard" }, new[] { "imageBackCard", "imageNISOO7Home" },
            new[] { "textConfigHome", "imageBackConfig" }, new[] { "imageBackConfig", "imageNISOO7Home" },
        };
        // For each pair the link must be visible, and after it is pressed the target's top item
        // must be; the route returns home from each page, so every step starts from a visible
        // link.
        foreach (string[] step in route)
        {
            Assert.True(scene.Visible(step[0]), step[0]);
            scene.Press(step[0]);
            Assert.True(scene.Visible(step[1]), step[0] + " -> " + step[1]);
        }
        Assert.True(GO.IsColorBlue(GameObject.Find("textConfigHome").GetComponent<TextMesh>().color));
    }

    [Fact]
    public void EveryExternalLinkOpensItsUrlAndExitQuits()
    {
        // Each row holds the page with the link, the link's name, and the path its url must end
        // with; Home's path is empty.
        object[][] links =
        {
            new object[] { typeof(PageHome), "textHttpHome", "" }, new object[] { typeof(PageAbout), "textHttpAbout", "/About" },
            new object[] { typeof(PageOffice), "textHttpOffice", "/Office" }, new object[] { typeof(PageUnity), "textHttpUnity", "/Unity" },
            new object[] { typeof(PageLab), "textHttpLab", "/Lab" }, new object[] { typeof(PageCreator), "textHttpCreator", "/Creator" },
            new object[] { typeof(PageProducts), "textHttpProducts", "/Products" },
            new object[] { typeof(PageJoinProducts), "textHttpJoinProducts1", "/JoinProducts" }, new object[] { typeof(PageJoinProducts), "textHttpJoin", "/Join" },
            new object[] { typeof(PageJoinProducts), "textHttpJoinProducts2", "/JoinProducts" },
            new object[] { typeof(PageCloud2Products), "textHttpCloud2Products1", "/Cloud2Products" }, new object[] { typeof(PageCloud2Products), "textHttpCloud2", "/Cloud2" },
            new object[] { typeof(PageCloud2Products), "textHttpCloud2Products2", "/Cloud2Products" },
            new object[] { typeof(PageNeuroCloudProducts), "textHttpNeuroCloud", "/NeuroCloud" }, new object[] { typeof(PageNeuroCloudProducts), "textHttpNeuroCloudProducts", "/NeuroCloudProducts" },
            new object[] { typeof(PageInformationPlatform), "textHttpInformationPlatform", "/InformationPlatform" },
            new object[] { typeof(PageTestNN), "textHttpTestNN", "/TestNN" }, new object[] { typeof(PageTestFS), "textHttpTestFS", "/TestFS" },
            new object[] { typeof(PageDic), "textHttpDic", "/Dic" }, new object[] { typeof(PageTestJoin), "textHttpTestJoin", "/TestJoin" },
        };
        foreach (object[] link in links)
        {
            Type page = (Type)link[0];
            // The page's _x, _y and _z are read by reflection as static float fields.
            scene.Fly((float)page.GetField("_x").GetValue(null), (float)page.GetField("_y").GetValue(null), (float)page.GetField("_z").GetValue(null));
            // Carriage returns are dropped from what Press returns before the open line with its
            // closing newline is looked for.
            Assert.Contains("open https://showcase.example" + link[2] + "\n", scene.Press((string)link[1]).Replace("\r", ""));
        }

        scene.Fly(PageHome._x, PageHome._y, PageHome._z);
        Assert.Contains("quit", scene.Press("textExitHome"));
        // Application.quit is static and read by the player, so it is cleared for the tests that
        // follow.
        Application.quit = false;
    }

    [Fact]
    public void ConfigChangesTheValuesAndTheirTextsWhichStay()
    {
        scene.Fly(PageConfig._x, PageConfig._y, PageConfig._z);
        float touch = Init.deltaTouch, move = Init.deltaMove;
        int click = Init.deltaClick;

        // The Inc links step touch by 0.5, move by 0.01 and click by 10.
        scene.Press("textDeltaTouchInc");
        scene.Press("textDeltaMoveInc");
        scene.Press("textDeltaClickInc");
        Assert.Equal(touch + 0.5f, Init.deltaTouch);
        Assert.Equal(move + 0.01f, Init.deltaMove);
        Assert.Equal(click + 10, Init.deltaClick);

        scene.Fly(PageHome._x, PageHome._y, PageHome._z);
        // Leaving the page destroys its value texts; coming back shows the changed values, touch
        // with two decimals and move with three.
        Assert.Null(GameObject.Find("textDeltaTouchVal"));
        scene.Fly(PageConfig._x, PageConfig._y, PageConfig._z);
        Assert.Equal((touch + 0.5f).ToString("f2"), scene.Text("textDeltaTouchVal"));
        Assert.Equal((move + 0.01f).ToString("f3"), scene.Text("textDeltaMoveVal"));
        Assert.Equal((click + 10).ToString(), scene.Text("textDeltaClickVal"));

        scene.Press("textDeltaTouchDec");
        scene.Press("textDeltaClickDec");
        Assert.Equal(touch, Init.deltaTouch);
        Assert.Equal(click.ToString(), scene.Text("textDeltaClickVal"));
        // Set puts each value to a fixed one: move 0.05, touch 10 (shown as 10.00) and click 300.
        scene.Press("textDeltaMoveSet");
        scene.Press("textDeltaTouchSet");
        scene.Press("textDeltaClickSet");
        Assert.Equal(0.05f, Init.deltaMove);
        Assert.Equal("10.00", scene.Text("textDeltaTouchVal"));
        Assert.Equal(300, Init.deltaClick);
    }

    [Fact]
    public void FeedbackKeyboardTypesInEveryLayoutAndReturns()
    {
        //the dictionary's keys, of the same names, stand closed beside the keyboard's
        scene.EmptyWord();
        scene.Fly(PageFeedback._x, PageFeedback._y, PageFeedback._z);
        scene.Press("textInputFeedback");
        // The keyboard takes the place of the input text, and its own text ends in _ as the
        // cursor.
        Assert.Null(GameObject.Find("textInputFeedback"));
        Assert.Equal("_", scene.Text("textTextKeyBoard"));

        foreach (string key in new[] { "imageh", "imagei", "imageSHIFT", "imageH", "image_ru", "imageRUU1", "image_ua", "imageUAU1", "imageSHIFT", "imageUAL1", "image_en", "image1", "image_em", "imageSP1", "imagex", "imageBS" })
            scene.Press(key);
        // The text so far is followed by the _ cursor, and no switch of layout may have raised an
        // error.
        Assert.Equal("hiHЙЙй1! _", scene.Text("textTextKeyBoard"));
        Assert.Null(scene.Error());

        scene.Press("imageOK");
        Assert.Null(GameObject.Find("imageBackKeyBoard"));
        // OK closes the keyboard and hands the text, without the _, both to the page and to the n
        // of textSendFeedback.
        Assert.Equal("hiHЙЙй1! ", scene.Text("textTextFeedback"));
        Assert.Equal("hiHЙЙй1! ", GO.FindGO("textSendFeedback").n);

        //a second time the keyboard opens anew, in the layout it was left in; ESC and Back return to the page
        scene.Press("textInputMail");
        scene.Press("imagea");
        // The keyboard opens empty again, so a single key gives a_.
        Assert.Equal("a_", scene.Text("textTextKeyBoard"));
        scene.Press("imageSHIFT");
        scene.Press("image_ru");
        scene.Press("imageESC");
        Assert.NotNull(GameObject.Find("textInputMail"));
        Assert.Null(GameObject.Find("textTextMail"));
        scene.Press("textInputFeedback");
        // ESC kept the Russian upper layout chosen before it, and SHIFT then gives the lower one.
        Assert.NotNull(GameObject.Find("imageRUU1"));
        scene.Press("imageSHIFT");
        Assert.NotNull(GameObject.Find("imageRUL1"));
        scene.Press("image_en");
        scene.Press("imageBackKeyBoard");
        Assert.NotNull(GameObject.Find("textInputFeedback"));
        // Back closes the keyboard, so no key object is left.
        Assert.Null(GameObject.Find("imageq"));
    }

    [Fact]
    public void DictionaryWordIsTypedWithItsKeys()
    {
        scene.EmptyWord();
        // After EmptyWord no word link is shown, and the dictionary's keys type straight into
        // textWord.
        Assert.Null(GameObject.Find("textEnterWord"));
        foreach (string key in new[] { "imagec", "imagea", "imaget", "imageSP" })
            scene.Press(key);
        Assert.Equal("cat ", scene.Text("textWord"));
        // BS removes the last character, while DEL clears the whole word and textWord goes.
        scene.Press("imageBS");
        Assert.Equal("cat", scene.Text("textWord"));
        scene.Press("imageDEL");
        Assert.Null(scene.Text("textWord"));
    }
}
