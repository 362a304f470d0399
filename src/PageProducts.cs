/*
 * Shows the products page under the key "PageProducts" and uses the same stage cycle as the other
 * pages. The first Index adds a panel, a back entry to "PageHome", a title, five image-and-text
 * entries each passing a page-name target, and one null-target link. PageInformationPlatform,
 * PageJoinProducts and PageNeuroCloudProducts all point their back entries at "PageProducts", so
 * this page sits between them and "PageHome".
 */
using UnityEngine;

public class PageProducts {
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
private static string key="PageProducts";
//********************************************************
public static void Index() {
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
   GO.AddPanel("panelProducts",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
   GO.Back("imageBackProducts","PageHome",new Vector3(_x-1.5f,_y+2.9f,_z),key);
   // The title is placed at (_x-0.5,_y+3), a little to the right of and above the (_x-1,_y+2.8)
   // used by the other pages' titles.
   GO.AddText("textProducts","TORRORIO Products\nПродукція QUAVINOR",GO.ColorBlue,16,new Vector3(_x-0.5f,_y+3f,_z),key);
    // Each label has two lines, paired with a two-line underscore string.
    string fourth3 = "Unity applications\nUnity додатки";
    string fourthU3 = "______________\n___________";
   // The second vectors of the five entries step by exactly 1.0, from _y+2 down to _y-2, while the
   // first vectors go 1.8, 0.8, -0.3, -1.3, -2.3. Every second vector sits 0.5 to the right of its
   // first.
   GO.AddImageTextUnderlineLink("textUnityProductsProducts", "Unity_Logo.png", fourth3, fourthU3, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1f, _y + 1.8f, _z), new Vector3(_x - 0.5f, _y + 2f, _z), "PageUnity", key);
    string fourth4 = "Продукція Приєднання\nJoin products";
    string fourthU4 = "___________________\n___________";
   // "PageJoinProducts" matches the class that sends its back entry here.
   GO.AddImageTextUnderlineLink("textJoinProductsProducts", "blueball.png", fourth4, fourthU4, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1f, _y + 0.8f, _z), new Vector3(_x - 0.5f, _y + 1f, _z), "PageJoinProducts", key);
    string fourth5 = "Продукція для Хмари2\nCloud2 products";
    string fourthU5 = "___________________\n_____________";
   GO.AddImageTextUnderlineLink("textCloud2ProductsProducts", "blueball.png", fourth5, fourthU5, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1f, _y - 0.3f, _z), new Vector3(_x - 0.5f, _y, _z), "PageCloud2Products", key);
    string fourth6 = "NeuroCloud products\nПродукція для НейроХмари";
    string fourthU6 = "_________________\n_______________________";
   GO.AddImageTextUnderlineLink("textNeuroCloudProductsProducts", "blueball.png", fourth6, fourthU6, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1f, _y - 1.3f, _z), new Vector3(_x - 0.5f, _y - 1f, _z), "PageNeuroCloudProducts", key);
    string fourth8 = "Information platform for your business\nІнформаційна платформа вашого підприємства";
    string fourthU8 = "______________________________\n_______________________________________";
   // The longest label on this page, with both lines over thirty underscores long.
   GO.AddImageTextUnderlineLink("textInformationPlatformProductsProducts", "blueball.png", fourth8, fourthU8, GO.ColorBlue, 14, 0.4f, 0.4f, new Vector3(_x - 1f, _y - 2.3f, _z), new Vector3(_x - 0.5f, _y - 2f, _z), "PageInformationPlatform", key);

    string fourth   ="https://portal.example/Products";
    string fourthU  ="________________________";
    // Placed at _y-3.5, 1.2 below the last entry, with a null target.
    GO.AddTextUnderlineLink("textHttpProducts",fourth,fourthU,GO.ColorBlue,14,new Vector3(_x-1f,_y-3.5f,_z),null,key);
   // This is set only after all entries are added, so the page is built at most once per
   // successful run.
   stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
 // A page that is not shown is left as it is.
 if (stage=="Visible") { 
  GO.CloseGObyKey(key);
  stage="Closed";
 }//if
}//Close
//*********************************************************
private static void Restore() {
  // Restores the elements built earlier through the key and never reads _x, _y or _z again.
  GO.RestoreGObyKey(key);
  stage="Visible";
}//Restore 
//*********************************************************
} // end PageProducts.
