/*
 * Feedback page with two parts: one sends a feedback message and one sends an email, and each
 * takes its text through the shared KeyBoard page. Index() builds the panel and both parts, each
 * with an "InputText" link. Choosing a link runs KeyBoardFeedback or KeyBoardMail, which remove
 * all elements except the panel and give KeyBoard a return name and a par value. Index(string)
 * rebuilds the layout from that par and KeyBoard.text. The send handlers report the reply and
 * restore the input link.
 */
using System;
using UnityEngine;
using static TORRORIO;

public class PageFeedback {

	private static readonly string key=nameof(PageFeedback);

	public static string stage;

	public static float _x;
	public static float _y;
	public static float _z;

	public static void InitPage(float x, float y, float z) {
		_x=x;
		_y=y;
		_z=z;
		// KeyBoard receives the same origin, so its layout shares this page's coordinates.
		KeyBoard.InitPage(x, y, z);
	}

	public static void Index(string par) {
		// "feedback" shows the typed text with a Send link carrying it, and the mail part gets its
		// plain input link. "mail" does the reverse, and "ESC" restores the starting layout. stage
		// is not changed here.
		if (par == "feedback") {
			Back();
			TextFeedback();
			GO.AddText("textTextFeedback", KeyBoard.text, Color.black, 14, new Vector3(_x-1.5f, _y+1.8f, _z), key);
			GO.AddTextUnderlineLink("textSendFeedback", "Send Відправити", "______________", GO.ColorBlue, 14,
				                    new Vector3(_x-1.3f, _y+0.5f, _z), "PageFeedback.SendFeedback", KeyBoard.text, key);
			// Starts empty; SendFeedback writes the reply into it.
			GO.AddText("textRetSendFeedback", null, GO.ColorBlue, 12,
			                                   new Vector3(_x-1.5f, _y, _z), key);
			InputMail();TextMail1();TextMail2();
		}
		else if ("mail" == par) {
			Back();
			TextFeedback();TextMail1();TextMail2();
			GO.AddText("textTextMail", KeyBoard.text, Color.black, 14, new Vector3(_x-1.2f, _y-1.8f, _z), key);
			GO.AddTextUnderlineLink("textSendMail", "Send Відправити", "______________", GO.ColorDarkCyan, 14,
				                             new Vector3(_x-1.5f, _y-3.2f, _z), "PageFeedback.SendMail", KeyBoard.text, key);
			GO.AddText("textRetSendMail", null, GO.ColorDarkCyan, 12,
			                                   new Vector3(_x-1.3f, _y-3.8f, _z), key);
			InputFeedback();
		}
		else if ("ESC" == par) {
			Back();
			TextFeedback();InputFeedback();
			TextMail1();TextMail2();InputMail();
		}
	}

	public static void Index() {
		if (stage == "Visible")
			return;

		if (stage == "Closed") {
			Restore();
		}
		else if (stage == null) {
			GO.AddPanel("panelFeedback", 10.0f, 10.0f, new Vector3(_x-1.8f, _y-6.0f, _z+0.1f), key);

			Back();
			TextFeedback();InputFeedback();
			TextMail1();TextMail2();InputMail();
			stage = "Visible";
		}
	}

	private static void Back() {
		GO.Back("imageBackFeedback", nameof(PageHome), new Vector3(_x-1.5f, _y+2.9f, _z), key);
	}

	private static void TextFeedback() {
		GO.AddText("textFeedback", "TORRORIO Feedback\nЗворотній зв'язок", GO.ColorBlue, 16,
			                          new Vector3(_x-1.0f, _y+3.0f, _z), key);
	}

	private static void InputFeedback() {
		GO.AddTextUnderlineLink("textInputFeedback", "InputText", "_______", GO.ColorBlue, 14,
			                    new Vector3(_x-1.0f, _y+2.2f, _z), "PageFeedback.KeyBoardFeedback", key);
	}

	private static void TextMail1() {
		GO.AddText("textMail1", "contact@labsite.example", GO.ColorDarkCyan, 18,
			                          new Vector3(_x-1.5f, _y-0.5f, _z), key);
	}

	private static void TextMail2() {
		GO.AddText("textMail2", "Send an email Відправити листа", GO.ColorDarkCyan, 14,
			                          new Vector3(_x-1.5f, _y-1.0f, _z), key);
	}

	private static void InputMail() {
		GO.AddTextUnderlineLink("textInputMail", "InputText", "_______", GO.ColorDarkCyan, 14,
			                    new Vector3(_x-1.0f, _y-1.4f, _z), "PageFeedback.KeyBoardMail", key);
	}

	public static void Close() {
		if (stage == "Visible") {
			GO.CloseGObyKey(key+'*');
			stage = "Closed";
		}
	}

	private static void Restore() {
		GO.RestoreGObyKey(key+'*');
		stage = "Visible";
	}

	public static void KeyBoardFeedback()
	{
		// Clears the page before the keyboard opens, so Index(string) can later rebuild it without
		// duplicates.
		ClearFeedback();
		KeyBoard.ret=nameof(PageFeedback);
		KeyBoard.par="feedback";
		KeyBoard.Index();
	}

	public static void KeyBoardMail()
	{
		ClearFeedback();
		KeyBoard.ret=nameof(PageFeedback);
		KeyBoard.par="mail";
		KeyBoard.Index();
	}

	/// <summary>
	/// Names every element that either Index can add except panelFeedback, including the underscore
	/// companions of the links, so only the panel remains.
	/// </summary>
	private static void ClearFeedback()
	{
		GO.DestroyGO("imageBackFeedback");
		GO.DestroyGO("textFeedback");GO.DestroyGO("textInputFeedback");GO.DestroyGO("textInputFeedback_");
		GO.DestroyGO("textMail1");GO.DestroyGO("textMail2");GO.DestroyGO("textInputMail");GO.DestroyGO("textInputMail_");
		GO.DestroyGO("textTextFeedback");GO.DestroyGO("textTextMail");
		GO.DestroyGO("textSendFeedback");GO.DestroyGO("textSendFeedback_");
		GO.DestroyGO("textSendMail");GO.DestroyGO("textSendMail_");
		GO.DestroyGO("textRetSendFeedback");GO.DestroyGO("textRetSendMail");
	}

	public static void SendFeedback(string par)
	{
		String r=TORRORIO.Feedback(par);
		TextMesh ret=(GO.FindGO("textRetSendFeedback").Link as GameObject).GetComponent<TextMesh>();
		// A reply containing "OK" keeps the label's colour; anything else, null included, turns it
		// red. The Send link is then removed and the input link added back, so each typed message
		// is sent once.
		if (r != null && r.Contains("OK"))
			ret.text=r;
		else {
			ret.color=Color.red; ret.text=r;
		}
		GO.DestroyGO("textSendFeedback");GO.DestroyGO("textSendFeedback_");
		InputFeedback();
	}

	public static void SendMail(string par)
	{
		// The first argument is the fixed "TORRORIO3D", and par is the typed text carried by the
		// Send link.
		String r=TORRORIO.SendMail("TORRORIO3D", par);
		TextMesh ret=(GO.FindGO("textRetSendMail").Link as GameObject).GetComponent<TextMesh>();
		if (r != null && r.Contains("OK"))
			ret.text=r;
		else {
			ret.color=Color.red; ret.text=r;
		}
		GO.DestroyGO("textSendMail");GO.DestroyGO("textSendMail_");
		InputMail();
	}
}
