/*
 * Shows a settings panel for three tunable values kept as static fields of Init: deltaTouch,
 * deltaMove and deltaClick. Each value has a label and Inc, Dec and Set links. InitPage must run
 * first, because every position is an offset from the origin it stores. Index, Close and Restore
 * share the stage string: null means not built, "Visible" means shown, and "Closed" means hidden
 * but kept. Each handler changes its Init field and then rewrites the matching value label, so
 * Index must already have built that label.
 */
using System;
using UnityEngine;
using static TORRORIO;

public class PageConfig {

	/// <summary>
	/// The same tag is given to every element this page adds and to CloseGObyKey and
	/// RestoreGObyKey, which ties the whole group to those two calls.
	/// </summary>
	private static readonly string key=nameof(PageConfig);

	private static string stage;

	/// <summary>
	/// Page origin set by InitPage; for example, the panel sits at (_x-1.8, _y-6.0, _z+0.1).
	/// </summary>
	public static float _x;
	public static float _y;
	public static float _z;

	public static void InitPage(float x, float y, float z) {
		_x=x;
		_y=y;
		_z=z;
	}

	/// <summary>
	/// A second call while visible returns here, so repeated navigation cannot add duplicate
	/// elements.
	/// </summary>
	public static void Index() {
		if (stage == "Visible")
			return;

		if (stage == "Closed") {
			Restore();
		}
		else if (stage == null) {
			GO.AddPanel("panelConfig", 10.0f, 10.0f, new Vector3(_x-1.8f, _y-6.0f, _z+0.1f), key);

			GO.Back("imageBackConfig", nameof(PageHome), new Vector3(_x-1.5f, _y+2.9f, _z), key);

			GO.AddText("textConfig", "Config "+Init.ver, GO.ColorBlue, 14,
			                          new Vector3(_x-0.5f, _y+2.9f, _z), key);

			// Each setting is one row at a single y: the name at _x-1.5, the value at _x, and the
			// links at _x+1, _x+2 and _x+3. Rows step down by 1.0 from _y+1.5.
			GO.AddText("textDeltaTouch", "deltaTouch:", GO.ColorBlue, 14, new Vector3(_x-1.5f, _y+1.5f, _z), key);
			GO.AddText("textDeltaTouchVal", Init.deltaTouch.ToString("f3"), GO.ColorBlue, 14,
			                                new Vector3(_x, _y+1.5f, _z), key);
			// The string before key is the action stored with the link, naming this page and one
			// of the handlers below.
			GO.AddTextUnderlineLink("textDeltaTouchInc", "Inc", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+1.0f, _y+1.5f, _z), "PageConfig.deltaTouchInc", key);
			GO.AddTextUnderlineLink("textDeltaTouchDec", "Dec", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+2.0f, _y+1.5f, _z), "PageConfig.deltaTouchDec", key);
			GO.AddTextUnderlineLink("textDeltaTouchSet", "Set", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+3.0f, _y+1.5f, _z), "PageConfig.deltaTouchSet", key);

			GO.AddText("textDeltaMove", "deltaMove:", GO.ColorBlue, 14, new Vector3(_x-1.5f, _y+0.5f, _z), key);
			GO.AddText("textDeltaMoveVal", Init.deltaMove.ToString("f3"), GO.ColorBlue, 14,
			                                new Vector3(_x, _y+0.5f, _z), key);
			GO.AddTextUnderlineLink("textDeltaMoveInc", "Inc", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+1.0f, _y+0.5f, _z), "PageConfig.deltaMoveInc", key);
			GO.AddTextUnderlineLink("textDeltaMoveDec", "Dec", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+2.0f, _y+0.5f, _z), "PageConfig.deltaMoveDec", key);
			GO.AddTextUnderlineLink("textDeltaMoveSet", "Set", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+3.0f, _y+0.5f, _z), "PageConfig.deltaMoveSet", key);

			GO.AddText("textDeltaClick", "deltaClick:", GO.ColorBlue, 14, new Vector3(_x-1.5f, _y-0.5f, _z), key);
			GO.AddText("textDeltaClickVal", Init.deltaClick.ToString(), GO.ColorBlue, 14,
			                                new Vector3(_x, _y-0.5f, _z), key);
			GO.AddTextUnderlineLink("textDeltaClickInc", "Inc", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+1.0f, _y-0.5f, _z), "PageConfig.deltaClickInc", key);
			GO.AddTextUnderlineLink("textDeltaClickDec", "Dec", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+2.0f, _y-0.5f, _z), "PageConfig.deltaClickDec", key);
			GO.AddTextUnderlineLink("textDeltaClickSet", "Set", "___", GO.ColorBlue, 14,
			                        new Vector3(_x+3.0f, _y-0.5f, _z), "PageConfig.deltaClickSet", key);

			stage = "Visible";
		}
	}

	/// <summary>
	/// Only a visible page is closed; on a page never built or already closed this does nothing.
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

	/// <summary>
	/// Adds 0.5 with no bound in either direction, so 10 becomes 10.5 and the label then reads
	/// "10.50".
	/// </summary>
	public static void DeltaTouchInc() {
		Init.deltaTouch+=0.5f;
		AC ac=GO.FindGO("textDeltaTouchVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaTouch.ToString("f2");
		// The same formatted string goes to the visible TextMesh and, through ToBA, into
		// ac.LstA[0].LstC[0].b, keeping both in step with the field.
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaTouch.ToString("f2"));
	}

	public static void DeltaTouchDec() {
		Init.deltaTouch-=0.5f;
		AC ac=GO.FindGO("textDeltaTouchVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaTouch.ToString("f2");
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaTouch.ToString("f2"));
	}

	public static void DeltaTouchSet() {
		// Set writes a fixed value rather than reading input, shown as "10.00".
		Init.deltaTouch=10;
		AC ac=GO.FindGO("textDeltaTouchVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaTouch.ToString("f2");
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaTouch.ToString("f2"));
	}

	public static void DeltaMoveInc() {
		// A 0.01 step shown with three decimals: 0.05 becomes 0.06 and reads "0.060". Float
		// rounding can make the stored value differ slightly from the label.
		Init.deltaMove+=0.01f;
		AC ac=GO.FindGO("textDeltaMoveVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaMove.ToString("f3");
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaMove.ToString("f3"));
	}

	public static void DeltaMoveDec() {
		Init.deltaMove-=0.01f;
		AC ac=GO.FindGO("textDeltaMoveVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaMove.ToString("f3");
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaMove.ToString("f3"));
	}

	public static void DeltaMoveSet() {
		Init.deltaMove=0.05f;
		AC ac=GO.FindGO("textDeltaMoveVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaMove.ToString("f3");
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaMove.ToString("f3"));
	}

	public static void DeltaClickInc() {
		// An integer step of 10: from 300, Inc gives 310 and Dec gives 290.
		Init.deltaClick+=10;
		AC ac=GO.FindGO("textDeltaClickVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaClick.ToString();
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaClick.ToString());
	}

	public static void DeltaClickDec() {
		Init.deltaClick-=10;
		AC ac=GO.FindGO("textDeltaClickVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaClick.ToString();
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaClick.ToString());
	}

	public static void DeltaClickSet() {
		Init.deltaClick=300;
		AC ac=GO.FindGO("textDeltaClickVal");
		(ac.Link as GameObject).GetComponent<TextMesh>().text=Init.deltaClick.ToString();
		ac.LstA[0].LstC[0].b=AC.ToBA(Init.deltaClick.ToString());
	}
}
