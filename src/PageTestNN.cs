/*
 * Builds a neural-net test page whose 5x7 grid of clickable cells is read by an associative-memory
 * net trained on ten digit patterns. InitPage stores the anchor position, and Index must then run
 * once to build the panel, teach the net and create the grid. Close and Restore later hide and
 * show the same objects by key. Each OnClick toggles one cell, recolours it, runs the net on the
 * whole grid and prints the winning digit with all ten outputs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static TORRORIO;

public class PageTestNN
{

    #region Page public methods

    /// <summary>
    /// Page state: null until first built, then "Visible" or "Closed"; Index and Close branch on
    /// it.
    /// </summary>
    private static string stage;
    /// <summary>
    /// Anchor read by Index when it places objects, so InitPage has to come first.
    /// </summary>
    public static float _x, _y, _z;

    /// <summary>
    /// Tag shared by every object this page creates, so Close and Restore act on all of them
    /// together.
    /// </summary>
    private static string key = "PageTestNN";

    private static string config = "AM:35|0/5x7-10|0/L";
    private static TORRORIO.NN nn;
    private static List<float> grid;
    /// <summary>
    /// Side length of each grid cell, passed to the matrix as both width and height.
    /// </summary>
    private static float cell = 0.3f;

    //Цифры 0-9 в форме рецепторов 5x7, по строкам.
    private static string[] digits =
    {
        ".###.#...##..###.#.###..##...#.###.",
        "..#...##....#....#....#....#...###.",
        ".###.#...#....#...#...#...#...#####",
        "#####...#...#.....#.....##...#.###.",
        "...#...##..#.#.#..#.#####...#....#.",
        "######....####.....#....##...#.###.",
        "..##..#...#....####.#...##...#.###.",
        "#####....#...#...#...#....#....#...",
        ".###.#...##...#.###.#...##...#.###.",
        ".###.#...##...#.####....#...#..##..",
    };
    
    public static void InitPage(float x, float y, float z)
    {
        _x = x;
        _y = y;
        _z = z;
    }

    public static void Index()
	{
        // Already shown: nothing to do.
        if (stage == "Visible") return;
		
        // Objects already exist and are only hidden, so they are shown again instead of being
        // rebuilt and the net is not retrained.
        if (stage == "Closed") { Restore(); return; }
        
        if (stage == null)
        {
            GO.AddPanel("panelTestNN", 10,10, new Vector3(_x-1.8f, _y-6.0f,_z + 0.1f), key);
            GO.Back("imageBackTestNN", "PageLab", new Vector3(_x-1.5f, _y+2.9f,_z), key);
            GO.AddText("textTestNN","NeuralNet testing\n"+
                                    "Тестування нейронної мережі", GO.ColorBlue, 16, new Vector3(_x-1f, _y+3.0f,_z), key);
            
            string https = "https://app.example/TestNN";
            
            GO.AddTextUnderlineLink("textHttpTestNN",https, "______________________", GO.ColorBlue, 14, new Vector3(_x-1.5f, _y+2.2f,_z),null, key);

            #region NeuralNet testing

            // Grid width and height; OnClick reads the same config for the width, so the grid and
            // the click index agree.
            List<int> form = TORRORIO.NN.GetWHDConfig(config, 0);
            nn = new TORRORIO.NN(config);
            for (int d = 0; d < digits.Length; d++)
            {
                List<float> receptor = new List<float>();
                // Each of the 35 characters becomes one receptor: '#' gives 1 and '.' gives 0.
                foreach (char c in digits[d]) receptor.Add(c == '#' ? 1 : 0);
                TORRORIO.NN.ToAMVector(receptor);
                List<float> effector = new List<float>();
                // Target vector: +1 for this digit's effector and -1 for the other nine, e.g.
                // digit 3 gives -1,-1,-1,1,-1,...
                for (int e = 0; e < digits.Length; e++) effector.Add(e == d ? 1 : -1);
                // Learn adds to the weights, so the ten patterns build up together in one pass.
                nn.Learn(receptor, effector);
            }
            // All cells start at 0, in row-major order like the patterns.
            grid = new List<float>(new float[form[0] * form[1]]);

            GO.AddMatrixLink("pre", form[0], form[1], GO.ColorGainsboro, new Vector3(_x, _y-0.6f, _z), cell, cell, "PageTestNN.", key);
            // Starts with no text; OnClick fills it in after each click.
            GO.AddText("textNN", null, GO.ColorBlue, 14, new Vector3(_x-1.5f, _y+1.5f, _z), key);

            #endregion

            stage = "Visible";
            
            }
        }

    public static void Close()
    {
        if (stage == "Visible")
        {
            GO.CloseGObyKey(key);

            // Close does nothing unless the page is visible, so a second Close leaves the state
            // alone.
            stage = "Closed";
        }

    }

    private static void Restore()
    {
        GO.RestoreGObyKey(key);

        stage = "Visible";
    }

    /// <summary>
    /// Клик по клетке "PageTestNN.{столбец}x{строка}": клетка переключается, сеть распознает цифру на сетке.
    /// </summary>
    public static void OnClick(string link)
    {
        // Takes the part after the first '.' and splits on 'x': "PageTestNN.2x3" gives column 2
        // and row 3.
        string[] cr = link.Substring(link.IndexOf('.') + 1).Split('x');
        int column = Convert.ToInt32(cr[0]);
        int row = Convert.ToInt32(cr[1]);
        // Row-major index: with width 5, column 2 and row 3 give 3*5+2 = 17.
        int i = row * TORRORIO.NN.GetWHDConfig(config, 0)[0] + column;
        // Flips the cell between 0 and 1; grid is only set by Index, so Index must have run.
        grid[i] = (grid[i] == 0) ? 1 : 0;

        Color32 color = (grid[i] == 1) ? GO.ColorBlue : GO.ColorGainsboro;
        // The name is "pre" followed by the column and row digits, e.g. "pre23". Both the stored
        // content colour and the rendered material are updated so they stay the same.
        AC Cgo = GO.FindGO("pre" + cr[0] + cr[1]);
        Cgo.LstA[0].LstC[0].Content("color").Link = color;
        (Cgo.Link as GameObject).GetComponent<MeshRenderer>().material.color = color;

        // The result of ToAMVector is not used, so it works on the list it is given; the copy
        // keeps grid at the 0/1 values that the toggle test reads.
        List<float> vector = new List<float>(grid);
        TORRORIO.NN.ToAMVector(vector);
        List<float> output = nn.Compute(vector);
        // IndexOf returns the first match, so if two outputs tie for the maximum, the lower digit
        // wins.
        int digit = output.IndexOf(TORRORIO.NN.GetMax(output));

        // Five outputs per line, so ten outputs take two lines under the heading.
        string text = "Digit " + digit + "\n";
        for (int d = 0; d < output.Count; d++)
            text += d + ": " + output[d] + ((d % 5 == 4) ? "\n" : "  ");
        AC Ctext = GO.FindGO("textNN");
        Ctext.LstA[0].LstC[0].b = AC.ToBA(text);
        (Ctext.Link as GameObject).GetComponent<TextMesh>().text = text;
    }
    #endregion
}
