/*
 * Shows the NeuroCloud products page under the key "PageNeuroCloudProducts" and uses the same
 * stage cycle as the other pages. The first Index adds a panel, a back entry to "PageProducts", a
 * title, a text block and two null-target links. Close and a later Index then switch them through
 * the key without rebuilding.
 */
using UnityEngine;

public class PageNeuroCloudProducts {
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
private static string key="PageNeuroCloudProducts";
//********************************************************
public static void Index() {
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
   GO.AddPanel("panelNeuroCloudProducts",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
   GO.Back("imageBackNeuroCloudProducts","PageProducts",new Vector3(_x-1.5f,_y+2.9f,_z),key);
   GO.AddText("textNeuroCloudProducts0","NeuroCloud products\nПродукція для НейроХмари",GO.ColorBlue,16,new Vector3(_x-1f,_y+2.8f,_z),key);
   // Added with GO.AddText, so this two-line text gets no underline string or target.
   string second   ="QUAVINOR виділяє окрему Хмару3 під нейропроєкти\nTORRORIO allocates a separate Cloud3 for neuroprojects";
   GO.AddText("textNeuroCloudProducts2",second,GO.ColorBlue,14,new Vector3(_x-1.5f,_y+1.8f,_z),key);
   string third   ="https://portal.example/NeuroCloud";
   string thirdU  ="__________________________";
   // The two links sit exactly 1.0 apart in y, at _y+0 and _y-1, and both pass a null target.
   GO.AddTextUnderlineLink("textHttpNeuroCloud",third,thirdU,GO.ColorBlue,14,new Vector3(_x-1.5f,_y+0f,_z),null,key);
   string fourth   ="https://portal.example/NeuroCloudProducts";
   string fourthU  ="_________________________________";
   GO.AddTextUnderlineLink("textHttpNeuroCloudProducts",fourth,fourthU,GO.ColorBlue,14,new Vector3(_x-1.5f,_y-1f,_z),null,key);
   // This is set last, after the second link, so a throw part-way leaves the build to be retried.
   stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
 if (stage=="Visible") { 
  GO.CloseGObyKey(key);
  // The next Index sees "Closed" and restores the page instead of rebuilding it.
  stage="Closed";
 }//if
}//Close
//*********************************************************
private static void Restore() {
  GO.RestoreGObyKey(key);
  stage="Visible";
}//Restore 
//*********************************************************
} // end PageNeuroCloudProducts.
