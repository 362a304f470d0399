/*
 * Draws an on-screen keyboard of Unity objects and collects typed text. InitPage sets the origin,
 * and Index clears text, adds a back link and a text line, then draws the grid for the current
 * language and case. Input takes one command string per key, matching the suffix of that key's
 * action string, and either redraws the grid, edits text and its TextMesh, ignores the key, or
 * exits through OK or Back. All state is static, so language, case and the text object outlive
 * each Index call. OK and Back pass "KeyBoard*" to GO.DestroyGObyKey, then call PageFeedback when
 * ret names it.
 */
using UnityEngine;

public class KeyBoard
{
/// <summary>
/// Typed text without the trailing underscore cursor. Index sets it to null, and C# string
/// concatenation treats null as empty, so the first key appended after Index starts a fresh string
/// instead of failing.
/// </summary>
public static string text;
/// <summary>
/// Argument passed to PageFeedback.Index when OK is pressed and ret is "PageFeedback". Nothing in
/// this class assigns it, so whoever opens the keyboard must set it beforehand.
/// </summary>
public static string par;
/// <summary>
/// Name of the page to return to. OK and Back compare it only with "PageFeedback"; for any other
/// value, including null, they remove the keyboard's objects and call nothing further. Nothing in
/// this class assigns it.
/// </summary>
public static string ret;
/// <summary>
/// Cached GameObject whose TextMesh shows text plus an underscore cursor, created on first use by
/// TextKeyBoard or AddTextKeyBoard. Because it is a UnityEngine.Object, its == null test also
/// reports true once the object has been destroyed, and that is what lets those two methods build
/// it again.
/// </summary>
static GameObject textTextKeyBoardGO;
/// <summary>
/// Case state, true while an uppercase layout is on screen. Index does not reset it, so the
/// keyboard reopens in whichever case it last showed.
/// </summary>
static bool fSHIFT = false;
/// <summary>
/// World-space origin set by InitPage. Every key, the text line and the back link are placed
/// relative to _x and _y, and all of them share _z as their depth.
/// </summary>
public static float _x = 0.0f;
public static float _y = 0.0f;
public static float _z = 0.0f;
/// <summary>
/// Group string for created objects: the back link and text line use "KeyBoard" itself, the keys
/// use "KeyBoardkey", so a layout redraw can target only the keys, while OK and Back pass the wider
/// "KeyBoard*" pattern.
/// </summary>
static string key = "KeyBoard";
/// <summary>
/// Current layout; Input only ever sets it to "en", "ru" or "ua". Like fSHIFT, it persists across
/// Index calls, so the last chosen language comes back when the keyboard is reopened.
/// </summary>
static string language = "en";
/// <summary>
/// Stores the origin only and draws nothing. Call it before Index, because every position computed
/// afterwards reads _x, _y and _z, and objects already drawn are not moved by a later call.
/// </summary>
public static void
InitPage(float x, float y, float z)
{
    _x = x;
    _y = y;
    _z = z;
}
/// <summary>
/// Opens the keyboard. text is cleared first so the new session starts empty; the back link and
/// text line are created next; finally Input(language) draws the grid. Passing the current language
/// reassigns the same value and picks the case from fSHIFT, so Index redraws the grid without
/// changing either setting.
/// </summary>
public static void
Index()
{
    text = null;
                // Back link at the same left edge as the text line (_x - 1.5) but 0.7 higher (y +
                // 2.9 against + 2.2). Its action string names Back, and it belongs to the
                // "KeyBoard" group, so a layout redraw that targets "KeyBoardkey" leaves it in
                // place.
                GO.AddImageLink("imageBackKeyBoard",
                       "ret_over.png",
                       0.4f, 0.4f,
                       new Vector3( _x - 1.5f, _y + 2.9f, _z), 
                       "KeyBoard.Back", key);
                // Makes sure the text object exists before any key can append to it; on first use
                // it shows only the underscore cursor.
                TextKeyBoard("_");
                // Draws the key grid; this must come after InitPage has set the origin, since
                // every row position is derived from _x and _y.
                Input(language);
}
/// <summary>
/// Central dispatcher. SHIFT toggles case, en/ru/ua switch language and keep the case,
/// ENTER/TAB/SPACE append "\n", "\t" or " ", BS deletes one character, the ten navigation names do
/// nothing, ESC calls Back, OK calls OK, and any other string is appended verbatim. Command names
/// are tested before the fallback, so a key whose value equals one of them could never be typed;
/// every character key here is a single character, so none match.
/// </summary>
public static void
Input(string s)
{
	// Draws the layout for the opposite case, then flips fSHIFT. Example: fSHIFT false and
	// language "ru" gives KeyBoardRUU (uppercase Cyrillic) and then fSHIFT true; a second SHIFT
	// draws KeyBoardRUL and sets it back to false.
	if(s == "SHIFT")
	{
		if(fSHIFT)
		{
                    // The separate "ua" test cannot draw a second layout, because language holds
                    // exactly one of the three values, so at most one of these calls runs.
                    if(language == "en") KeyBoardENL(); else if(language == "ru") KeyBoardRUL();
                    if(language == "ua") KeyBoardUAL();
			fSHIFT = false;
		}
		else
		{
                    // Same three-way choice as the lowercase branch, picking the uppercase method
                    // for the current language.
                    if(language == "en") KeyBoardENU(); else if(language == "ru") KeyBoardRUU();
                    if(language == "ua") KeyBoardUAU();
			fSHIFT = true;
		}
	}
	else if(s == "en")
	{
		// Language switch that keeps the current case: with fSHIFT true, pressing "en" draws
		// KeyBoardENU, and with it false, KeyBoardENL.
		language = s;
		if(fSHIFT) KeyBoardENU(); else KeyBoardENL();
	}
	else if(s == "ru")
	{
		// Russian switch; the layout method removes the previous grid itself, so switching
		// straight from English or Ukrainian leaves no stale keys of the old group.
		language = s;
		if(fSHIFT) KeyBoardRUU(); else KeyBoardRUL();
	}
	else if(s == "ua")
	{
		// Ukrainian switch, same pattern as the other two languages.
		language = s;
		if(fSHIFT) KeyBoardUAU(); else KeyBoardUAL();
	}
	else if(s == "ENTER")
	{
		// ENTER stores a real newline in text, so the TextMesh shows multiple lines; BS later
		// removes it as a single character like any other.
		AddTextKeyBoard("\n");
	}
	else if(s == "TAB")
	{
		// TAB stores a tab character, reached from the TAB key that Line2 draws.
		AddTextKeyBoard("\t");
	}
	else if(s == "BS")
	{
		// BS goes through BSTextKeyBoard, which does nothing when text is null or empty.
		BSTextKeyBoard();
	}
	else if(s == "SPACE")
	{
		// Both space-bar cells drawn by Line8 send SPACE, so each press appends exactly one space.
		AddTextKeyBoard(" ");
	}
	else if(s ==  "HOME" ||
	 	s ==  "INS"  ||
		s ==  "DEL"  ||
		s ==  "END"  ||
		s ==  "PGUP" ||
		s ==  "PGDN" ||
		s ==  "UP"   ||
		s ==  "RIGHT"||
		s == "DOWN"  ||
		s ==  "LEFT")
	{
	}
	else if(s == "ESC")
		Back();
	else if(s == "OK")
		OK();
	else
		AddTextKeyBoard(s);
}
/// <summary>
/// Uppercase English layout. All six layout methods share one geometry: delta 0.5 is the key pitch,
/// each row sits delta below the previous one, and rows alternate between starting at _x - 1.5 and
/// a third of a pitch to the right. With origin (0, 0): Line0 at y -1.0 from x -1.333, Line1 at
/// -1.5 from -1.5, Line2 at -2.0, Line3 at -2.5, Line4 at -3.0, letter rows at -3.5, -4.0 and -4.5,
/// Line8 at -5.0 from -1.333.
/// </summary>
static void
KeyBoardENU()
{
	// Runs before any key is added, so it targets only the previous grid's "KeyBoardkey" objects
	// and not the keys this call is about to create.
	GO.DestroyGObyKey(key+"key");
        float delta = 0.5f;
	// Left edge matches the text line and back link, so the grid lines up under them; the first
	// row starts 1.0 below the origin.
	float _xw = _x - 1.5f;
	float _yw = _y - 1.0f;
	// Adding delta/3 (about 0.167) here and subtracting it on the next row keeps _xw swinging
	// between two values instead of drifting, which gives the staggered look of a physical
	// keyboard.
	_xw += delta/3;
	// The shared rows, in order: navigation keys, bracket and quote symbols, TAB and punctuation,
	// shifted-digit symbols, then digits.
	Line0(_xw, _yw, delta);
	_yw -= delta;
	// Undoes the previous third-pitch shift, so odd rows start at exactly _x - 1.5.
	_xw -= delta/3;
	Line1(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line2(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line3(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line4(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;

                // Letter keys are placed inline, one call each: a unique image name, the byte
                // array from EN for the glyph, column n at _xw + n*delta, and an action string
                // whose suffix is exactly what Input appends. Example: column 3 here is _xw + 1.5,
                // and its suffix "R" is appended as "R".
                GO.AddKey(
			      "imageQ",
                              EN("Q"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Q", key+"key");
                GO.AddKey(
			      "imageW",
                              EN("W"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.W", key+"key");
                GO.AddKey(
			      "imageE",
                              EN("E"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.E", key+"key");
                GO.AddKey(
			      "imageR",
                              EN("R"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.R", key+"key");
                GO.AddKey(
			      "imageT",
                              EN("T"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.T", key+"key");
                GO.AddKey(
			      "imageY",
                              EN("Y"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Y", key+"key");
                GO.AddKey(
			      "imageU",
                              EN("U"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.U", key+"key");
                GO.AddKey(
			      "imageI",
                              EN("I"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.I", key+"key");
                GO.AddKey(
			      "imageO",
                              EN("O"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.O", key+"key");
                // Tenth and last key of the top letter row, at _xw + 4.5, so the row spans 4.5
                // between the first and last key centres.
                GO.AddKey(
			      "imageP",
                              EN("P"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.P", key+"key");
		// Home row: one pitch down and a third of a pitch right, holding nine keys A to L in
		// columns 0 to 8.
		_yw -= delta;
		_xw += delta/3;
                GO.AddKey(
			      "imageA",
                              EN("A"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.A", key+"key");
                GO.AddKey(
			      "imageS",
                              EN("S"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.S", key+"key");
                GO.AddKey(
			      "imageD",
                              EN("D"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.D", key+"key");
                GO.AddKey(
			      "imageF",
                              EN("F"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.F", key+"key");
                GO.AddKey(
			      "imageG",
                              EN("G"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.G", key+"key");
                GO.AddKey(
			      "imageH",
                              EN("H"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.H", key+"key");
                GO.AddKey(
			      "imageJ",
                              EN("J"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.J", key+"key");
                GO.AddKey(
			      "imageK",
                              EN("K"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.K", key+"key");
                GO.AddKey(
			      "imageL",
                              EN("L"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.L", key+"key");
		// Bottom letter row returns to the unshifted start and holds seven keys, Z to M.
		_yw -= delta;
		_xw -= delta/3;
                GO.AddKey(
			      "imageZ",
                              EN("Z"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Z", key+"key");
                GO.AddKey(
			      "imageX",
                              EN("X"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.X", key+"key");
                GO.AddKey(
			      "imageC",
                              EN("C"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.C", key+"key");
                GO.AddKey(
			      "imageV",
                              EN("V"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.V", key+"key");
                GO.AddKey(
			      "imageB",
                              EN("B"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.B", key+"key");
                GO.AddKey(
			      "imageN",
                              EN("N"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.N", key+"key");
                GO.AddKey(
			      "imageM",
                              EN("M"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.M", key+"key");
		// The control row is the ninth row, shifted right like the other odd-numbered rows, and is
		// identical in all six layouts.
		_yw -= delta;
		_xw += delta/3;
        	Line8(_xw, _yw, delta);
}
/// <summary>
/// Lowercase English layout with the same geometry and row sizes (10, 9, 7) as KeyBoardENU; only
/// the glyph strings, image names and action suffixes are lowercase, so pressing "q" appends "q".
/// </summary>
static void
KeyBoardENL()
{
	// Removes the uppercase or other-language grid before drawing; without it, pressing SHIFT
	// would leave both case layouts on screen.
	GO.DestroyGObyKey(key+"key");
        float delta = 0.5f;
	float _xw = _x - 1.5f;
	float _yw = _y - 1.0f;
	_xw += delta/3;
	Line0(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line1(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line2(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line3(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line4(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
                // Top letter row, starting at the unshifted left edge, ten keys q to p.
                GO.AddKey(
			      "imageq",
                              EN("q"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.q", key+"key");
                GO.AddKey(
			      "imagew",
                              EN("w"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.w", key+"key");
                GO.AddKey(
			      "imagee",
                              EN("e"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.e", key+"key");
                GO.AddKey(
			      "imager",
                              EN("r"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.r", key+"key");
                GO.AddKey(
			      "imaget",
                              EN("t"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.t", key+"key");
                GO.AddKey(
			      "imagey",
                              EN("y"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.y", key+"key");
                GO.AddKey(
			      "imageu",
                              EN("u"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.u", key+"key");
                GO.AddKey(
			      "imagei",
                              EN("i"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.i", key+"key");
                GO.AddKey(
			      "imageo",
                              EN("o"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.o", key+"key");
                GO.AddKey(
			      "imagep",
                              EN("p"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.p", key+"key");
		// One pitch down and a third of a pitch right for the home row of nine keys.
		_yw -= delta;
		_xw += delta/3;
                GO.AddKey(
			      "imagea",
                              EN("a"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.a", key+"key");
                GO.AddKey(
			      "images",
                              EN("s"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.s", key+"key");
                GO.AddKey(
			      "imaged",
                              EN("d"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.d", key+"key");
                GO.AddKey(
			      "imagef",
                              EN("f"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.f", key+"key");
                GO.AddKey(
			      "imageg",
                              EN("g"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.g", key+"key");
                GO.AddKey(
			      "imageh",
                              EN("h"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.h", key+"key");
                GO.AddKey(
			      "imagej",
                              EN("j"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.j", key+"key");
                GO.AddKey(
			      "imagek",
                              EN("k"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.k", key+"key");
                GO.AddKey(
			      "imagel",
                              EN("l"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.l", key+"key");
		// Back to the unshifted edge for the seven-key bottom letter row.
		_yw -= delta;
		_xw -= delta/3;
                GO.AddKey(
			      "imagez",
                              EN("z"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.z", key+"key");
                GO.AddKey(
			      "imagex",
                              EN("x"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.x", key+"key");
                GO.AddKey(
			      "imagec",
                              EN("c"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.c", key+"key");
                GO.AddKey(
			      "imagev",
                              EN("v"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.v", key+"key");
                GO.AddKey(
			      "imageb",
                              EN("b"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.b", key+"key");
                GO.AddKey(
			      "imagen",
                              EN("n"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.n", key+"key");
                GO.AddKey(
			      "imagem",
                              EN("m"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.m", key+"key");
		// Control row placed exactly as in the uppercase layout, so SHIFT stays under the same
		// spot when the case flips.
		_yw -= delta;
		_xw += delta/3;
        	Line8(_xw, _yw, delta);
}
/// <summary>
/// Uppercase Russian layout. The shared rows match the English ones, but the three letter rows hold
/// 12, 11 and 9 keys, so they reach further right: the top row's last key is at _xw + 5.5, two
/// pitches past English's + 4.5. Glyph bytes come from RU.
/// </summary>
static void
KeyBoardRUU()
{
	// Clears the previous grid's key group before any Cyrillic key is added.
	GO.DestroyGObyKey(key+"key");
        float delta = 0.5f;
	float _xw = _x - 1.5f;
	float _yw = _y - 1.0f;
	_xw += delta/3;
	Line0(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line1(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line2(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line3(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line4(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
                // Top letter row, twelve keys in columns 0 to 11 at the unshifted edge.
                GO.AddKey(
			      "imageRUU1",
                              RU("Й"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Й", key+"key");
                GO.AddKey(
			      "imageRUU2",
                              RU("Ц"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.Ц", key+"key");
                // 02 is the plain integer 2 in C#, which has no octal literals, so this key sits
                // in column 2 like its neighbours.
                GO.AddKey(
			      "imageRUU3",
                              RU("У"),
                              new Vector3( _xw + 02*delta, _yw, _z),
                              "KeyBoard.Input.У", key+"key");
                GO.AddKey(
			      "imageRUU4",
                              RU("К"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.К", key+"key");
                GO.AddKey(
			      "imageRUU5",
                              RU("Е"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.Е", key+"key");
                GO.AddKey(
			      "imageRUU6",
                              RU("Н"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Н", key+"key");
                GO.AddKey(
			      "imageRUU7",
                              RU("Г"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.Г", key+"key");
                GO.AddKey(
			      "imageRUU8",
                              RU("Ш"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.Ш", key+"key");
                GO.AddKey(
			      "imageRUU9",
                              RU("Щ"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.Щ", key+"key");
                GO.AddKey(
			      "imageRUU0",
                              RU("З"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.З", key+"key");
                // Columns 10 and 11 have no English counterpart; with origin (0, 0) they land at x
                // -1.5 + 5.0 = 3.5 and -1.5 + 5.5 = 4.0.
                GO.AddKey(
			      "imageRUU10",
                              RU("Х"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.Х", key+"key");
                GO.AddKey(
			      "imageRUU11",
                              RU("Ъ"),
                              new Vector3( _xw + 11*delta, _yw, _z),
                              "KeyBoard.Input.Ъ", key+"key");
		// Home row: a pitch lower and a third of a pitch right, eleven keys in columns 0 to 10.
		_yw -= delta;
		_xw += delta/3;
                GO.AddKey(
			      "imageRUU12",
                              RU("Ф"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Ф", key+"key");
                GO.AddKey(
			      "imageRUU13",
                              RU("Ы"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.Ы", key+"key");
                GO.AddKey(
			      "imageRUU14",
                              RU("В"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.В", key+"key");
                GO.AddKey(
			      "imageRUU15",
                              RU("А"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.А", key+"key");
                GO.AddKey(
			      "imageRUU16",
                              RU("П"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.П", key+"key");
                GO.AddKey(
			      "imageRUU17",
                              RU("Р"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Р", key+"key");
                GO.AddKey(
			      "imageRUU18",
                              RU("О"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.О", key+"key");
                GO.AddKey(
			      "imageRUU19",
                              RU("Л"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.Л", key+"key");
                GO.AddKey(
			      "imageRUU20",
                              RU("Д"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.Д", key+"key");
                GO.AddKey(
			      "imageRUU21",
                              RU("Ж"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.Ж", key+"key");
                // Last home-row key, column 10, at _xw + 5.0.
                GO.AddKey(
			      "imageRUU22",
                              RU("Э"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.Э", key+"key");
		// Bottom letter row at the unshifted edge, nine keys in columns 0 to 8.
		_yw -= delta;
		_xw -= delta/3;
                GO.AddKey(
			      "imageRUU23",
                              RU("Я"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Я", key+"key");
                GO.AddKey(
			      "imageRUU24",
                              RU("Ч"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.Ч", key+"key");
                GO.AddKey(
			      "imageRUU25",
                              RU("С"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.С", key+"key");
                GO.AddKey(
			      "imageRUU26",
                              RU("М"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.М", key+"key");
                GO.AddKey(
			      "imageRUU27",
                              RU("И"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.И", key+"key");
                GO.AddKey(
			      "imageRUU28",
                              RU("Т"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Т", key+"key");
                GO.AddKey(
			      "imageRUU29",
                              RU("Ь"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.Ь", key+"key");
                GO.AddKey(
			      "imageRUU30",
                              RU("Б"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.Б", key+"key");
                GO.AddKey(
			      "imageRUU31",
                              RU("Ю"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.Ю", key+"key");
		// Same control row as every other layout, so the language and SHIFT keys do not move when
		// switching to Russian.
		_yw -= delta;
		_xw += delta/3;
        	Line8(_xw, _yw, delta);
}
/// <summary>
/// Lowercase Russian layout, the same positions and row sizes as KeyBoardRUU with lowercase glyphs
/// and action suffixes, so each key appends its lowercase letter.
/// </summary>
static void
KeyBoardRUL()
{
	// Removes the previous grid's key group before drawing.
	GO.DestroyGObyKey(key+"key");
        float delta = 0.5f;
	float _xw = _x - 1.5f;
	float _yw = _y - 1.0f;
	_xw += delta/3;
	Line0(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line1(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line2(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line3(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line4(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
                // Top row of twelve lowercase keys, columns 0 to 11.
                GO.AddKey(
			      "imageRUL1",
                              RU("й"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.й", key+"key");
                GO.AddKey(
			      "imageRUL2",
                              RU("ц"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.ц", key+"key");
                // 02 evaluates to 2, the third column.
                GO.AddKey(
			      "imageRUL3",
                              RU("у"),
                              new Vector3( _xw + 02*delta, _yw, _z),
                              "KeyBoard.Input.у", key+"key");
                GO.AddKey(
			      "imageRUL4",
                              RU("к"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.к", key+"key");
                GO.AddKey(
			      "imageRUL5",
                              RU("е"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.е", key+"key");
                GO.AddKey(
			      "imageRUL6",
                              RU("н"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.н", key+"key");
                GO.AddKey(
			      "imageRUL7",
                              RU("г"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.г", key+"key");
                GO.AddKey(
			      "imageRUL8",
                              RU("ш"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.ш", key+"key");
                GO.AddKey(
			      "imageRUL9",
                              RU("щ"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.щ", key+"key");
                GO.AddKey(
			      "imageRUL0",
                              RU("з"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.з", key+"key");
                GO.AddKey(
			      "imageRUL10",
                              RU("х"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.х", key+"key");
                GO.AddKey(
			      "imageRUL11",
                              RU("ъ"),
                              new Vector3( _xw + 11*delta, _yw, _z),
                              "KeyBoard.Input.ъ", key+"key");
		// Home row of eleven keys, shifted a third of a pitch right.
		_yw -= delta;
		_xw += delta/3;
                GO.AddKey(
			      "imageRUL12",
                              RU("ф"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.ф", key+"key");
                GO.AddKey(
			      "imageRUL13",
                              RU("ы"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.ы", key+"key");
                GO.AddKey(
			      "imageRUL14",
                              RU("в"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.в", key+"key");
                GO.AddKey(
			      "imageRUL15",
                              RU("а"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.а", key+"key");
                GO.AddKey(
			      "imageRUL16",
                              RU("п"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.п", key+"key");
                GO.AddKey(
			      "imageRUL17",
                              RU("р"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.р", key+"key");
                GO.AddKey(
			      "imageRUL18",
                              RU("о"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.о", key+"key");
                GO.AddKey(
			      "imageRUL19",
                              RU("л"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.л", key+"key");
                GO.AddKey(
			      "imageRUL20",
                              RU("д"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.д", key+"key");
                GO.AddKey(
			      "imageRUL21",
                              RU("ж"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.ж", key+"key");
                GO.AddKey(
			      "imageRUL22",
                              RU("э"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.э", key+"key");
		// Bottom letter row of nine keys at the unshifted edge.
		_yw -= delta;
		_xw -= delta/3;
                GO.AddKey(
			      "imageRUL23",
                              RU("я"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.я", key+"key");
                GO.AddKey(
			      "imageRUL24",
                              RU("ч"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.ч", key+"key");
                GO.AddKey(
			      "imageRUL25",
                              RU("с"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.с", key+"key");
                GO.AddKey(
			      "imageRUL26",
                              RU("м"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.м", key+"key");
                GO.AddKey(
			      "imageRUL27",
                              RU("и"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.и", key+"key");
                GO.AddKey(
			      "imageRUL28",
                              RU("т"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.т", key+"key");
                GO.AddKey(
			      "imageRUL29",
                              RU("ь"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.ь", key+"key");
                GO.AddKey(
			      "imageRUL30",
                              RU("б"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.б", key+"key");
                GO.AddKey(
			      "imageRUL31",
                              RU("ю"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.ю", key+"key");
		// Shared control row, one pitch below.
		_yw -= delta;
		_xw += delta/3;
        	Line8(_xw, _yw, delta);
}
/// <summary>
/// Uppercase Ukrainian layout: the same positions as KeyBoardRUU, with Ї, І and Є in the places
/// that hold Ъ, Ы and Э there; glyph bytes come from UA instead of RU, and the other letters share
/// the Russian action suffixes.
/// </summary>
static void
KeyBoardUAU()
{
	// Removes the previous grid's key group before drawing.
	GO.DestroyGObyKey(key+"key");
        float delta = 0.5f;
	float _xw = _x - 1.5f;
	float _yw = _y - 1.0f;
	_xw += delta/3;
	Line0(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line1(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line2(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line3(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line4(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
                // Top letter row, twelve keys in columns 0 to 11.
                GO.AddKey(
			      "imageUAU1",
                              UA("Й"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Й", key+"key");
                GO.AddKey(
			      "imageUAU2",
                              UA("Ц"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.Ц", key+"key");
                // 02 is the integer 2, so this key stays in column 2.
                GO.AddKey(
			      "imageUAU3",
                              UA("У"),
                              new Vector3( _xw + 02*delta, _yw, _z),
                              "KeyBoard.Input.У", key+"key");
                GO.AddKey(
			      "imageUAU4",
                              UA("К"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.К", key+"key");
                GO.AddKey(
			      "imageUAU5",
                              UA("Е"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.Е", key+"key");
                GO.AddKey(
			      "imageUAU6",
                              UA("Н"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Н", key+"key");
                GO.AddKey(
			      "imageUAU7",
                              UA("Г"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.Г", key+"key");
                GO.AddKey(
			      "imageUAU8",
                              UA("Ш"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.Ш", key+"key");
                GO.AddKey(
			      "imageUAU9",
                              UA("Щ"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.Щ", key+"key");
                GO.AddKey(
			      "imageUAU0",
                              UA("З"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.З", key+"key");
                GO.AddKey(
			      "imageUAU10",
                              UA("Х"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.Х", key+"key");
                // Column 11 holds Ї, at _xw + 5.5, the same spot as the Russian layout's last
                // top-row key.
                GO.AddKey(
			      "imageUAU11",
                              UA("Ї"),
                              new Vector3( _xw + 11*delta, _yw, _z),
                              "KeyBoard.Input.Ї", key+"key");
		_yw -= delta;
		_xw += delta/3;
                GO.AddKey(
			      "imageUAU12",
                              UA("Ф"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Ф", key+"key");
                // Column 1 of the home row holds І, the same spot as the Russian layout's Ы.
                GO.AddKey(
			      "imageUAU13",
                              UA("І"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.І", key+"key");
                GO.AddKey(
			      "imageUAU14",
                              UA("В"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.В", key+"key");
                GO.AddKey(
			      "imageUAU15",
                              UA("А"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.А", key+"key");
                GO.AddKey(
			      "imageUAU16",
                              UA("П"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.П", key+"key");
                GO.AddKey(
			      "imageUAU17",
                              UA("Р"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Р", key+"key");
                GO.AddKey(
			      "imageUAU18",
                              UA("О"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.О", key+"key");
                GO.AddKey(
			      "imageUAU19",
                              UA("Л"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.Л", key+"key");
                GO.AddKey(
			      "imageUAU20",
                              UA("Д"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.Д", key+"key");
                GO.AddKey(
			      "imageUAU21",
                              UA("Ж"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.Ж", key+"key");
                // Column 10 of the home row holds Є, at _xw + 5.0.
                GO.AddKey(
			      "imageUAU22",
                              UA("Є"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.Є", key+"key");
		_yw -= delta;
		_xw -= delta/3;
                GO.AddKey(
			      "imageUAU23",
                              UA("Я"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.Я", key+"key");
                GO.AddKey(
			      "imageUAU24",
                              UA("Ч"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.Ч", key+"key");
                GO.AddKey(
			      "imageUAU25",
                              UA("С"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.С", key+"key");
                GO.AddKey(
			      "imageUAU26",
                              UA("М"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.М", key+"key");
                GO.AddKey(
			      "imageUAU27",
                              UA("И"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.И", key+"key");
                GO.AddKey(
			      "imageUAU28",
                              UA("Т"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.Т", key+"key");
                GO.AddKey(
			      "imageUAU29",
                              UA("Ь"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.Ь", key+"key");
                GO.AddKey(
			      "imageUAU30",
                              UA("Б"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.Б", key+"key");
                GO.AddKey(
			      "imageUAU31",
                              UA("Ю"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.Ю", key+"key");
		// Shared control row, shifted right a third of a pitch like the other odd rows.
		_yw -= delta;
		_xw += delta/3;
        	Line8(_xw, _yw, delta);
}
/// <summary>
/// Lowercase Ukrainian layout, mirroring KeyBoardUAU position for position with lowercase glyphs
/// and action suffixes.
/// </summary>
static void
KeyBoardUAL()
{
	// Removes the previous grid's key group before drawing.
	GO.DestroyGObyKey(key+"key");
        float delta = 0.5f;
	float _xw = _x - 1.5f;
	float _yw = _y - 1.0f;
	_xw += delta/3;
	Line0(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line1(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line2(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
	Line3(_xw, _yw, delta);
	_yw -= delta;
	_xw += delta/3;
	Line4(_xw, _yw, delta);
	_yw -= delta;
	_xw -= delta/3;
                // Top letter row of twelve lowercase keys.
                GO.AddKey(
			      "imageUAL1",
                              UA("й"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.й", key+"key");
                GO.AddKey(
			      "imageUAL2",
                              UA("ц"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.ц", key+"key");
                // 02 evaluates to 2, the third column.
                GO.AddKey(
			      "imageUAL3",
                              UA("у"),
                              new Vector3( _xw + 02*delta, _yw, _z),
                              "KeyBoard.Input.у", key+"key");
                GO.AddKey(
			      "imageUAL4",
                              UA("к"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.к", key+"key");
                GO.AddKey(
			      "imageUAL5",
                              UA("е"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.е", key+"key");
                GO.AddKey(
			      "imageUAL6",
                              UA("н"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.н", key+"key");
                GO.AddKey(
			      "imageUAL7",
                              UA("г"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.г", key+"key");
                GO.AddKey(
			      "imageUAL8",
                              UA("ш"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.ш", key+"key");
                GO.AddKey(
			      "imageUAL9",
                              UA("щ"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.щ", key+"key");
                GO.AddKey(
			      "imageUAL0",
                              UA("з"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.з", key+"key");
                GO.AddKey(
			      "imageUAL10",
                              UA("х"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.х", key+"key");
                // ї in column 11, at the same place as uppercase Ї, so SHIFT swaps the glyph in
                // place.
                GO.AddKey(
			      "imageUAL11",
                              UA("ї"),
                              new Vector3( _xw + 11*delta, _yw, _z),
                              "KeyBoard.Input.ї", key+"key");
		_yw -= delta;
		_xw += delta/3;
                GO.AddKey(
			      "imageUAL12",
                              UA("ф"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.ф", key+"key");
                // і in the home row's column 1.
                GO.AddKey(
			      "imageUAL13",
                              UA("і"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.і", key+"key");
                GO.AddKey(
			      "imageUAL14",
                              UA("в"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.в", key+"key");
                GO.AddKey(
			      "imageUAL15",
                              UA("а"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.а", key+"key");
                GO.AddKey(
			      "imageUAL16",
                              UA("п"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.п", key+"key");
                GO.AddKey(
			      "imageUAL17",
                              UA("р"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.р", key+"key");
                GO.AddKey(
			      "imageUAL18",
                              UA("о"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.о", key+"key");
                GO.AddKey(
			      "imageUAL19",
                              UA("л"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.л", key+"key");
                GO.AddKey(
			      "imageUAL20",
                              UA("д"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.д", key+"key");
                GO.AddKey(
			      "imageUAL21",
                              UA("ж"),
                              new Vector3( _xw + 9*delta, _yw, _z),
                              "KeyBoard.Input.ж", key+"key");
                // є in the home row's column 10.
                GO.AddKey(
			      "imageUAL22",
                              UA("є"),
                              new Vector3( _xw + 10*delta, _yw, _z),
                              "KeyBoard.Input.є", key+"key");
		_yw -= delta;
		_xw -= delta/3;
                GO.AddKey(
			      "imageUAL23",
                              UA("я"),
                              new Vector3( _xw + 0*delta, _yw, _z),
                              "KeyBoard.Input.я", key+"key");
                GO.AddKey(
			      "imageUAL24",
                              UA("ч"),
                              new Vector3( _xw + 1*delta, _yw, _z),
                              "KeyBoard.Input.ч", key+"key");
                GO.AddKey(
			      "imageUAL25",
                              UA("с"),
                              new Vector3( _xw + 2*delta, _yw, _z),
                              "KeyBoard.Input.с", key+"key");
                GO.AddKey(
			      "imageUAL26",
                              UA("м"),
                              new Vector3( _xw + 3*delta, _yw, _z),
                              "KeyBoard.Input.м", key+"key");
                GO.AddKey(
			      "imageUAL27",
                              UA("и"),
                              new Vector3( _xw + 4*delta, _yw, _z),
                              "KeyBoard.Input.и", key+"key");
                GO.AddKey(
			      "imageUAL28",
                              UA("т"),
                              new Vector3( _xw + 5*delta, _yw, _z),
                              "KeyBoard.Input.т", key+"key");
                GO.AddKey(
			      "imageUAL29",
                              UA("ь"),
                              new Vector3( _xw + 6*delta, _yw, _z),
                              "KeyBoard.Input.ь", key+"key");
                GO.AddKey(
			      "imageUAL30",
                              UA("б"),
                              new Vector3( _xw + 7*delta, _yw, _z),
                              "KeyBoard.Input.б", key+"key");
                GO.AddKey(
			      "imageUAL31",
                              UA("ю"),
                              new Vector3( _xw + 8*delta, _yw, _z),
                              "KeyBoard.Input.ю", key+"key");
		// Shared control row at the bottom.
		_yw -= delta;
		_xw += delta/3;
        	Line8(_xw, _yw, delta);
}
/// <summary>
/// Top row of ten navigation keys, HOME to LEFT, in columns 0 to 9. It is the only row drawn with
/// GO.AddKeyVertexLit instead of GO.AddKey, and Input accepts all ten commands without doing
/// anything. x and y come from the caller; the depth is the shared _z.
/// </summary>
static void 
Line0(float x, float y, float delta)
{
                // Glyph bytes for every key in this row come from CNTR, the same source as the
                // control keys in Line8.
                GO.AddKeyVertexLit(
			      "imageHOME",
                              CNTR("HOME"),
                              new Vector3( x + 0*delta, y, _z),
                              "KeyBoard.Input.HOME", key+"key");
                GO.AddKeyVertexLit(
			      "imageINS",
                              CNTR("INS"),
                              new Vector3( x + 1*delta, y, _z),
                              "KeyBoard.Input.INS", key+"key");
                GO.AddKeyVertexLit(
			      "imageDEL",
                              CNTR("DEL"),
                              new Vector3( x + 2*delta, y, _z),
                              "KeyBoard.Input.DEL", key+"key");
                GO.AddKeyVertexLit(
			      "imageEND",
                              CNTR("END"),
                              new Vector3( x + 3*delta, y, _z),
                              "KeyBoard.Input.END", key+"key");
                GO.AddKeyVertexLit(
			      "imagePGUP",
                              CNTR("PGUP"),
                              new Vector3( x + 4*delta, y, _z),
                              "KeyBoard.Input.PGUP", key+"key");
                GO.AddKeyVertexLit(
			      "imagePGDN",
                              CNTR("PGDN"),
                              new Vector3( x + 5*delta, y, _z),
                              "KeyBoard.Input.PGDN", key+"key");
                GO.AddKeyVertexLit(
			      "imageUP",
                              CNTR("UP"),
                              new Vector3( x + 6*delta, y, _z),
                              "KeyBoard.Input.UP", key+"key");
                GO.AddKeyVertexLit(
			      "imageRIGHT",
                              CNTR("RIGHT"),
                              new Vector3( x + 7*delta, y, _z),
                              "KeyBoard.Input.RIGHT", key+"key");
                GO.AddKeyVertexLit(
			      "imageDOWN",
                              CNTR("DOWN"),
                              new Vector3( x + 8*delta, y, _z),
                              "KeyBoard.Input.DOWN", key+"key");
                GO.AddKeyVertexLit(
			      "imageLEFT",
                              CNTR("LEFT"),
                              new Vector3( x + 9*delta, y, _z),
                              "KeyBoard.Input.LEFT", key+"key");
}
/// <summary>
/// Ten symbol keys, from &lt; to _, in columns 0 to 9; each one falls through Input to be appended
/// verbatim.
/// </summary>
static void
Line1(float x, float y, float delta)
{
                GO.AddKey(
                              "image_mm",
                              SMBL("<"),
                              new Vector3( x + 0*delta, y, _z),
                              "KeyBoard.Input.<", key+"key");
                GO.AddKey(
                              "image_ll",
                              SMBL(">"),
                              new Vector3( x + 1*delta, y, _z),
                              "KeyBoard.Input.>", key+"key");
                GO.AddKey(
                              "image_lf",
                              SMBL("{"),
                              new Vector3( x + 2*delta, y, _z),
                              "KeyBoard.Input.{", key+"key");
                GO.AddKey(
                              "image_rf",
                              SMBL("}"),
                              new Vector3( x + 3*delta, y, _z),
                              "KeyBoard.Input.}", key+"key");
                GO.AddKey(
                              "image_vs",
                              SMBL("|"),
                              new Vector3( x + 4*delta, y, _z),
                              "KeyBoard.Input.|", key+"key");
                GO.AddKey(
                              "image_rs",
                              SMBL("/"),
                              new Vector3( x + 5*delta, y, _z),
                              "KeyBoard.Input./", key+"key");
                // The backslash and double quote are escaped in C# source, so the glyph strings
                // and action suffixes hold the single characters \ and ".
                GO.AddKey(
                              "image_ls",
                              SMBL("\\"),
                              new Vector3( x + 6*delta, y, _z),
                              "KeyBoard.Input.\\", key+"key");
                GO.AddKey(
                              "image_c",
                              SMBL("'"),
                              new Vector3( x + 7*delta, y, _z),
                              "KeyBoard.Input.'", key+"key");
                GO.AddKey(
                              "image_cc",
                              SMBL("\""),
                              new Vector3( x + 8*delta, y, _z),
                              "KeyBoard.Input.\"", key+"key");
                // Underscore can be typed as text; it also looks the same as the cursor that
                // display code adds after text, but only typed underscores are stored in text.
                GO.AddKey(
                              "image_u",
                              SMBL("_"),
                              new Vector3( x + 9*delta, y, _z),
                              "KeyBoard.Input._", key+"key");
}
/// <summary>
/// TAB followed by ten punctuation keys, eleven in all, so this row is a pitch wider than Line0,
/// Line1 and Line4. TAB's glyph comes from CNTR and its suffix matches Input's TAB branch; the rest
/// append themselves.
/// </summary>
static void
Line2(float x, float y, float delta)
{
                GO.AddKey(
                              "imageTAB",
                              CNTR("TAB"),
                              new Vector3( x + 0*delta, y, _z),
                              "KeyBoard.Input.TAB", key+"key");
                GO.AddKey(
                              "image_pc",
                              SMBL(";"),
                              new Vector3( x + 1*delta, y, _z),
                              "KeyBoard.Input.;", key+"key");
                GO.AddKey(
                              "image_minus",
                              SMBL("-"),
                              new Vector3( x + 2*delta, y, _z),
                              "KeyBoard.Input.-", key+"key");
                GO.AddKey(
                              "image_plas",
                              SMBL("+"),
                              new Vector3( x + 3*delta, y, _z),
                              "KeyBoard.Input.+", key+"key");
                GO.AddKey(
                              "image_eq",
                              SMBL("="),
                              new Vector3( x + 4*delta, y, _z),
                              "KeyBoard.Input.=", key+"key");
                GO.AddKey(
                              "image_comma",
                              SMBL(","),
                              new Vector3( x + 5*delta, y, _z),
                              "KeyBoard.Input.,", key+"key");
                // The period's action string ends in two dots, the second being the character
                // itself, so the suffix is everything after the fixed "KeyBoard.Input." prefix
                // rather than after the last dot.
                GO.AddKey(
                              "image_p",
                              SMBL("."),
                              new Vector3( x + 6*delta, y, _z),
                              "KeyBoard.Input..", key+"key");
                GO.AddKey(
                              "image_q",
                              SMBL("?"),
                              new Vector3( x + 7*delta, y, _z),
                              "KeyBoard.Input.?", key+"key");
                GO.AddKey(
                              "image_rr",
                              SMBL("["),
                              new Vector3( x + 8*delta, y, _z),
                              "KeyBoard.Input.[", key+"key");
                GO.AddKey(
                              "image_rl",
                              SMBL("]"),
                              new Vector3( x + 9*delta, y, _z),
                              "KeyBoard.Input.]", key+"key");
                // Colon is the eleventh key, at column 10, x + 5.0.
                GO.AddKey(
                              "imageSMBL19",
                              SMBL(":"),
                              new Vector3( x + 10*delta, y, _z),
                              "KeyBoard.Input.:", key+"key");
}
/// <summary>
/// Eleven symbol keys, from backtick to closing parenthesis, in columns 0 to 10; none matches a
/// command name, so Input appends each unchanged.
/// </summary>
static void
Line3(float x, float y, float delta)
{
                GO.AddKey(
                              "image_t",
                              SMBL("`"),
                              new Vector3( x + 0*delta, y, _z),
                              "KeyBoard.Input.`", key+"key");
                GO.AddKey(
                              "image_em",
                              SMBL("!"),
                              new Vector3( x + 1*delta, y, _z),
                              "KeyBoard.Input.!", key+"key");
                GO.AddKey(
                              "image_ca",
                              SMBL("@"),
                              new Vector3( x + 2*delta, y, _z),
                              "KeyBoard.Input.@", key+"key");
                GO.AddKey(
                              "image_dr",
                              SMBL("#"),
                              new Vector3( x + 3*delta, y, _z),
                              "KeyBoard.Input.#", key+"key");
                GO.AddKey(
                              "image_d",
                              SMBL("$"),
                              new Vector3( x + 4*delta, y, _z),
                              "KeyBoard.Input.$", key+"key");
                GO.AddKey(
                              "image_percent",
                              SMBL("%"),
                              new Vector3( x + 5*delta, y, _z),
                              "KeyBoard.Input.%", key+"key");
                GO.AddKey(
                              "image_i",
                              SMBL("^"),
                              new Vector3( x + 6*delta, y, _z),
                              "KeyBoard.Input.^", key+"key");
                GO.AddKey(
                              "image_lm",
                              SMBL("&"),
                              new Vector3( x + 7*delta, y, _z),
                              "KeyBoard.Input.&", key+"key");
                GO.AddKey(
                              "image_star",
                              SMBL("*"),
                              new Vector3( x + 8*delta, y, _z),
                              "KeyBoard.Input.*", key+"key");
                GO.AddKey(
                              "image_csl",
                              SMBL("("),
                              new Vector3( x + 9*delta, y, _z),
                              "KeyBoard.Input.(", key+"key");
                GO.AddKey(
                              "image_csr",
                              SMBL(")"),
                              new Vector3( x + 10*delta, y, _z),
                              "KeyBoard.Input.)", key+"key");
}
/// <summary>
/// Digit row 1 to 9 then 0, glyphs from NUM. It is drawn in every layout, so digits do not depend
/// on SHIFT or language.
/// </summary>
static void
Line4(float x, float y, float delta)
{
                GO.AddKey(
                              "image1",
                              NUM("1"),
                              new Vector3( x + 0*delta, y, _z),
                              "KeyBoard.Input.1", key+"key");
                GO.AddKey(
                              "image2",
                              NUM("2"),
                              new Vector3( x + 1*delta, y, _z),
                              "KeyBoard.Input.2", key+"key");
                GO.AddKey(
                              "image3",
                              NUM("3"),
                              new Vector3( x + 2*delta, y, _z),
                              "KeyBoard.Input.3", key+"key");
                GO.AddKey(
                              "image4",
                              NUM("4"),
                              new Vector3( x + 3*delta, y, _z),
                              "KeyBoard.Input.4", key+"key");
                GO.AddKey(
                              "image5",
                              NUM("5"),
                              new Vector3( x + 4*delta, y, _z),
                              "KeyBoard.Input.5", key+"key");
                GO.AddKey(
                              "image6",
                              NUM("6"),
                              new Vector3( x + 5*delta, y, _z),
                              "KeyBoard.Input.6", key+"key");
                GO.AddKey(
                              "image7",
                              NUM("7"),
                              new Vector3( x + 6*delta, y, _z),
                              "KeyBoard.Input.7", key+"key");
                GO.AddKey(
                              "image8",
                              NUM("8"),
                              new Vector3( x + 7*delta, y, _z),
                              "KeyBoard.Input.8", key+"key");
                GO.AddKey(
                              "image9",
                              NUM("9"),
                              new Vector3( x + 8*delta, y, _z),
                              "KeyBoard.Input.9", key+"key");
                GO.AddKey(
                              "image0",
                              NUM("0"),
                              new Vector3( x + 9*delta, y, _z),
                              "KeyBoard.Input.0", key+"key");
}
/// <summary>
/// Bottom control row: SHIFT, the three language switches, a two-cell space bar, BS, ENTER, ESC and
/// OK in columns 0 to 9. Every layout method calls this last, so these keys sit at the same place
/// whatever language or case is shown.
/// </summary>
static void
Line8(float x, float y, float delta)
{
                GO.AddKey(
                              "imageSHIFT",
                              CNTR("SHIFT"),
                              new Vector3( x + 0*delta, y, _z),
                              "KeyBoard.Input.SHIFT", key+"key");
                // The suffixes "en", "ru" and "ua" are exactly the strings Input compares with and
                // stores in language.
                GO.AddKey(
                              "image_en",
                              CNTR("en"),
                              new Vector3( x + 1*delta, y, _z),
                              "KeyBoard.Input.en", key+"key");
                GO.AddKey(
                              "image_ru",
                              CNTR("ru"),
                              new Vector3( x + 2*delta, y, _z),
                              "KeyBoard.Input.ru", key+"key");
                GO.AddKey(
                              "image_ua",
                              CNTR("ua"),
                              new Vector3( x + 3*delta, y, _z),
                              "KeyBoard.Input.ua", key+"key");
                // The two space cells have different image names but the same SPACE action,
                // forming one bar two pitches wide; either half appends one space.
                GO.AddKey(
                              "imageSP1",
                              SMBL(" "),
                              new Vector3( x + 4*delta, y, _z),
                              "KeyBoard.Input.SPACE", key+"key");
                GO.AddKey(
                              "imageSP2",
                              SMBL(" "),
                              new Vector3( x + 5*delta, y, _z),
                              "KeyBoard.Input.SPACE", key+"key");
                // BS deletes one character through BSTextKeyBoard.
                GO.AddKey(
                              "imageBS",
                              CNTR("BS"),
                              new Vector3( x + 6*delta, y, _z),
                              "KeyBoard.Input.BS", key+"key");
                GO.AddKey(
			      "imageENTER",
                              CNTR("ENTER"),
                              new Vector3( x + 7*delta, y, _z),
                              "KeyBoard.Input.ENTER", key+"key");
                GO.AddKey(
			      "imageESC",
                              CNTR("ESC"),
                              new Vector3( x + 8*delta, y, _z),
                              "KeyBoard.Input.ESC", key+"key");
                // OK is the last key of the row, at column 9, x + 4.5.
                GO.AddKey(
			      "imageOK",
                              CNTR("OK"),
                              new Vector3( x + 9*delta, y, _z),
                              "KeyBoard.Input.OK", key+"key");
}
/// <summary>
/// Each glyph helper forwards its string and GO.rcc to the matching TORRORIO getter and returns the
/// byte array that AddKey or AddKeyVertexLit receives as the key's second argument. The six helpers
/// differ only in which getter they call.
/// </summary>
static byte[]
EN(string en)
{
		return TORRORIO.GetEN(en, GO.rcc);
}
/// <summary>
/// Used by both Ukrainian layouts for every letter, including those shared with Russian.
/// </summary>
static byte[]
UA(string ua)
{
		return TORRORIO.GetUA(ua, GO.rcc);
}
/// <summary>
/// Used by both Russian layouts.
/// </summary>
static byte[]
RU(string ru)
{
		return TORRORIO.GetRU(ru, GO.rcc);
}
/// <summary>
/// Used only by Line4 for the ten digits.
/// </summary>
static byte[]
NUM(string num)
{
		return TORRORIO.GetNUM(num, GO.rcc);
}
/// <summary>
/// Used by the symbol rows and for the blank space-bar glyph.
/// </summary>
static byte[]
SMBL(string smbl)
{
		return TORRORIO.GetSMBL(smbl, GO.rcc);
}
/// <summary>
/// Used for named keys such as TAB, SHIFT, BS and the navigation row.
/// </summary>
static byte[]
CNTR(string cntr)
{
		return TORRORIO.GetCNTR(cntr, GO.rcc);
}
/// <summary>
/// Deletes the last character of text and redraws it with the cursor. Example: "ab" becomes "a",
/// shown as "a_". The guard makes it a no-op when the text object is missing or destroyed, when
/// text is null (right after Index) or when it is empty, so the cursor-only display stays as it is.
/// </summary>
public static void
BSTextKeyBoard()
{
    if(textTextKeyBoardGO != null && text != null && text.Length > 0)
    {
        // Remove(Length - 1, 1) drops one UTF-16 char; every key here produces a single-char
        // string, so one press undoes one key, including a typed "\n" or "\t".
        text = text.Remove(text.Length - 1, 1);
        // The cursor is added only to the shown string, never stored in text, so BS never deletes
        // it.
        textTextKeyBoardGO.GetComponent<TextMesh>().text = text + "_";
    }
}
/// <summary>
/// Appends one key's output to text and shows the result with the cursor. Example: after Index text
/// is null; pressing "a" gives null + "a" = "a", shown "a_"; pressing "b" then gives "ab", shown
/// "ab_".
/// </summary>
public static void
AddTextKeyBoard(string add)
{
    // The null test also catches a destroyed object; in that case a new text object is created
    // with the same name, colour, size, position and "KeyBoard" group as in TextKeyBoard, and it
    // shows add.
    if(textTextKeyBoardGO == null)
    {
                textTextKeyBoardGO = GO.AddText(
                            "textTextKeyBoard",
                            add,
                            Color.black,
                            14,
                            new Vector3(_x - 1.5f, _y + 2.2f, _z),
                            key)[0].Link as GameObject;
    }
    else
    {
        // Concatenation with a null text yields just add, so no separate null check is needed
        // here.
        text = text + add;
        textTextKeyBoardGO.GetComponent<TextMesh>().text = text + "_";
    }
}
/// <summary>
/// Replaces the whole text, unlike AddTextKeyBoard's append, and shows it with the cursor. On first
/// use it creates the same object at the same place, so whichever of the two methods runs first
/// builds it and the other reuses it.
/// </summary>
public static void
TextKeyBoard(string txt)
{
    if(textTextKeyBoardGO == null)
    {
                // Positioned at (_x - 1.5, _y + 2.2, _z), the left edge shared with the back link
                // above and the key grid below.
                textTextKeyBoardGO = GO.AddText(
                            "textTextKeyBoard",
                            txt,
                            Color.black,
                            14,
                            new Vector3(_x - 1.5f, _y + 2.2f, _z),
                            key)[0].Link as GameObject;
    }
    else
    {
        // Overwrites text, then redraws it with the cursor, so the display always equals text
        // followed by one underscore.
        text = txt;
        textTextKeyBoardGO.GetComponent<TextMesh>().text = text + "_";
    }
}
/// <summary>
/// Finishes input. GO.DestroyGObyKey runs with "KeyBoard*" first, then, only if ret is
/// "PageFeedback", PageFeedback.Index is called with par, so the next page is drawn after the
/// removal call. text is not cleared here and remains readable through the public field.
/// </summary>
public static void
OK()
{
    GO.DestroyGObyKey(key + "*");
    // Any other ret value ends the call after the removal, with no page drawn.
    if(ret == "PageFeedback")
    {
        PageFeedback.Index(par);
    }
}
/// <summary>
/// Cancels input with the same removal as OK; PageFeedback.Index then receives the fixed string
/// "ESC" instead of par, so the target page gets a different argument for cancel than for confirm.
/// </summary>
public static void
Back()
{
    // Reached from the back link's "KeyBoard.Back" action and from the ESC key through Input; both
    // paths do the same thing.
    GO.DestroyGObyKey(key + "*");
    if(ret == "PageFeedback")
    {
        PageFeedback.Index("ESC");
    }
}
}
