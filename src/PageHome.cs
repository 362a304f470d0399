/*
 * Builds the home screen once, on the first Index call, through a series of GO calls that all
 * share the key "PageHome". After that, Index, Close and Restore only move the page between shown
 * and closed through that key. The static stage string runs a three-state cycle: null means
 * nothing is built yet, "Visible" follows a build or a restore, and "Closed" follows Close.
 * InitPage must run before the first Index, because every position is computed then from _x, _y
 * and _z. Most entries pass a target string that names another page class, such as "PageProducts"
 * or "PageUnity".
 */
using UnityEngine;

public class PageHome {
/// <summary>
/// Null until the first build, then only ever "Visible" or "Closed". It is static, so every caller
/// shares one state for this page.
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
private static string key="PageHome";
public static void Index() {
  // Repeated calls while the page is shown do nothing, so elements are never built twice. A closed
  // page goes through Restore instead of being rebuilt.
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
// Only the panel sits at _z+0.1, which is 0.1 away in z from every other element on this page.
GO.AddPanel("panelHome",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
GO.AddImageLink("imageNISOO7Home","TORRORIO.png",1.8f,0.4f,new Vector3(_x-1.3f,_y+2.85f,_z),"PageAbout",key);
GO.AddImageLink("imageNISOO7pikoHome","NISOO7piko.png",1.8f,0.4f,new Vector3(_x+0.6f,_y+2.85f,_z),"PageUnity",key);
string first   ="Нейронні,Інтелектуальні Системи.Об'єктні Операції.7.\nNeural,Intelligence Systems.Object Operation.7.";
string firstU  ="____________________________________________\n______________________________________";
// Each text is passed with a string of underscores that has the same number of lines; here both
// have two.
GO.AddTextUnderlineLink("textTORRORIO_1",first,firstU,GO.ColorBlue,14,new Vector3(_x-2f,_y+2.6f,_z),"PageAbout",key);
string second   ="We do simply - complex.Ми робимо просто - складне.";
string secondU  ="__________________________________________";
GO.AddTextUnderlineLink("textTORRORIO_2Home",second,secondU,GO.ColorBlue,10,new Vector3(_x-2f,_y+1.86f,_z),"PageAbout",key);
string fourth   ="<i> Діяльність Activities:\n</i>Комп'ютерне програмування.\nComputer programming.\nКонсультування з питань створення та розвитку інформаційних систем.\nAdvice on the creation and development of information systems.\nВеб - портали.Комп'ютерні ігри.\nWeb portals. Computer games.";
string fourthU  =" _________________\n________________________\n___________________\n___________________________________________________________\n__________________________________________________\n__________________________\n________________________";
// fourth and fourthU both have seven lines (six line breaks), so the pairing holds line for line.
GO.AddTextUnderlineLink("textTORRORIO_3Home", fourth,fourthU,GO.ColorBlue,12,new Vector3(_x-2f,_y+1.58f,_z),"PageAbout",key);
string fourth1  ="Весь стек програмного забезпечення базується на власних розробках.\nThe entire software stack is based on our own development.\nЯкісно створюємо любе програмне забезпечення, спеціалізуємосьна складному.\nWe create any quality software, we specialize in complex.";
string fourthU1 ="__________________________________________________________\n_______________________________________________\n__________________________________________________________________\n_____________________________________________";
GO.AddTextUnderlineLink("textTORRORIO_4Home",fourth1,fourthU1,GO.ColorDarkCyan,12,new Vector3(_x-2f,_y-0.4f,_z),"PageCreator",key);
  string fourth3  = "Unity applications Unity додатки";
  string fourthU3 = "__________________________";
  // These entries step down by 0.5 in y (-1.8, -2.3, -2.8, -3.3). Each second vector sits 0.2
  // right of and 0.2 above the first, e.g. (_x-1.6,_y-2.1) against (_x-1.8,_y-2.3) for the
  // Products entry.
  GO.AddImageTextUnderlineLink("textUnityHome", "Unity_Logo.png", fourth3, fourthU3, GO.ColorBlue, 18, 0.4f, 0.4f, new Vector3(_x - 1.8f, _y - 1.8f, _z), new Vector3(_x - 1.6f, _y - 1.6f, _z), "PageUnity", key);
  string fourth4  = "TORRORIO Products Продукція";
  string fourthU4 = "_______________________";
  GO.AddImageTextUnderlineLink("textProductsHome", "blueball.png", fourth4, fourthU4, GO.ColorBlue, 18, 0.4f, 0.4f, new Vector3(_x - 1.8f, _y - 2.3f, _z), new Vector3(_x - 1.6f, _y - 2.1f, _z), "PageProducts", key);
  string fourth5  = "TORRORIO Office Офіс";
  string fourthU5 = "________________";
  GO.AddImageTextUnderlineLink("textOfficeHome", "blueball.png", fourth5, fourthU5, GO.ColorBlue, 18, 0.4f, 0.4f, new Vector3(_x - 1.8f, _y - 2.8f, _z), new Vector3(_x - 1.6f, _y - 2.6f, _z), "PageOffice", key);
  string fourth6  = "TORRORIO Lab Лабораторія";
  string fourthU6 = "_____________________";
  GO.AddImageTextUnderlineLink("textLabHome", "blueball.png", fourth6, fourthU6, GO.ColorBlue, 18, 0.4f, 0.4f, new Vector3(_x - 1.8f, _y - 3.3f, _z), new Vector3(_x - 1.6f, _y - 3.1f, _z), "PageLab", key);
  string fourth7 = "TORRORIO Feedback Зворотній зв'язок";
  string fourthU7 = "______________________________";
  GO.AddTextUnderlineLink("textFeedbackHome", fourth7, fourthU7, GO.ColorBlue, 16, new Vector3(_x - 1.8f, _y - 3.7f, _z),"PageFeedback", key);
  // The value is read once, at build time. Restore does not read Init.verTORRORIO again, so a
  // later change to it does not reach this page once it is built.
  string max     = Init.verTORRORIO;
  string maxU    = "__________________";
  GO.AddTextUnderlineLink("textCardHome",max,maxU,GO.ColorBlue,9,new Vector3(_x,_y-4.5f,_z),"PageCard",key);
  string max1  = "Config";
  string maxU1 = "_____";
  GO.AddTextUnderlineLink("textConfigHome",max1,maxU1,GO.ColorBlue,9,new Vector3(_x+2.5f,_y-4.5f,_z),"PageConfig",key);
  string fifth   = "https://portal.example";
  string fifthU  = "________________";
  // The target is null here and on the Exit entry below, unlike the page names passed elsewhere in
  // this method.
  GO.AddTextUnderlineLink("textHttpHome",fifth,fifthU,GO.ColorBlue,14,new Vector3(_x-1.8f,_y-5f,_z),null,key);
  string eleven  = "Exit Вихід";
  string elevenU = "________";
  GO.AddTextUnderlineLink("textExitHome",eleven,elevenU,GO.ColorDarkCyan,14,new Vector3(_x+1f,_y-5.5f,_z),null,key);
  // This is set last, so if a GO call above throws, stage stays null and the next Index runs the
  // whole build again.
  stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
 // Only a shown page is closed. Calling Close before the first Index, or twice in a row, leaves
 // stage unchanged.
 if (stage=="Visible") { 
  GO.CloseGObyKey(key);
  stage="Closed";
 }//if
}//Close
//*********************************************************
private static void Restore() {
  // Only Index calls this, and only when stage is "Closed". No positions are recomputed, so a
  // later InitPage call does not move the restored page.
  GO.RestoreGObyKey(key);
  stage="Visible";
}//Restore 
//*********************************************************
} // end PageHome.
