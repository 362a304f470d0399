/*
 * Builds a small card page on the first Index call through GO calls (a panel, a back image, a
 * title text and an image link), each of which receives the page key. Close and Restore later hand
 * that key to GO. InitPage must set the origin before the first Index, because every position is
 * an offset from _x, _y and _z.
 */
using System;
using UnityEngine;

public class PageCard
{
    static String key = "PageCard";

    static string stage;
    public static float _x;
    public static float _y;
    public static float _z;

    public static void InitPage(float x, float y, float z)
    {
        _x = x;
        _y = y;
        _z = z;
    }

    public static void Index()
    {
        if (stage == "Visible") return;
        // A Closed page goes through Restore instead of repeating the creation calls.
        if (stage == "Closed") Restore();
        else if (stage == null)
        {
            GO.AddPanel("panelCard", 10.0f, 10.0f, new Vector3(_x - 1.8f, _y - 6.0f, _z + 0.1f), key); //посдледняя координата - глубина, для остальных панелей должно быть (_z+0.2f)

            //Кнопка назад
            GO.Back("imageBackCard", "PageHome", new Vector3(_x - 1.5f, _y + 2.9f, _z), key);

            //Заголовок
            GO.AddText("textCard", Init.verTORRORIO, GO.ColorBlue, 14, new Vector3(_x - 1.0f, _y + 3.0f, _z), key);

            GO.AddImageLink("imageSunCard", "sun.png", 3, 3, new Vector3(_x, _y, _z), "PageAbout", key);

            stage = "Visible";
        }
    }
    public static void Close()
    {
        if (stage == "Visible")
        {
            GO.CloseGObyKey(key);
            stage = "Closed";
        }
    }
    static void Restore()
    {
        GO.RestoreGObyKey(key);
        stage = "Visible";
    }
}
