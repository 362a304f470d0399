/*
 * Builds a Unity lab page that shows a clickable tree of a remote file-storage section. It also
 * opens a viewer for a chosen file. Index draws the page once under the key tag and a root link
 * under key_fs. The root link carries the name "PageTestFS.FS" and the shared Croot node. FS takes
 * the clicked node and toggles its children, fetching them through TORRORIO.PostG3 when they are
 * empty. It then calls OutC, which erases everything tagged key_fs and redraws the tree from
 * Croot. InitPage must run before Index, because all positions derive from _x, _y, _z.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using AC = TORRORIO.AC;

public class PageTestFS
{
        #region Page public methods - PageTestFS

    /// <summary>
    /// Root node of the tree; OutC always redraws from it, so every expanded branch must hang below
    /// it.
    /// </summary>
    private static AC Croot;

    /// <summary>
    /// Screen anchor of the root link, kept so OutC can redraw it in the same place.
    /// </summary>
    private static Vector3 vroot;
    
    /// <summary>
    /// Page state: null before the first build, then "Visible" or "Closed".
    /// </summary>
    private static string stage;
    public static float _x, _y, _z;

    private static string key = "PageTestFS";
    /// <summary>
    /// Separate tag for the tree links only, so OutC can destroy and rebuild them without touching
    /// the panel, title or header link.
    /// </summary>
    private static string key_fs = "PageTestFSfs";
    /// <summary>
    /// Row height and indent step for each tree level.
    /// </summary>
    private static float delta = 0.5f;
    /// <summary>
    /// Offset of a link's text from its icon: x + 0.3, y + 0.15.
    /// </summary>
    private static float shift = 0.3f;

    public static void InitPage(float x, float y, float z)
    {
        _x = x;
        _y = y;
        _z = z;
    }

    /// <summary>
    /// Builds the page only on the first call; later calls either do nothing or restore the closed
    /// objects.
    /// </summary>
    public static void Index()
	{
        if (stage == "Visible") return;

        if (stage == "Closed") { Restore(); return; }

        if (stage == null)
        {
            GO.AddPanel("panelTestFS", 10,10, new Vector3(_x-1.8f, _y-6.0f,_z + 0.1f), key);
            GO.Back("imageBackTestFS", "PageLab", new Vector3(_x-1.5f, _y+2.9f,_z), key);
            GO.AddText("textTestFS","Testing FS-repository\n"+
                                    "Тестування FS-сховища.", GO.ColorBlue, 16, new Vector3(_x-1f, _y+3.0f,_z), key);
            
            string https = "https://app.example/TestFS";
            
            GO.AddTextUnderlineLink("textHttpTestFS",https, "______________________", GO.ColorBlue, 14, new Vector3(_x-1.5f, _y+2.2f,_z),null, key);

            #region FS-repository testing

            string text = "NISOOsite";
            vroot = new Vector3(_x-1.5f, _y+1.4f , _z);
            // Root node: text names the storage section that every later query is sent with, and t
            // "Root" selects the first branch of FS.
            Croot = new AC { text = text, t = "Root" };
            GO.AddImageTextUnderlineLink("textRoot","documents.png", text,null, GO.ColorBlue, 14, 0.5f, 0.5f, vroot,new Vector3((vroot.x + shift), (vroot.y + shift/2), _z),
                                         "PageTestFS.FS", Croot, key_fs);
            
            
            #endregion

            stage = "Visible";

            }

        }

    /// <summary>
    /// Only a visible page is closed, so a repeated Close leaves stage unchanged.
    /// </summary>
    public static void Close()
    {
        if (stage == "Visible")
        {
            GO.CloseGObyKey(key + "*");

            stage = "Closed";
        }

    }

    private static void Restore()
    {
        GO.RestoreGObyKey(key + "*");

        stage = "Visible";
    }


    #endregion

    #region Page public methods - FS_repository

	/// <summary>
	/// A node with children is collapsed by clearing its LstC; an empty node is expanded from the
	/// server. Root yields Theme nodes, Theme and Associate yield Associate nodes, and Associate
	/// nodes whose entries carry LstL yield Content nodes. Every node copies the section text so
	/// the next query targets the same section.
	/// </summary>
	public static void FS(AC Cpar)
    {

        // An untyped node returns here, before the redraw.
        if (Cpar.t == null) return;
        
        if (Cpar.t == "Root")
        {
            // Якщо список тем не порожній - очистити
            if (Cpar.LstC.Count > 0)
                Cpar.LstC.Clear();
            else
                // Отримуємо з  бази всі теми розділу FS-репозитарію
            {
                var CLstThemeDB = TORRORIO.PostG3(new AC { text = Cpar.text, t = "GetLstThemeFS" }).SortLstC();

                foreach (var CThemeDB in CLstThemeDB.LstC)
                    Cpar.C = new AC { text = Cpar.text, t = "Theme", n = CThemeDB.text };
            }
        }
        else
                    if (Cpar.t == "Theme")
        {

            // Якщо список категорій не порожній - очистити
            if (Cpar.LstC.Count > 0)
                Cpar.LstC.Clear();
            else
                // Отримуємо з  бази всі категорії теми 
            {
                var CLstAssociateDB = TORRORIO.PostG3(new AC { text = Cpar.text, t = "LstAssociateFS", n = Cpar.n }).SortLstC();

                foreach (var CAssociateDB in CLstAssociateDB.LstC)
                    Cpar.C = new AC { text = Cpar.text, t = "Associate", n = Cpar.n, k = CAssociateDB.text, l = CAssociateDB.text };
            }

        }
        else
                    if (Cpar.t == "Associate")
        {

            // Якщо список підкатегорій не порожній - очистити
            if (Cpar.LstC.Count > 0)
                Cpar.LstC.Clear();
            else
                // Отримуємо з  бази всі підкатегорії категорії
            {
                // Passing l narrows the query to the subcategory path built so far.
                var CLstAssociateDB = TORRORIO.PostG3(new AC { text = Cpar.text, t = "LstAssociateFS", n = Cpar.n, l = Cpar.l }).SortLstC();

                foreach (var CAssociateDB in CLstAssociateDB.LstC)
                {
                    if (CAssociateDB.LstL.Count > 0) // Якщо на  тоці це вертикаль контенту 
                        Cpar.C = new AC { text = Cpar.text, t = "Content", n = Cpar.n, l = CAssociateDB.text, LstL = CAssociateDB.LstL };
                    else                   // ні – це вертикаль категорій
                        Cpar.C = new AC { text = Cpar.text, t = "Associate", n = Cpar.n, k = CAssociateDB.text, l = (Cpar.l != null) ? Cpar.l + CAssociateDB.text : CAssociateDB.text };
                }
            }

        }
        else
        if (Cpar.t == "Content")
        {
            // Отримуємо з  бази вміст
            string contents = null;
            // Joins all ids as "id1;id2;...", then trims the trailing separator; only the first id
            // is sent on.
            foreach (long id in Utl_LstLtoLstId(Cpar.LstL))
                contents += id.ToString()+";";

            if (contents != null) 
                contents = contents.TrimEnd(';');

            string name = Cpar.l;
            // When the character count differs from the length returned by AC.ToBA, the name is
            // replaced by AC.GetKey() plus the original extension.
            if (name.Length != (AC.ToBA(name).Length))
                name = AC.GetKey() + Path.GetExtension(Cpar.l);

            TORRORIO.PostG3(new AC { text = Cpar.text, t = "ToTempFS", n = contents.Split(';')[0], l = name });
            Application.OpenURL("https://docs.google.com/viewer?url=https://app.example/temp/"+Uri.EscapeDataString(Uri.EscapeDataString(name)));// the name in the temp path, and that path in the viewer's url

                    }

        // Redraw after every typed click, including Content, so collapsed and expanded branches
        // show at once.
        OutC();

    }
  
    /// <summary>
    /// Lays the tree out top-down. Each row moves y down by delta, and each level moves x right by
    /// delta. With _x = 0 and _y = 0, the root sits at (-1.5, 1.4), the first theme at (-1.0, 0.9)
    /// and its categories at x = -0.5.
    /// </summary>
    private static void OutC()
    {

        // Destroy first because the redraw reuses the same object names.
        GO.DestroyGObyKey(key_fs);

        GO.AddImageTextUnderlineLink("textRoot","documents.png", Croot.text,null, GO.ColorBlue, 14, 0.5f, 0.5f, vroot,new Vector3((vroot.x + shift), (vroot.y + shift/2), _z),
                                     "PageTestFS.FS", Croot, key_fs);
            
        if (Croot.LstC.Count > 0)
        {

            float xs = vroot.x + delta;
            float ys = vroot.y - delta;

            int i = 1;
            foreach (var CTheme in Croot.LstC)
            {

                GO.AddImageTextUnderlineLink("textTheme"+i,"folder.png",CTheme.n,null, GO.ColorBlue, 14, 0.5f, 0.5f, new Vector3(xs,ys,_z),new Vector3((xs + shift), (ys + shift/2), _z),
                                             "PageTestFS.FS", CTheme, key_fs);
                ys -= delta;
                i++;

                if (CTheme.LstC.Count > 0)
                {
                    float xa = xs + delta;

                    int j = 1;
                    foreach (var CTAssociate in CTheme.LstC)
                    {
                        // i was already incremented, so the name is built from the next theme
                        // number and j.
                        GO.AddImageTextUnderlineLink("textAssociate"+i.ToString()+j,"fonts.png", CTAssociate.l,null, GO.ColorBlue, 14, 0.5f, 0.5f, new Vector3(xa,ys,_z),new Vector3((xa + shift), (ys + shift/2), _z),
                                                     "PageTestFS.FS", CTAssociate, key_fs);
                        
                        ys -= delta;
                        j++;
                        // ys goes by reference, so rows drawn in deeper levels push later siblings
                        // further down.
                        OutCassociate(CTAssociate,xa,ref ys,i.ToString()+j);
                    }

                }


            }

        }

        }

    /// <summary>
    /// Recursive draw of one node's children. Associate children recurse one indent deeper, and
    /// Content children are leaves with a file icon labelled by l. The suffix c grows per level,
    /// keeping object names distinct.
    /// </summary>
    private static void OutCassociate(AC CLstAssociate, float x, ref float y, string c)
    {

        if (CLstAssociate.LstC.Count > 0)
        {

            float xs = x + delta;

            int i = 1;
            foreach (var CAssociate in CLstAssociate.LstC)
            {
                if (CAssociate.t == "Associate")
                {
                    GO.AddImageTextUnderlineLink("textAssociate"+c+i,"fonts.png", CAssociate.k,null, GO.ColorBlue, 14, 0.5f, 0.5f, new Vector3(xs,y,_z),new Vector3((xs + shift), (y + shift/2), _z),
                                                 "PageTestFS.FS", CAssociate, key_fs);

                    y -= delta;
                    i++;
                    OutCassociate(CAssociate,xs, ref y, c+i);
                }
                else
                {
                    GO.AddImageTextUnderlineLink("textContent"+c+i,"memo.png", CAssociate.l,null, GO.ColorBlue, 14, 0.5f, 0.5f, new Vector3(xs,y,_z),new Vector3((xs + shift), (y + shift/2), _z),
                                                 "PageTestFS.FS", CAssociate, key_fs);

                    y -= delta;
                    i++;

                }
            }

        }
    }
    
    /// <summary>
    /// Перетворює список ідентифікаторів AL.l (byte, ushort, uint або ulong) на список Int64
    /// </summary>
    private static List<Int64> Utl_LtoLstId(AC.AL L)
    {

            List<Int64> LstId = new List<Int64>();
            
                if (L.l is List<Byte>)
                {
                        foreach (var _id in L.l as List<Byte>) LstId.Add(_id);
                }
                else if (L.l is List<UInt16>)
                {
                        foreach (var _id in L.l as List<UInt16>) LstId.Add(_id);
                }
                else if (L.l is List<UInt32>)
                {
                        foreach (var _id in L.l as List<UInt32>) LstId.Add(_id);
                }
                else if (L.l is List<UInt64>)
                {
                        foreach (var _id in L.l as List<UInt64>) LstId.Add((Int64)_id);
                }
                
            return LstId;
}
        
    /// <summary>
    /// Concatenates the ids of every AL in order; an empty LstL gives an empty list.
    /// </summary>
    private static List<Int64> Utl_LstLtoLstId(List<AC.AL> LstL)
    {

            List<Int64> LstId = new List<Int64>();
            foreach (var L in LstL)
                LstId.AddRange(Utl_LtoLstId(L));
            
            return LstId;
        }


    #endregion
}
