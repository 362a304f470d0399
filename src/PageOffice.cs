/*
 * Shows the office page under the key "PageOffice" and uses the same stage cycle as the other
 * pages. The first Index adds a panel, a back entry to "PageHome", a larger image-and-text entry
 * targeting "PageAbout", a plain text block of office details and a closing link. Close and a
 * later Index then switch these through the key.
 */
using UnityEngine;

public class PageOffice {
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
private static string key="PageOffice";
//********************************************************
public static void Index() {
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
   GO.AddPanel("panelOffice",10,10,new Vector3(_x-1.8f,_y-6f,_z+0.1f),key);
   GO.Back("imageBackOffice","PageHome",new Vector3(_x-1.5f,_y+2.9f,_z),key);
   // Two lines of label matched by two lines of underscores.
   string fourth3  = "TORRORIO Office\nQUAVINOR Офіс";
   string fourthU3 = "____________\n____________";
   // At image size 1.2 by 1.2 and font 20, this is the largest entry in these files. The second
   // vector sits 1.0 right and 0.5 above the first, at (_x,_y+2.5) against (_x-1,_y+2).
   GO.AddImageTextUnderlineLink("textOffice_0", "sun.png", fourth3, fourthU3, GO.ColorBlue, 20, 1.2f, 1.2f, new Vector3(_x - 1f, _y + 2f, _z), new Vector3(_x, _y + 2.5f, _z), "PageAbout", key);
    // Added with GO.AddText at font 12, so the details block gets no underline and no target.
    string second="Товариство з обмеженою відповідальністю\n\"Нейронні,Інтелектуальні Системи.Об'єктні\nОперації.7.\" (ТОВ \"QUAVINOR\")\nLimited liability company \"Neural,Intelligence\nSystems.Object Operations.7.\" (LLC \"TORRORIO\")\n\nКод ЄДРПОУ Code EDRPOU\n(National State Registry of Ukrainian\nEnterprises and Organizations) 00000000\nIBAN UA000000000000000000000000000(UAH)\nНазва банку: ФГОЛОВНЕ УПРАВЛІННЯ\nПО АТ ОЩАД М.КИЇВ МФО банку 322669\n\nЮридичної адреса Legal address:\n00000, Зразкова обл., Зразковий район,\nсело Зразкове, вулиця Центральна, будинок 1\n\nТелефон 1 Phone 1: +380000000001\nТелефон 2 Phone 2: +380000000002\nE-mail: info@office.example\n\nКерівник Director:\nІваненко Петро Петрович Ivanenko Petro";
    GO.AddText("textOffice_1",second,GO.ColorBlue,12,new Vector3(_x-1.7f,_y+1.3f,_z),key);
    string fourth   ="https://portal.example/Office";
    string fourthU  ="_____________________";
    // Placed at _y-5.2, just above the panel position at _y-6, below the many-line details block
    // that starts at _y+1.3.
    GO.AddTextUnderlineLink("textHttpOffice",fourth,fourthU,GO.ColorBlue,14,new Vector3(_x-1.5f,_y-5.2f,_z),null,key);
   // This is set only after the last element, so a throw part-way leaves stage null.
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
} // end PageOffice.
