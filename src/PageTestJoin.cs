/*
 * Builds a static lab page with a panel, back button, bilingual title and an underlined link, all
 * tagged with one key. Index builds it once, then either does nothing or restores it. Close and
 * Restore move it between "Closed" and "Visible".
 */
using UnityEngine;
using System;

public class PageTestJoin
{

    #region Page public methods

    private static string stage;
    public static float _x, _y, _z;

    private static string key = "PageTestJoin";
    
    public static void InitPage(float x, float y, float z)
    {
        _x = x;
        _y = y;
        _z = z;
    }

    /// <summary>
    /// Call InitPage first; positions come from _x, _y, _z.
    /// </summary>
    public static void Index()
	{
        if (stage == "Visible") return;
		
        if (stage == "Closed") { Restore(); return; }
        
        if (stage == null)
        {
            GO.AddPanel("panelTestJoin", 10,10, new Vector3(_x-1.8f, _y-6.0f,_z + 0.1f), key);
            GO.Back("imageBackTestJoin", "PageLab", new Vector3(_x-1.5f, _y+2.9f,_z), key);
            GO.AddText("textTestJoin","JoinSELVIDEX7 testing\n"+
                                    "Тестування ПриєднанняNISOO7", GO.ColorBlue, 14, new Vector3(_x-1f, _y+2.8f,_z), key);
            
            string https = "https://app.example/TestJoin";
            
            GO.AddTextUnderlineLink("textHttpTestJoin",https, "_______________________", GO.ColorBlue, 14, new Vector3(_x-1f, _y+2f,_z),null, key);

            stage = "Visible";
            
            }
        }

    /// <summary>
    /// Closing is ignored unless the page is visible, so stage never goes from null to "Closed".
    /// </summary>
    public static void Close()
    {
        if (stage == "Visible")
        {
            GO.CloseGObyKey(key);

            stage = "Closed";
        }

    }

    /// <summary>
    /// Reached only from Index when stage is "Closed".
    /// </summary>
    private static void Restore()
    {
        GO.RestoreGObyKey(key);

        stage = "Visible";
    }
    #endregion
}
