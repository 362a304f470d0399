using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static TORRORIO;

[Collection("Scene")]
public class CloudTests
{
    private readonly Scene scene;

    public CloudTests(Scene scene)
    {
        this.scene = scene;
    }

    private void Type(params string[] keys)
    {
        foreach (string key in keys)
            scene.Press(key);
    }

    [Fact]
    public void DictionaryShowsTheTranslationsOfTheTypedWord()
    {
        scene.EmptyWord();
        Type("imageb", "imagei", "imageENTER");
        // The typed bi brings the entries big and bird, each with its translation on its own line.
        Assert.Equal("big - большой\nbird - птица\n", scene.Text("textRet"));
        Assert.Equal("bi", scene.Text("textEnterWord"));

        //the word stays as a link to edit it again
        scene.Press("textEnterWord");
        Assert.Equal("bi", scene.Text("textWord"));
        // DEL clears the word, and ENTER then shows the placeholder and removes the answer.
        Type("imageDEL", "imageENTER");
        Assert.Equal("<word>", scene.Text("textEnterWord"));
        Assert.Null(scene.Text("textRet"));
    }

    /// <summary>
    /// Each sent message is expected as one file in the cloud's outbox folder.
    /// </summary>
    private string[] Outbox()
    {
        return Directory.GetFiles(scene.cloud.outbox).Select(File.ReadAllText).ToArray();
    }

    [Fact]
    public void FeedbackAndMailReachTheOutboxAndAnUnreachableCloudShowsTheError()
    {
        scene.Fly(PageFeedback._x, PageFeedback._y, PageFeedback._z);
        scene.Press("textInputFeedback");
        Type("imageh", "imagei", "imageOK", "textSendFeedback");
        Assert.Equal("OK", scene.Text("textRetSendFeedback"));
        Assert.True(GO.IsColorBlue(GameObject.Find("textRetSendFeedback").GetComponent<TextMesh>().color));
        Assert.Contains("hi", Outbox());

        scene.Press("textInputMail");
        Type("imagem", "imageOK", "textSendMail");
        Assert.Equal("OK", scene.Text("textRetSendMail"));
        // Mail reaches the outbox with a From line put before the typed text.
        Assert.Contains("From: TORRORIO3D\nm", Outbox());

        //nothing typed: the cloud refuses, the answer is shown in red
        scene.Press("textInputFeedback");
        Type("imageOK", "textSendFeedback");
        Assert.StartsWith("Error", scene.Text("textRetSendFeedback"));
        Assert.Equal(Color.red, GameObject.Find("textRetSendFeedback").GetComponent<TextMesh>().color);

        // Sending is pointed at an address where the connection is expected to fail; the error
        // must begin with Update and no file may be added, and the finally block restores the
        // variable so that later tests reach the cloud.
        int sent = Outbox().Length;
        string cloud = Environment.GetEnvironmentVariable("TORRORIO_CLOUD");
        Environment.SetEnvironmentVariable("TORRORIO_CLOUD", "http://127.0.0.1:1");
        try
        {
            scene.Press("textInputMail");
            Type("imagem", "imageOK", "textSendMail");
            Assert.StartsWith("Error Update: ", scene.Error());
            Assert.Equal(sent, Outbox().Length);
        }
        finally
        {
            Environment.SetEnvironmentVariable("TORRORIO_CLOUD", cloud);
        }
    }

    [Fact]
    public void FSRepositoryUnfoldsFoldsAndCopiesFilesToTemp()
    {
        scene.Fly(PageTestFS._x, PageTestFS._y, PageTestFS._z);
        scene.Press("textRoot");
        scene.Press(scene.Named("Documents"));
        Assert.NotNull(scene.Named("Images"));
        scene.Press(scene.Named("Contracts/"));
        scene.Press(scene.Named("2020/"));
        Assert.NotNull(scene.Named("contract.txt"));

        string opened = scene.Press(scene.Named("template.txt"));
        Assert.Contains("open https://docs.google.com/viewer?url=https://app.example/temp/template.txt", opened);
        Assert.Equal("Contract template.\n", File.ReadAllText(Path.Combine(scene.cloud.temp, "template.txt")));

        //a Cyrillic name is copied under a new key with its extension
        scene.Press(scene.Named("Reports/"));
        opened = scene.Press(scene.Named("звіт.txt"));
        // Exactly one file in temp has a 36-character name, which is a 32-character key plus .txt.
        string copy = Directory.GetFiles(scene.cloud.temp).Single(f => Path.GetFileName(f).Length == 36);
        Assert.Equal("Звіт за рік.\n", File.ReadAllText(copy));
        Assert.Contains("/temp/" + Path.GetFileName(copy), opened);
        opened = scene.Press(scene.Named("plan #1 & 2.txt"));
        // Spaces, # and & are escaped and then escaped again, since % becomes %25: a space gives
        // %20 and then %2520.
        Assert.Contains("open https://docs.google.com/viewer?url=https://app.example/temp/plan%2520%25231%2520%2526%25202.txt", opened);

        scene.Press(scene.Named("Documents"));
        // Destroyed objects leave GameObject.scene, so searching it by text shows what was folded
        // away.
        Assert.Null(GameObject.scene.FirstOrDefault(go => go.GetComponent<TextMesh>() != null && go.GetComponent<TextMesh>().text == "Contracts/"));
        scene.Press("textRoot");
        Assert.Null(GameObject.scene.FirstOrDefault(go => go.GetComponent<TextMesh>() != null && go.GetComponent<TextMesh>().text == "Images"));
    }

    [Fact]
    public void AGtkImageIsLoadedFromTheCloud()
    {
        GameObject go = GO.CreatePlane("imageGtk", "Gtk:logo.png", GO.shaderSelfIllumin_VertexLit, 1, 1, new Vector3(0, 0, 100), false, true);
        // Destroy only takes the plane out of the scene; go still reaches its components, so the
        // texture's bytes can be compared with the file.
        UnityEngine.Object.Destroy(go);
        Assert.Equal(File.ReadAllBytes(Path.Combine(scene.cloud.data, "images", "logo.png")), ((Texture2D)go.GetComponent<MeshRenderer>().material.mainTexture).data);
    }
}
