/*
 * Shows the information-platform page using the same stage cycle as the other pages here. The
 * first Index adds a panel, a back entry targeting "PageProducts", two text blocks and one link,
 * all under the key "PageInformationPlatform". Close then moves it from "Visible" to "Closed", and
 * a later Index restores it through the key instead of rebuilding it.
 */
using UnityEngine;

public class PageInformationPlatform {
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
private static string key="PageInformationPlatform";
//********************************************************
public static void Index() {
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
   GO.AddPanel("panelInformationPlatform",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
   // The back entry sits at (_x-1.5,_y+2.9), the same offset used by the other 10-by-10 pages in
   // these files.
   GO.Back("imageBackInformationPlatform","PageProducts",new Vector3(_x-1.5f,_y+2.9f,_z),key);
   GO.AddText("textInformationPlatform0","Information platform for your business\nІнформаційна платформа вашого підприємства",GO.ColorBlue,16,new Vector3(_x-1f,_y+2.8f,_z),key);
   // This local z is a text string and does not clash with the position field, which is _z. Every
   // position here still reads _z.
   string z="Створіть інформаційну платформу\nдля свого підприємства.\nМи допоможем.\nCreate an information platform\nfor your business.\nWe will help.\n\nВід простих рішень до\nавтоматизованої комплексної\nдокументо-орієнтованої\nплатформи підприємства.\nFrom simple solutions to automated\ncomplex document-oriented\nenterprise platform.\n\nПлатформа розвивається разом\nз вашим підприємством.\nThe platform evolves with your\nbusiness.";
   // Added with GO.AddText, so this block gets no underline string and no target, unlike the link
   // below.
   GO.AddText("textInformationPlatform2",z,GO.ColorBlue,14,new Vector3(_x-1.3f,_y+2f,_z),key);
   string first   ="https://portal.example/InformationPlatform";
   string firstU  ="________________________________";
   GO.AddTextUnderlineLink("textHttpInformationPlatform",first,firstU,GO.ColorBlue,14,new Vector3(_x-1.3f,_y-5f,_z),null,key);
   // This is set only after all four elements are added, so a throw part-way leaves stage null and
   // allows a full retry.
   stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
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
} // end PageInformationPlatform.
