/*
 * Builds a tall information panel of fixed descriptive text blocks and links carrying page names,
 * all placed from the origin stored by InitPage. It follows the same stage cycle as the settings
 * page. The first Index call builds everything under one tag and marks it "Visible". Close hides
 * the tagged group and marks it "Closed", and a later Index restores it instead of rebuilding.
 * Nothing on this page changes after it is built, so all the work happens in that first Index
 * call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static TORRORIO;

public class PageCreator {

	/// <summary>
	/// Passed unchanged to every element and to the close and restore calls, with no '*' suffix.
	/// </summary>
	private static readonly string key=nameof(PageCreator);

	private static string stage;

	public static float _x;
	public static float _y;
	public static float _z;

	public static void InitPage(float x, float y, float z) {
		_x=x;
		_y=y;
		_z=z;
	}

	/// <summary>
	/// While visible this returns at once; if closed it restores the kept elements; it builds only
	/// when stage is still null.
	/// </summary>
	public static void Index() {
		if (stage == "Visible")
			return;

		if (stage == "Closed") {
			Restore();
		}
		else if (stage == null) {
			// The panel is 11.1 by 26.0, much taller than the 10 by 10 panels elsewhere, to fit
			// the long text. It sits at _y-5.2 while content runs up to _y+19.5.
			GO.AddPanel("panelCreator", 11.1f, 26.0f, new Vector3(_x-1.8f, _y-5.2f, _z+0.1f), key);

			// The back button here carries PageLab, unlike the settings page, which carries
			// PageHome.
			GO.Back("imageBackCreator", nameof(PageLab), new Vector3(_x-1.5f, _y+19.5f, _z), key);

			GO.AddText("textCreator", "CreatorTORRORIO\nРозробникNISOO7", GO.ColorBlue, 18,
			                          new Vector3(_x-0.5f, _y+19.4f, _z), key);

			// The text blocks step down from _y+18.5 to _y+11.2 using fixed numbers. Adding or
			// removing lines in a block therefore means moving every element below it by hand.
			String text0 = "Концепція TORRORIO\n"+
			               "The concept of TORRORIO";
			GO.AddText("text0Creator", text0, GO.ColorBlue, 16,
			                           new Vector3(_x-1.0f, _y+18.5f, _z), key);

			String text1 = "Рівень презентації повинен охоплювати максимальну кількість платформ.\n"+
			               "The level of presentation should cover the maximum number of platforms.\n\n"+

			               "Використовувати одну мову програмування.\n"+
			               "Use one programming language.\n\n"+

			               "Використовувати суворо типізовані об'єктно-орієнтовані операції.\n"+
			               "Strictly typed object-oriented operations are used.\n\n"+

			               "Мова програмування є C#.\n"+
			               "The programming language is C#.\n\n"+

			               "<i>Basic tools</i>:\nC#, ASP.NET, Windows Presentation Foundation, Visual Studio,";
			// text1 ends partway through its list, and the link added next supplies the final
			// item.
			GO.AddText("text1Creator", text1, GO.ColorBlue, 14,
		                               new Vector3(_x-2.0f, _y+17.5f, _z), key);

			// The offset x+6.1, y+13.35 puts this link at the end of text1's last line. A change
			// to that line's length or to the font size needs this offset changed too.
			GO.AddTextUnderlineLink("text2Creator", "Unity.", "____", GO.ColorBlue, 14,
			                        new Vector3(_x+6.1f, _y+13.35f, _z), "PageUnity", key);

			String text3 = "Взаємодія елементів систем НІСОО7 забезпечується Хмарами НІСОО7.\n"+
			               "The interaction of the elements of TORRORIO systems is provided by TORRORIO Clouds.\n"+
			               "На приклад For example:";
			GO.AddText("text3Creator", text3, GO.ColorBlue, 14,
		                               new Vector3(_x-2.0f, _y+12.6f, _z), key);
			// The two links share the row at y+12.0 under text3's closing line, each carrying a
			// page name as its action.
			GO.AddTextUnderlineLink("textJoinCreator", "Join, ", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+1.4f, _y+12.0f, _z), "PageJoinProducts", key);
			GO.AddTextUnderlineLink("textCloud2Creator", "Cloud2", "______", GO.ColorBlue, 14,
			                        new Vector3(_x+2.2f, _y+12.0f, _z), "PageCloud2Products", key);

			String text4 = "<i>AC(AContent) class</i>\n"+
			               "Для уніфікації представлення даних в системах TORRORIO використовується\n"+
			               "клас AC. Клас AC це ієрархічна структура об'єктів.\n"+
			               "The AC class is used to unify the representation of data in TORRORIO systems.\n"+
			               "The AC class is a hierarchical structure of objects.\n\n"+

			               "<i>CKB (Cell Knowledge Base) class</i>\n"+
			               "Для уніфікації інформаційних потоків в системах TORRORIO використовується\n"+
			               "клас CKB. Клас CKB упаковує об'єкт AC в бінарний масив та реалізує навігацію.\n"+
			               "Об'єкт CKB працює або в файлі або в пам'яті.\n"+
			               "The CKB class is used to unify information flows in TORRORIO systems.\n"+
			               "The CKB class packs an AC object into a binary array and implements navigation.\n"+
			               "The CKB object works either on file or in memory.\n\n"+
			               "На базі класів AC та CKB створюються нейроні мережі.\n"+
			               "Neural networks are created on the basis of AC and CKB classes.\n\n"+

			               "Об'єкти AC та CKB також дозволяють створювати спрощенні бази даних\n"+
			               "в вузлах інформаційних потоків систем TORRORIO.\n"+
			               "The AC and CKB objects also allow for the creation of simplified databases\n"+
			               "in the TORRORIO information flow nodes.\n\n"+

			               "Структура об'єкта CKB оптимізована змінною mode.\n"+
			               "The structure of the CKB object is optimized by the variable mode.\n\n"+

			               "<i>RCC (Repository-Crypt-Cell) class</i>\n"+
			               "Масштабіруємі асоциативні сховища створюються класом RCC.\n"+
			               "RCC клас базується на структурі CKB класів.\n"+
			               "Scalable associative repositories are created by the RCC class.\n"+
			               "The RCC class is based on the structure of the CKB classes.\n\n"+

			               "Дані в RCC оптимізовані. Ієрархічні структури даних використовуються\n"+
			               "багаторазово.\n"+
			               "Data in RCC is optimized. Hierarchical data structures are used repeatedly.\n\n"+

			               "На базі класу RCC створюються різноманітні сховища.\n"+
			               "Various repositories are created based on the RCC class.\n\n"+

			               "На приклад For example:\n"+
			               "TAC (ThemeAssociateContent)\n"+
			               "FS (FileStorage)\n"+
			               "Dic (Dictionary)";
			GO.AddText("text4Creator", text4, GO.ColorBlue, 14,
		                               new Vector3(_x-2.0f, _y+11.2f, _z), key);

			// Passes null as the action, unlike the other links on this page, so no page name is
			// attached to it.
			GO.AddTextUnderlineLink("textHttpCreator", "https://labsite.example/Creator", "_______________________",
			                        GO.ColorBlue, 14,
			                        new Vector3(_x-1.0f, _y-3.0f, _z), null, key);

			// Set only after every element exists, so Close never acts on a half-built page.
			stage = "Visible";
		}
	}

	/// <summary>
	/// Close and Restore use the plain key, the same tag each element received.
	/// </summary>
	public static void Close() {
		if (stage == "Visible") {
			GO.CloseGObyKey(key);
			stage = "Closed";
		}
	}

	private static void Restore() {
		GO.RestoreGObyKey(key);
		stage = "Visible";
	}
}
