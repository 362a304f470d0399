/*
 * Shows the lab page under the key "PageLab" and follows the same stage cycle as the other pages:
 * it is built on the first Index, then closed and restored through the key. The build adds a
 * 10-by-10 panel, a back entry targeting "PageHome", a title, four image-and-text entries and one
 * null-target link. The four entries pass the target strings "PageCreator", "PageDic",
 * "PageTestNN" and "PageTestFS".
 */
using UnityEngine;

public class PageLab {
private static string stage;
//********************************************************
public static float _x;
public static float _y;
public static float _z;
//********************************************************
public static void InitPage(float x, float y, float z) {
   _x=x;
   _y=y;
   _z=z;
}//InitPage
//********************************************************
private static string key="PageLab";
//********************************************************
public static void Index() {
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
    GO.AddPanel("panelLab",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
    GO.Back("imageBackLab","PageHome",new Vector3(_x-1.5f,_y+2.9f,_z),key);
    GO.AddText("textLab","TORRORIO Lab\nQUAVINOR Лабораторія",GO.ColorBlue,16,new Vector3(_x-1f,_y+2.8f,_z),key);
    // Each label has two lines, matched by a two-line underscore string.
    string fourth3 = "CreatorTORRORIO\nРозробникNISOO7";
    string fourthU3 = "____________\n_______________";
   // The four entries step down by exactly 1.0 in y (+1.1, +0.1, -0.9, -1.9). Each second vector
   // sits 0.2 right and 0.4 above the first, e.g. (_x-1f,_y+1.5f) against (_x-1.2f,_y+1.1f).
   GO.AddImageTextUnderlineLink("textCreatorLab", "blueball.png", fourth3, fourthU3, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1.2f, _y + 1.1f, _z), new Vector3(_x - 1f, _y + 1.5f, _z), "PageCreator", key);
    string fourth4 = "DicTORRORIO\nСловникNISOO7";
    string fourthU4 = "_________\n_____________";
   GO.AddImageTextUnderlineLink("textDicLab", "blueball.png", fourth4, fourthU4, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1.2f, _y + 0.1f, _z), new Vector3(_x - 1f, _y + 0.5f, _z), "PageDic", key);
    string fourth5 = "NeuralNet testing\nТестування нейронної мережі";
    string fourthU5 = "_____________\n_________________________";
   GO.AddImageTextUnderlineLink("textTestNNLab", "blueball.png", fourth5, fourthU5, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1.2f, _y - 0.9f, _z), new Vector3(_x - 1f, _y - 0.5f, _z), "PageTestNN", key);
    string fourth6 = "FS-repository testing\nТестування FS-сховища";
    string fourthU6 = "________________\n____________________";
   GO.AddImageTextUnderlineLink("textTestFSLab", "blueball.png", fourth6, fourthU6, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1.2f, _y - 1.9f, _z), new Vector3(_x - 1f, _y - 1.5f, _z), "PageTestFS", key);

    string fourth   ="https://portal.example/Lab";
    string fourthU  ="____________________";
    // Placed at _y-3, 1.1 below the last entry, and passed a null target.
    GO.AddTextUnderlineLink("textHttpLab",fourth,fourthU,GO.ColorBlue,14,new Vector3(_x-1f,_y-3f,_z),null,key);
   // This is set only once every element is added, so Index never builds this page twice after a
   // successful run.
   stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
 // Close does nothing unless the page is shown, so stray calls before the first build are ignored.
 if (stage=="Visible") { 
  GO.CloseGObyKey(key);
  stage="Closed";
 }//if
}//Close
//*********************************************************
private static void Restore() {
  GO.RestoreGObyKey(key);
  stage="Visible";
}//Restore 
//*********************************************************
} // end PageLab.
