/*
 * Shows one page of the app as a group of UI objects tagged with one key, tracked by a three-state
 * stage. InitPage stores the origin that every element's position is offset from, so it must run
 * before the first Index. The first Index builds the panel, the back button, the texts and the
 * underlined link. Later calls restore the hidden objects instead of building them again. Close
 * hides the group and marks it Closed.
 */
using UnityEngine;

public class PageUnity {
/// <summary>
/// A null stage means nothing has been built yet; the other states are "Visible" and "Closed".
/// </summary>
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
private static string key="PageUnity";
//********************************************************
public static void Index() {
  // A repeated Index while shown does nothing, so the objects are never built twice.
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
   // Each position is an offset from the stored origin: after InitPage(0,0,0) the panel sits at
   // (-1.8,-6,0.1).
   GO.AddPanel("panelUnity",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
   GO.Back("imageBackUnity","PageHome",new Vector3(_x-1.5f,_y+2.9f,_z),key);
   GO.AddText("textUnity","Unity applications\nUnity додатки",GO.ColorBlue,16,new Vector3(_x-1f,_y+2.8f,_z),key);
   string first="Win-, Unity-, Web-додатки на базі Хмар TORRORIO.\nWin-, Unity-, Web-applications based on TORRORIO Clouds.";
   GO.AddText("textUnity1",first,GO.ColorBlue,14,new Vector3(_x-0.6f,_y+1.8f,_z),key);
   string fourth   ="https://portal.example/Unity";
   string fourthU  ="_____________________";
   GO.AddTextUnderlineLink("textHttpUnity",fourth,fourthU,GO.ColorBlue,14,new Vector3(_x-1f,_y-3f,_z),null,key);
   stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
 // Close acts only on a visible page, so calling it before Index or twice in a row does nothing.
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
} // end PageUnity.
