/*
 * Shows the Join products page, which uses a taller layout than the other pages here, with the
 * same null, "Visible", "Closed" stage cycle keyed by "PageJoinProducts". The first Index adds a
 * 10-by-29 panel, a back entry to "PageProducts", a title, two null-target links, one long text
 * block and a closing link. After that, Close and a later Index only switch these through the key.
 * Every position is a fixed offset from _x, _y and _z taken at build time, so InitPage must run
 * first.
 */
using UnityEngine;

public class PageJoinProducts {
/// <summary>
/// Static and shared. Once a build finishes, only Close and Restore change this value.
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
private static string key="PageJoinProducts";
//********************************************************
public static void Index() {
  if (stage=="Visible") { return; }
  if (stage=="Closed") { Restore(); return; }
  if (stage==null) {
   // The panel is 29 high instead of 10 and sits at _y-16 rather than _y-6. This fits content that
   // runs from the title at _y+12.3 down to the last link at _y-16, i.e. from 12.3 to -16 after
   // InitPage(0,0,0).
   GO.AddPanel("panelJoinProducts",10,29,new Vector3(_x-1.8f,_y-16f,_z+0.1f),key);
   // The back entry is raised to _y+12 to suit the taller panel; the 10-high pages place it at
   // _y+2.9.
   GO.Back("imageBackJoinProducts","PageProducts",new Vector3(_x-1.5f,_y+12f,_z),key);
   GO.AddText("textJoinProducts","Join products\nПродукція Приєднання",GO.ColorBlue,16,new Vector3(_x-1f,_y+12.3f,_z),key);
   string first   ="QUAVINOR виділяє окрему Хмару1 під технологію Приєднання\nTORRORIO allocates a separate Cloud1 for Join technology";
   string firstU  ="_________________________________________________\n_____________________________________________";
   // A two-line text with a two-line underscore string, passed with a null target like the address
   // links.
   GO.AddTextUnderlineLink("textHttpJoinProducts1",first,firstU,GO.ColorBlue,14,new Vector3(_x-1.5f,_y+11.3f,_z),null,key);
   string second   ="Вхід в Join https://portal.example/Join";
   string secondU  ="_____________________________";
   // Placed 0.8 below the previous link, at _y+10.5, leaving room for its two lines above.
   GO.AddTextUnderlineLink("textHttpJoin",second,secondU,GO.ColorBlue,14,new Vector3(_x-1.5f,_y+10.5f,_z),null,key);
    // One long block with many line breaks. It goes through GO.AddText, so unlike the entries
    // around it there is no underline string and no target.
    string third  ="<i>About Join Про Приєднання</i>\n\nТехнологія Приєднання базується на Хмарі1.\nJoin technology is based on Cloud1.\n\nХмара1 розгорнута в домені https://portal.example\nCloud1 is deployed in the domain https://portal.example\n\nХмара1 забезпечує створення захищеного каналу обміну даними\nміж Клієнтом та Джерелом.\nCloud1 provides the creation of a secure communication channel\nbetween the Client and the Source.\n\nКлієнт замовляє дані, Джерело їх формує і видає.\nThe Client orders the data, the Source generates and issues them.\n\nХмара1 не фіксує дані в домені.\nCloud1 does not capture data in the domain.\n\nДжерело має закрите найменування по якому Хмара1 забезпечує\nобмін даними з Клієнтами.\nThe Source has a private name under which Cloud1 provides\ndata exchange with Clients.\n\nВ якості Клієнта, QUAVINOR може запропонувати вже створені Win-, Unity-,\nWeb-додатки.\nAs a Client, TORRORIO can offer already created Win-, Unity-,\nWeb-applications.\n\nДодатково, можна замовити розвиток вже існуючих додатків,\nабо створення нових.\nAdditionally, you can order the development of existing applications\nor the creation of new ones.\n\nQUAVINOR може передати замовнику шаблони для створення\nсвоїх Клієнтів.\nTORRORIO can provide the customer with templates for creating\nits Clients.\n\nВ якості Джерела, QUAVINOR може запропонувати додатки та Win-сервіси\nдля доступу до ресурсів комп’ютера(сервера) замовника.\nAs a Source, TORRORIO can offer applications and Win-services\nto access the computer resources(server) of the customer.\n\nWindows-сервіс SrvTORRORIO забезпечує роботу, керування та оновлення\nнаступного:\nThe Windows service SrvTORRORIO provides operation, management and\nupdating of the following:\n\n - Prc-сутність, періодичні dll запуски в окремому домені\n   Windows-сервіса;\n - Prc-essence, periodic dll launches in a separate domain\n   of the Windows service;\n\n - Job-сутність, разові exe запуски в окремих доменах\n   Windows-сервіса;\n - Job-essence, one-time exe starts in separate domains\n   of the Windows service;\n\n - S-сутність, разові dll запуски в домені Windows-сервіса;\n - S-essence, one-time dll launches in the domain\n   of the Windows service;\n\n - Cns-сутність, консольний додаток для автозапуску з правами\n   користувача комп’ютера.\n - Cns-essence, a console application for autorun with computer\n   user rights.\n\nQUAVINOR може передати замовнику шаблони для створення своїх сутностей.\nTORRORIO can provide the customer with templates for creating its essences.\n\nЗапропоновані технології дають можливість Приєднати ресурси вашого\nкомп’ютера (сервера) як Джерела до Хмари1.\nThe proposed technologies allow you to Join the resources of your\ncomputer (server) as a Source to the Cloud1.\n\nХмара1 забезпечує доступ віддаленого Клієнта до Джерела по його\nнепублічному найменуванню.\nCloud1 provides remote Client access to the Source by its\nnon-public name.\n\nМожливе використання протоколу http: (порт 80).\nВ цьому випадку використовуються вбудовані в Хмару1 механізми захисту.\nIt is possible to use the http: protocol(port 80).\nIn this case, protection mechanisms built into Cloud1 are used.";
   // Starts at _y+10, just under the link at _y+10.5. The block's length is why the closing link
   // sits far down.
   GO.AddText("textAbout",third,GO.ColorBlue,13,new Vector3(_x-2f,_y+10f,_z),key);
   string fourth   ="https://portal.example/JoinProducts";
   string fourthU  ="___________________________";
   // Uses the same y as the panel position, _y-16, so it lands at the bottom of the tall layout.
   GO.AddTextUnderlineLink("textHttpJoinProducts2",fourth,fourthU,GO.ColorBlue,14,new Vector3(_x-1.5f,_y-16f,_z),null,key);
   // This is set only after the final link is added, so a throw part-way leaves stage null and the
   // next Index rebuilds from the start.
   stage="Visible";
 }//if
}//Index
//********************************************************
public static void Close() {
 if (stage=="Visible") { 
  GO.CloseGObyKey(key);
  // After this, the next Index goes through Restore, not the build branch.
  stage="Closed";
 }//if
}//Close
//*********************************************************
private static void Restore() {
  // Reuses the elements built before, so positions stay as computed at the first build.
  GO.RestoreGObyKey(key);
  stage="Visible";
}//Restore 
//*********************************************************
} // end PageJoinProducts.
