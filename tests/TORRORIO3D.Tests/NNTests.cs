/*
 * NNPageTests clicks cells on the TestNN page through the shared Scene, while NNTests checks NN
 * directly: the parsing of a config, Hebbian learning and output, the refused type and the
 * helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static TORRORIO;

[Collection("Scene")]
public class NNPageTests
{
    private readonly Scene scene;

    public NNPageTests(Scene scene)
    {
        this.scene = scene;
    }

    [Fact]
    public void TheGridRecognisesTheNearestDigit()
    {
        scene.Fly(PageTestNN._x, PageTestNN._y, PageTestNN._z);
        //the cells of 7: ##### ....# ...#. ..#.. .#... .#... .#... (every output is below zero)
        foreach (string cell in new[] { "pre00", "pre10", "pre20", "pre30", "pre40", "pre41", "pre32", "pre23", "pre14", "pre15", "pre16" })
            scene.Run("click " + cell);
        Assert.StartsWith("Digit 7\n", scene.Text("textNN"));
        Assert.True(GO.IsColorBlue(GameObject.Find("pre20").GetComponent<MeshRenderer>().material.color));

        // With one cell of the 7 off and a stray one on, 7 is still the nearest; a second click
        // turns a cell back off.
        scene.Run("click pre00", "click pre46");
        Assert.StartsWith("Digit 7\n", scene.Text("textNN"));
        scene.Run("click pre46");
        Assert.True(GO.IsColorGainsboro(GameObject.Find("pre46").GetComponent<MeshRenderer>().material.color));

        //the grid keeps its state when the page is closed and restored
        string shown = scene.Text("textNN");
        scene.Fly(PageHome._x, PageHome._y, PageHome._z);
        scene.Fly(PageTestNN._x, PageTestNN._y, PageTestNN._z);
        Assert.Equal(shown, scene.Text("textNN"));
        Assert.True(GO.IsColorBlue(GameObject.Find("pre10").GetComponent<MeshRenderer>().material.color));
        Assert.True(GO.IsColorGainsboro(GameObject.Find("pre00").GetComponent<MeshRenderer>().material.color));
    }
}

public class NNTests
{
    /// <summary>
    /// The type is AM, then the layers are split at '-': 35 receptors with threshold 0 in a 5x7
    /// form, and 10 effectors with threshold 2 in form L, which gives 10x1x1.
    /// </summary>
    private const string config = "AM:35|0/5x7-10|2/L";

    [Fact]
    public void ConfigGivesCountThresholdAndForm()
    {
        Assert.Equal("AM", NN.GetTypeConfig(config));
        Assert.Equal(35, NN.GetReceptorCountConfig(config));
        Assert.Equal(10, NN.GetEffectorCountConfig(config));
        Assert.Equal("2", NN.GetThresholdConfig(NN.GetEffectorLayerConfig(config)));
        Assert.Equal(new List<int> { 5, 7, 1 }, NN.GetWHDConfig(config, 0));
        Assert.Equal(new List<int> { 10, 1, 1 }, NN.GetWHDConfig(config, 1));
        // A '-' inside parentheses does not split a layer.
        Assert.Equal(new List<string> { "2|0/(1-2)", "3|0/L" }, NN.SplitConfig("AM:2|0/(1-2)-3|0/L"));
    }

    [Fact]
    public void HebbianLearningSumsTheProductsAndOutputIsTheWeightedSumLessTheThreshold()
    {
        NN nn = new NN("AM:2|0/L-2|1/L");
        nn.Learn(new List<float> { 1, -1 }, new List<float> { 1, -1 });
        nn.Learn(new List<float> { 1, 1 }, new List<float> { 1, 1 });
        //weights: effector 0 (2, 0), effector 1 (0, 2)
        Assert.Equal(new List<float> { 1, -3 }, nn.Compute(new List<float> { 1, -1 }));
        Assert.Equal(nn.Compute(new List<float> { 1, -1 }), nn.Output());
    }

    [Fact]
    public void OnlyTheAMTypeIsBuilt()
    {
        // Assert.Throws needs exactly System.Exception, not a subclass of it.
        Assert.Throws<System.Exception>(() => new NN("BP:2|0/L-2|0/L"));
    }

    [Fact]
    public void GetMinAndGetMaxFindTheSmallestAndLargestElement()
    {
        Assert.Equal(0.2f, NN.GetMin(new List<float> { 0.9f, 0.2f, 0.5f }));
        Assert.Equal(-0.2f, NN.GetMax(new List<float> { -0.9f, -0.2f, -0.5f }));
    }

    [Fact]
    public void ToAMVectorTurnsZerosIntoMinusOnes()
    {
        List<float> vector = new List<float> { 0, 1, 0 };
        // The list is changed in place.
        NN.ToAMVector(vector);
        Assert.Equal(new List<float> { -1, 1, -1 }, vector);
    }
}
