/*
 * Lets the user type an English word on an on-screen keyboard and shows dictionary lines for it.
 * Index builds a header and a "<word>" link whose action is EnterWord. EnterWord replaces that
 * link with an editable text and draws the keyboard. Each key calls Input, and ENTER calls Search,
 * which clears the keyboard group, puts the word back into a link and shows the result lines.
 * Keyboard, word link and results are tagged key+"key" rather than key, so one call clears them
 * between rounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static TORRORIO;

public class PageDic {

	private static readonly string key=nameof(PageDic);

	private static string stage;

	public static float _x;
	public static float _y;
	public static float _z;


	public static void InitPage(float x, float y, float z) {
		_x=x;
		_y=y;
		_z=z;
	}

	public static void Index() {
		if (stage == "Visible")
			return;

		if (stage == "Closed") {
			Restore();
		}
		else if (stage == null) {
			GO.AddPanel("panelDic", 10.0f, 10.0f, new Vector3(_x-1.8f, _y-6.0f, _z+0.1f), key);
			GO.Back("imageBackDic", nameof(PageLab), new Vector3(_x-1.5f, _y+2.9f, _z), key);
			GO.AddText("textDic", "DicTORRORIO СловникNISOO7", GO.ColorBlue, 16,
			                          new Vector3(_x-1.0f, _y+3.0f, _z), key);

			GO.AddTextUnderlineLink("textHttpDic", "https://labsite.example/Dic", "___________________",
			                        GO.ColorBlue, 14,
			                        new Vector3(_x-1.5f, _y+2.5f, _z), null, key);

			// The extra argument before the tag is null here; when Search rebuilds this link it
			// passes the typed word in that slot. EnterWord shows its par as the starting edit
			// text.
			GO.AddTextUnderlineLink("textEnterWord", "<word>", "______", GO.ColorBlue, 16,
			                                     new Vector3(_x-1.5f, _y+2.0f, _z), "PageDic.EnterWord", null, key);

			stage = "Visible";
		}
	}

	public static void Close() {
		if (stage == "Visible") {
			// Close and Restore pass key followed by '*', not the plain key given to the elements.
			GO.CloseGObyKey(key+'*');
			stage = "Closed";
		}
	}

	private static void Restore() {
		GO.RestoreGObyKey(key+'*');
		stage = "Visible";
	}

	public static void EnterWord(string par) {
		// Removes the link and also its companion of the same name with a trailing underscore.
		GO.DestroyGO("textEnterWord");
		GO.DestroyGO("textEnterWord_");
		
		// textWord keeps the base tag; it is the text that Input edits and Search reads.
		GO.AddText("textWord", par, Color.black, 16, new Vector3(_x-1.5f, _y+2.0f, _z), key);
		KeyBoardENL();
	}

	public static void Search() {
		// Clears the key+"key" group first, which holds the keyboard as well as the earlier word
		// link and result text.
		GO.DestroyGObyKey(key+"key");

		AC word=GO.FindGO("textWord");
		String w=(word.Link as GameObject).GetComponent<TextMesh>().text;
		GO.DestroyGO("textWord");
		String uS=null;
		// Empty input brings back "<word>" with a six-character underline. Otherwise the underline
		// gets one '_' per character, so "cat" gives "___". uS starts null, and in C# adding a
		// string to null gives that string, so the loop needs no starting value.
		if (w == null || w.Length == 0) {
			w="<word>";
			uS= "______";
		} else {
			for(int i=0; i<w.Length; i++) uS+="_";
		}
		GO.AddTextUnderlineLink("textEnterWord", w, uS, GO.ColorBlue, 16,
		                        new Vector3(_x-1.5f, _y+2.0f, _z), "PageDic.EnterWord", w, key+"key");

		// The first argument is the fixed "en-ru", and the entries of the result's LstC are read
		// as lines.
		AC ac=TORRORIO.SearchDicGtk("en-ru", w);

		// Each entry's text is followed by a newline. With no entries s stays null, so the result
		// text is empty.
		String s=null;
		foreach (AC l in ac.LstC)
			s=s+l.text+"\n";

		AC o=GO.FindGO("textRet");
		// Creates the result text the first time and otherwise replaces its content, so only one
		// result block is ever shown.
		if (o == null) {
			GO.AddText("textRet", s, Color.black, 14,
			                      new Vector3(_x-1.5f, _y+1.6f, _z), key+"key");
		}
		else {
			(GO.FindGO("textRet").Link as GameObject).GetComponent<TextMesh>().text=s;
		}
	}

	/// <summary>
	/// "DEL", "BS" and "SPACE" match the suffixes of the key actions. DEL clears the text and BS
	/// removes one character only if there is one, so "cat" becomes "ca". Any other value, such as
	/// a letter, is appended.
	/// </summary>
	public static void Input(string s) {
		TextMesh textEnterWord=(GO.FindGO("textWord").Link as GameObject).GetComponent<TextMesh>();
		if (s == "DEL")
			textEnterWord.text=null;
		else if (s == "BS")
		{
			if (textEnterWord.text != null && textEnterWord.text.Length > 0)
				textEnterWord.text=textEnterWord.text.Remove(textEnterWord.text.Length-1, 1);
		}
		else if (s == "SPACE") {
			textEnterWord.text+=' ';
		}
		else
			textEnterWord.text+=s;
	}

	private static void KeyBoardENL()
	{
		// Clears the key+"key" group first, so opening the keyboard again does not stack a second
		// set of keys.
		GO.DestroyGObyKey(key+"key");

		// The rows are spaced 0.5 apart. Row one has ten keys starting at _x-1.7 on _y+1.0.
		float pos=0.5f;
		float x=_x-1.7f;
		float y=_y+1.0f;
		GO.AddKey("imageq", EN("q"), new Vector3(x+0.0f*pos, y, _z), "PageDic.Input.q", key+"key");
		GO.AddKey("imagew", EN("w"), new Vector3(x+1.0f*pos, y, _z), "PageDic.Input.w", key+"key");
		GO.AddKey("imagee", EN("e"), new Vector3(x+2.0f*pos, y, _z), "PageDic.Input.e", key+"key");
		GO.AddKey("imager", EN("r"), new Vector3(x+3.0f*pos, y, _z), "PageDic.Input.r", key+"key");
		GO.AddKey("imaget", EN("t"), new Vector3(x+4.0f*pos, y, _z), "PageDic.Input.t", key+"key");
		GO.AddKey("imagey", EN("y"), new Vector3(x+5.0f*pos, y, _z), "PageDic.Input.y", key+"key");
		GO.AddKey("imageu", EN("u"), new Vector3(x+6.0f*pos, y, _z), "PageDic.Input.u", key+"key");
		GO.AddKey("imagei", EN("i"), new Vector3(x+7.0f*pos, y, _z), "PageDic.Input.i", key+"key");
		GO.AddKey("imageo", EN("o"), new Vector3(x+8.0f*pos, y, _z), "PageDic.Input.o", key+"key");
		GO.AddKey("imagep", EN("p"), new Vector3(x+9.0f*pos, y, _z), "PageDic.Input.p", key+"key");

		// Row two drops 0.5 and shifts right by 0.5/3, about 0.167, which staggers its nine keys.
		y=y-pos; x=x+pos/3.0f;
		GO.AddKey("imagea", EN("a"), new Vector3(x+0.0f*pos, y, _z), "PageDic.Input.a", key+"key");
		GO.AddKey("images", EN("s"), new Vector3(x+1.0f*pos, y, _z), "PageDic.Input.s", key+"key");
		GO.AddKey("imaged", EN("d"), new Vector3(x+2.0f*pos, y, _z), "PageDic.Input.d", key+"key");
		GO.AddKey("imagef", EN("f"), new Vector3(x+3.0f*pos, y, _z), "PageDic.Input.f", key+"key");
		GO.AddKey("imageg", EN("g"), new Vector3(x+4.0f*pos, y, _z), "PageDic.Input.g", key+"key");
		GO.AddKey("imageh", EN("h"), new Vector3(x+5.0f*pos, y, _z), "PageDic.Input.h", key+"key");
		GO.AddKey("imagej", EN("j"), new Vector3(x+6.0f*pos, y, _z), "PageDic.Input.j", key+"key");
		GO.AddKey("imagek", EN("k"), new Vector3(x+7.0f*pos, y, _z), "PageDic.Input.k", key+"key");
		GO.AddKey("imagel", EN("l"), new Vector3(x+8.0f*pos, y, _z), "PageDic.Input.l", key+"key");

		// Subtracting the same third returns row three to _x-1.7 on _y. After its seven letters
		// come space, backspace, delete and enter.
		y=y-pos; x=x-pos/3.0f;
		GO.AddKey("imagez", EN("z"), new Vector3(x+0.0f*pos, y, _z), "PageDic.Input.z", key+"key");
		GO.AddKey("imagex", EN("x"), new Vector3(x+1.0f*pos, y, _z), "PageDic.Input.x", key+"key");
		GO.AddKey("imagec", EN("c"), new Vector3(x+2.0f*pos, y, _z), "PageDic.Input.c", key+"key");
		GO.AddKey("imagev", EN("v"), new Vector3(x+3.0f*pos, y, _z), "PageDic.Input.v", key+"key");
		GO.AddKey("imageb", EN("b"), new Vector3(x+4.0f*pos, y, _z), "PageDic.Input.b", key+"key");
		GO.AddKey("imagen", EN("n"), new Vector3(x+5.0f*pos, y, _z), "PageDic.Input.n", key+"key");
		GO.AddKey("imagem", EN("m"), new Vector3(x+6.0f*pos, y, _z), "PageDic.Input.m", key+"key");
		GO.AddKey("imageSP", SMBL(" "), new Vector3(x+7.0f*pos, y, _z), "PageDic.Input.SPACE", key+"key");
		GO.AddKey("imageBS", CNTR("BS"), new Vector3(x+8.0f*pos, y, _z), "PageDic.Input.BS", key+"key");
		GO.AddKey("imageDEL", CNTR("DEL"), new Vector3(x+9.0f*pos, y, _z), "PageDic.Input.DEL", key+"key");
		// ENTER's action is Search, not an Input value, so it takes the word straight from
		// textWord.
		GO.AddKey("imageENTER", CNTR("ENTER"), new Vector3(x+10.0f*pos, y, _z), "PageDic.Search", key+"key");
	}

	/// <summary>
	/// EN, SMBL and CNTR return the byte arrays that AddKey takes for letter, symbol and control
	/// keys, looked up through TORRORIO with GO.rcc.
	/// </summary>
	private static byte[] EN(string en)
	{
		return TORRORIO.GetEN(en, GO.rcc);
	}

	private static byte[] SMBL(string smbl)
	{
		return TORRORIO.GetSMBL(smbl, GO.rcc);
	}

	private static byte[] CNTR(string cntr)
	{
		return TORRORIO.GetCNTR(cntr, GO.rcc);
	}
}
