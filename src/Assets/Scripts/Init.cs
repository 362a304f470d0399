/*
 * Drives a Unity scene in which the camera flies between pages laid out in depth layers. Start
 * loads the resource store, sets up the camera, shaders and cursor, and builds six direction
 * buttons, two status text lines and every page. Each frame, Update calibrates the step size and
 * moves the camera, either toward a chosen page or by held direction buttons. It also dispatches a
 * pending click once its highlight delay has passed. Mouse, keyboard or touch input becomes OnDown
 * and OnEnded calls keyed by the hit object's name. Zone then opens the three pages of the
 * camera's current layer and closes the rest.
 */
using System;
using System.IO;

using UnityEngine;

using static TORRORIO;

public class Init : MonoBehaviour
{
	#region static
	
	public static string ver = "TORRORIO3D 2.0";
	public static string verTORRORIO = "TORRORIO ver.4.1 2020";
	/// <summary>
	/// Selects touch input instead of mouse and keyboard, the persistent data folder for the
	/// resource file, and skips the custom cursor.
	/// </summary>
	public static bool fAndroid=false;
	
	/// <summary>
	/// Start position of the camera; Move and GoToPage then shift it by relative deltas only.
	/// </summary>
	private static Vector3 beginCamera = new Vector3(0, 0, -10);
	public static GameObject cameraGO;
	private static GameObject textStateGO;
	private static GameObject textErrorGO;
	
	/// <summary>
	/// Held-direction flags read by Move each frame. OnDown sets one flag and clears its opposite;
	/// OnEnded or a bound hit in Move clears them.
	/// </summary>
	private static bool fClickUp = false;
	private static bool fClickDown = false;
	private static bool fClickRight = false;
	private static bool fClickLeft = false;
	private static bool fClickI = false;
	private static bool fClickD = false;
	
	public static float deltaTouch = 10;
	/// <summary>
	/// Milliseconds a clicked element stays highlighted before Update acts on the click.
	/// </summary>
	public static int deltaClick = 300;
	
	/// <summary>
	/// Pending click shared by OnDown, SetClick, Update and ResetClick. text names the action, n
	/// carries its argument, and Link holds the DateTime after which Update may dispatch it.
	/// </summary>
	private static AC Cclick = new AC{t="click"};

	/// <summary>
	/// Camera step per frame, in scene units. Calibration in Update overwrites this starting value.
	/// </summary>
	public static float deltaMove = 0.05f;
	
	/// <summary>
	/// Page flight request. A non-null text means a flight is in progress, and Link holds the
	/// target page's Vector3 position.
	/// </summary>
	public static AC Cgoto = new AC{t="GoTo"};
	
	/// <summary>
	/// Calibration counts frames during roughly the first second, so movement speed does not depend
	/// on frame rate.
	/// </summary>
	private static DateTime dtCalibration = System.DateTime.Now;
	private static int count_calibration = 0;
	private static bool fCalibration = true;
	
	/// <summary>
	/// Scene units the camera should cover in about one second of holding a button.
	/// </summary>
	private static float baseCalibration = 2;
	
	#endregion
	
	void Awake()
	{

	}
	
	void Start()
	{
		try
		{
			// InitRCC must run before SetCursor, because the cursor image is read from the store
			// it loads. InitCamera must run before the pages and any movement, which use cameraGO.
			InitRCC();
			InitCamera();
			InitShader();
			
			SetCursor();
			
			GO.CreatePiko();
			// The status and error lines sit just in front of the camera's start point. Move and
			// GoToPage shift them by the same delta, so they stay on screen.
			textStateGO = GO.CreateText3D("textState", null, GO.ColorBlue, 10, new Vector3 (-1.4f, -2.48f, -5.0f), new Vector3 (0.1f, 0.1f, 1.0f));
			textErrorGO = GO.CreateText3D("textError", null, GO.ColorRed, 10, new Vector3 (-1.4f, -2.6f, -5.0f), new Vector3 (0.1f, 0.1f, 1.0f));
			
			// Pages are placed three per depth layer at z = 0, 10, 20, 30, 40 and 50. Zone opens
			// them using the matching camera z bands.
			PageHome.InitPage(-0.5f, 1.5f, 0);
			PageAbout.InitPage(-12, 1.5f-10, 0);
			
			PageOffice.InitPage(10, 1.5f, 0);
			
			PageUnity.InitPage(-0.5f, 1.5f, 0+10);
			PageLab.InitPage(-11, 1.5f, 0+10);
			PageCard.InitPage(10, 1.5f, 0+10);
			
			PageFeedback.InitPage(-0.5f, 1.5f, 0+20);
			PageCreator.InitPage(-12, 1.5f-10, 0+20);
			PageConfig.InitPage(10, 1.5f, 0+20);
			
			PageJoinProducts.InitPage(-0.5f, 1.5f, 0+30);
			PageProducts.InitPage(-11, 1.5f, 0+30);
			PageCloud2Products.InitPage(10, 1.5f, 0+30);
			
			PageInformationPlatform.InitPage(-0.5f, 1.5f, 0+40);
			PageTestNN.InitPage(-11, 1.5f, 0+40);
			PageNeuroCloudProducts.InitPage(10, 1.5f, 0+40);
			
			PageTestFS.InitPage(-0.5f, 1.5f, 0+50);
			PageDic.InitPage(-11, 1.5f, 0+50);
			PageTestJoin.InitPage(10, 1.5f, 0+50);
			
			GO.CreateSound("sel.wav");
		}
		catch(Exception e)
		{
			// If the failure happens before textErrorGO exists, Error falls back to
			// Debug.LogError.
			Init.Error("Error Start:" + e.Message);
		}
	}
	
	void Update()
	{
		try
		{
			if (fCalibration)
			{
				// The first frame sets a deadline one second ahead. Each later frame counts until
				// the deadline passes, and deltaMove then becomes baseCalibration divided by the
				// frame count. For example, 50 frames gives 2 / 50 = 0.04 units per frame, about 2
				// units per second.
				if (count_calibration == 0)
				{
					dtCalibration = System.DateTime.Now.AddMilliseconds(1000);
				}
				else if (System.DateTime.Now > dtCalibration)
				{
					deltaMove = baseCalibration / count_calibration;
					fCalibration=false;
				}
				
				count_calibration++;
			}
			
			
			// While a page flight is active, manual direction movement is ignored.
			if (Cgoto.text != null)
			{
				GoToPage();
			}
			else
			{
				Move();
			}
			
			//Click
			if ( Cclick.text != null && Cclick.Link != null && DateTime.Now > (DateTime)Cclick.Link )
			{
				// The click's values are copied before ResetClick, which clears text and Link and
				// restores the highlighted color. acMouse is the first entry of the clicked
				// object's first LstR row, if there is one.
				string text = Cclick.text;
				string n = Cclick.n;
				AC acMouse=null;
				if (Cclick.LstR.Count > 0 && Cclick.LstR[0].LstC.Count > 0)
				{
					acMouse = Cclick.LstR[0].LstC[0];
				}
				ResetClick();
				if (text == "Quit")
				{
					Application.Quit();
				}
				else if (text == "OpenURL")
				{
					Application.OpenURL(n);
				}
				else if (text == "PageHome")
				{
					Init.Error(null);
					Cgoto.text = "PageHome";
					// Navigation clicks clear the error line and start a flight. A few pages add a
					// y offset to the target so the camera aims at a different height on them.
					Cgoto.Link = new Vector3(PageHome._x, PageHome._y, PageHome._z);
				}
				else if (text == "PageAbout")
				{
					Init.Error(null);
					Cgoto.text = "PageAbout";
					Cgoto.Link = new Vector3(PageAbout._x, PageAbout._y+20, PageAbout._z);
				}
				else if (text == "PageUnity")
				{
					Init.Error(null);
					Cgoto.text = "PageUnity";
					Cgoto.Link = new Vector3(PageUnity._x, PageUnity._y, PageUnity._z);
				}
				else if (text == "PageProducts")
				{
					Init.Error(null);
					Cgoto.text = "PageProducts";
					Cgoto.Link = new Vector3(PageProducts._x, PageProducts._y, PageProducts._z);
				}
				else if (text == "PageJoinProducts")
				{
					Init.Error(null);
					Cgoto.text = "PageJoinProducts";
					Cgoto.Link = new Vector3(PageJoinProducts._x, PageJoinProducts._y+10, PageJoinProducts._z);
				}
				else if (text == "PageCloud2Products")
				{
					Init.Error(null);
					Cgoto.text = "PageCloud2Products";
					Cgoto.Link = new Vector3(PageCloud2Products._x, PageCloud2Products._y+10, PageCloud2Products._z);
				}
				else if (text == "PageNeuroCloudProducts")
				{
					Init.Error(null);
					Cgoto.text = "PageNeuroCloudProducts";
					Cgoto.Link = new Vector3(PageNeuroCloudProducts._x, PageNeuroCloudProducts._y, PageNeuroCloudProducts._z);
				}
				else if (text == "PageInformationPlatform")
				{
					Init.Error(null);
					Cgoto.text = "PageInformationPlatform";
					Cgoto.Link = new Vector3(PageInformationPlatform._x, PageInformationPlatform._y, PageInformationPlatform._z);
				}
				else if (text == "PageOffice")
				{
					Init.Error(null);
					Cgoto.text = "PageOffice";
					Cgoto.Link = new Vector3(PageOffice._x, PageOffice._y, PageOffice._z);
				}
				else if (text == "PageLab")
				{
					Init.Error(null);
					Cgoto.text = "PageLab";
					Cgoto.Link = new Vector3(PageLab._x, PageLab._y, PageLab._z);
				}
				else if (text == "PageCreator")
				{
					Init.Error(null);
					Cgoto.text = "PageCreator";
					Cgoto.Link = new Vector3(PageCreator._x, PageCreator._y+17, PageCreator._z);
				}
				else if (text == "PageDic")
				{
					Init.Error(null);
					Cgoto.text = "PageDic";
					Cgoto.Link = new Vector3(PageDic._x, PageDic._y, PageDic._z);
				}
				else if (text == "PageDic.Search")
				{
					PageDic.Search();
				}
				else if (text == "PageDic.EnterWord")
				{
					PageDic.EnterWord(n);
				}
				else if (text != null && text.Contains("PageDic.Input."))
				{
					PageDic.Input(text.Replace("PageDic.Input.",null));
				}
				else if (text == "PageTestNN")
				{
					Init.Error(null);
					Cgoto.text = "PageTestNN";
					Cgoto.Link = new Vector3(PageTestNN._x, PageTestNN._y, PageTestNN._z);
				}
				else if (text == "PageTestJoin")
				{
					Init.Error(null);
					Cgoto.text = "PageTestJoin";
					Cgoto.Link = new Vector3(PageTestJoin._x, PageTestJoin._y, PageTestJoin._z);
				}
				else if (text == "PageTestFS")
				{
					Init.Error(null);
					Cgoto.text = "PageTestFS";
					Cgoto.Link = new Vector3(PageTestFS._x, PageTestFS._y, PageTestFS._z);
				}
				else if (text == "PageTestFS.FS")
				{
					PageTestFS.FS(acMouse);
				}
				else if (text == "PageFeedback")
				{
					// A feedback click with an argument is handled by the page itself. Without
					// one, it flies to the page.
					if (n != null)
					{
						PageFeedback.Index(n);
					}
					else
					{
						Init.Error(null);
						Cgoto.text = "PageFeedback";
						Cgoto.Link = new Vector3(PageFeedback._x, PageFeedback._y, PageFeedback._z);
					}
				}
				else if (text == "PageFeedback.KeyBoardFeedback")
				{
					PageFeedback.KeyBoardFeedback();
				}
				else if (text == "PageFeedback.KeyBoardMail")
				{
					PageFeedback.KeyBoardMail();
				}
				else if (text == "PageFeedback.SendFeedback")
				{
					PageFeedback.SendFeedback(n);
				}
				else if (text == "PageFeedback.SendMail")
				{
					PageFeedback.SendMail(n);
				}
				else if (text == "PageCard")
				{
					Init.Error(null);
					Cgoto.text = "PageCard";
					Cgoto.Link = new Vector3(PageCard._x, PageCard._y, PageCard._z);
				}
				else if (text == "PageConfig")
				{
					Init.Error(null);
					Cgoto.text = "PageConfig";
					Cgoto.Link = new Vector3(PageConfig._x, PageConfig._y, PageConfig._z);
				}
				else if (text == "PageConfig.deltaTouchInc")
				{
					PageConfig.DeltaTouchInc();
				}
				else if (text == "PageConfig.deltaTouchDec")
				{
					PageConfig.DeltaTouchDec();
				}
				else if (text == "PageConfig.deltaTouchSet")
				{
					PageConfig.DeltaTouchSet();
				}
				else if (text == "PageConfig.deltaMoveInc")
				{
					PageConfig.DeltaMoveInc();
				}
				else if (text == "PageConfig.deltaMoveDec")
				{
					PageConfig.DeltaMoveDec();
				}
				else if (text == "PageConfig.deltaMoveSet")
				{
					PageConfig.DeltaMoveSet();
				}
				else if (text == "PageConfig.deltaClickInc")
				{
					PageConfig.DeltaClickInc();
				}
				else if (text == "PageConfig.deltaClickDec")
				{
					PageConfig.DeltaClickDec();
				}
				else if (text == "PageConfig.deltaClickSet")
				{
					PageConfig.DeltaClickSet();
				}
				else if (text != null && text.Contains("KeyBoard.Input."))
				{
					KeyBoard.Input(text.Replace("KeyBoard.Input.",null));
				}
				else if (text == "KeyBoard.Back")
				{
					KeyBoard.Back();
				}
				
			}
			
			if (!fAndroid)
			{
				// Mouse press and release are checked separately, so both can fire in one frame.
				// The keyboard chain runs only when the mouse button was not released this frame,
				// and it handles at most one key event per frame.
				if (Input.GetMouseButtonDown (0)) 
				{
					RaycastHit hit ;
					
				    // A ray from the cursor finds the clicked object. A miss passes null, which
				    // clears any pending click.
				    if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit))
				    {
						OnDown(hit.collider.gameObject.name);
				    }
					else
					{
						OnDown(null);
					}
				}
				
				if (Input.GetMouseButtonUp (0)) 
				{
				    RaycastHit hit ;
				    if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit))
				    {
						OnEnded(hit.collider.gameObject.name);
				    }
					else
					{
						OnEnded(null);
					}
				}
				else if (Input.GetKeyDown(KeyCode.UpArrow)) 
				{
					OnDown("pikoUp");
				}
				else if (Input.GetKeyDown(KeyCode.DownArrow)) 
				{
					OnDown("pikoDown");
				}
				else if (Input.GetKeyDown(KeyCode.LeftArrow)) 
				{
					OnDown("pikoLeft");
				}
				else if (Input.GetKeyDown(KeyCode.RightArrow)) 
				{
					OnDown("pikoRight");
				}
				else if (Input.GetKeyDown(KeyCode.Insert)) 
				{
					// Insert and Delete drive the z (depth) buttons, the same as clicking the
					// corresponding on-screen buttons.
					OnDown("pikoI");
				}
				else if (Input.GetKeyDown(KeyCode.Delete)) 
				{
					OnDown("pikoD");
				}
				else if (Input.GetKeyUp(KeyCode.UpArrow)) 
				{
					OnEnded("pikoUp");
				}
				else if (Input.GetKeyUp(KeyCode.DownArrow)) 
				{
					OnEnded("pikoDown");
				}
				else if (Input.GetKeyUp(KeyCode.LeftArrow)) 
				{
					OnEnded("pikoLeft");
				}
				else if (Input.GetKeyUp(KeyCode.RightArrow)) 
				{
					OnEnded("pikoRight");
				}
				else if (Input.GetKeyUp(KeyCode.Insert)) 
				{
					OnEnded("pikoI");
				}
				else if (Input.GetKeyUp(KeyCode.Delete)) 
				{
					OnEnded("pikoD");
				}
			}
			else
			{
				// Only the first touch is tracked. Its Began and Ended phases act like mouse press
				// and release.
				if (Input.touchCount > 0)
				{
					TouchPhase phase = Input.GetTouch(0).phase;
					
					if (phase == TouchPhase.Began) 
					{
						RaycastHit hit ;
					    if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.GetTouch(0).position), out hit))
					    {
							OnDown(hit.collider.gameObject.name);
					    }
						else
						{
							OnDown(null);
						}
					}
					
					if (phase == TouchPhase.Ended)
					{
						RaycastHit hit ;
						if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.GetTouch(0).position), out hit))
					    {
							OnEnded(hit.collider.gameObject.name);
					    }
						else
						{
							OnEnded(null);
						}
					}
				}
			}
		}
		catch(Exception e)
		{
			Init.Error("Error Update: " + e.Message);
		}
	}
	
	/// <summary>
	/// Builds a one-frame step from the held flags. If both opposite flags are set on an axis, the
	/// later assignment wins. A step that would leave the box x -12..15, y -10..10 or z -20..45 is
	/// cancelled on that axis and releases its button, so the user must press again. The camera,
	/// the status texts and the buttons move together, and Zone then updates which pages are open.
	/// </summary>
	private static void Move()
	{
		Vector3 delta = new Vector3(0, 0, 0);
		
		if (fClickUp)
		{
			delta.y=deltaMove;
		}
		if (fClickDown)
		{
			delta.y=-deltaMove;
		}
		if (fClickRight)
		{
			delta.x=deltaMove;
		}
		if (fClickLeft)
		{
			delta.x=-deltaMove;
		}
		if (fClickI)
		{
			delta.z=deltaMove;
		}
		if (fClickD)
		{
			delta.z=-deltaMove;
		}
		
		// The bounds test uses the position after the step. For example, at x = -11.97 with a left
		// step of 0.05, the result -12.02 is below -12, so the move is cancelled.
		if ( cameraGO.transform.position.x + delta.x < -12 )
		{
			ResetLeft();
			delta.x = 0;
		}
		if ( cameraGO.transform.position.x + delta.x > 15 )
		{
			ResetRight();
			delta.x = 0;
		}
		if ( cameraGO.transform.position.y + delta.y < -10 )
		{
			ResetDown();
			delta.y = 0;
		}
		if ( cameraGO.transform.position.y + delta.y > 10 )
		{
			ResetUp();
			delta.y = 0;
		}
		if ( cameraGO.transform.position.z + delta.z < -20 )
		{
			ResetD();
			delta.z = 0;
		}
		if ( cameraGO.transform.position.z + delta.z > 45 )
		{
			ResetI();
			delta.z = 0;
		}
		
		cameraGO.transform.position += delta;
		if (textStateGO != null)
		{
			textStateGO.transform.position += delta;
		}
		if (textErrorGO != null)
		{
			textErrorGO.transform.position += delta;
		}
		
		DeltaMovePiko(delta);
		
		Zone();
	}

	/// <summary>
	/// Moves the camera one deltaMove per axis toward a point offset from the page position. Any
	/// axis already within deltaMove does not move. For PageHome placed at (-0.5, 1.5, 0), the
	/// target is (0.1, 0, -9). From the start point (0, 0, -10), the first step is (0.05, 0, 0.05)
	/// at the default step.
	/// </summary>
	private static void GoToPage()
	{
		Vector3 delta = new Vector3(0, 0, 0);
		Vector3 go = (Vector3)Cgoto.Link;
		// The offsets put the camera 9 units in front of the page. A page on layer 10 therefore
		// gets camera z 1, which falls in Zone's -1..9 band for that layer.
		go.x = go.x +0.6f;
		go.y = go.y -1.5f;
		go.z = go.z -9;
		
		if ( Math.Abs(cameraGO.transform.position.x-go.x) > deltaMove )
		{
			if (cameraGO.transform.position.x < go.x)
			{
				delta.x=deltaMove;
			}
			else if (cameraGO.transform.position.x > go.x)
			{
				delta.x=-deltaMove;
			}
		}
		
		if ( Math.Abs(cameraGO.transform.position.y-go.y) > deltaMove )
		{
			if (cameraGO.transform.position.y < go.y)
			{
				delta.y=deltaMove;
			}
			else if (cameraGO.transform.position.y > go.y)
			{
				delta.y=-deltaMove;
			}
		}
		
		if ( Math.Abs(cameraGO.transform.position.z-go.z) > deltaMove )
		{
			if (cameraGO.transform.position.z < go.z)
			{
				delta.z=deltaMove;
			}
			else if (cameraGO.transform.position.z > go.z)
			{
				delta.z=-deltaMove;
			}
		}
		
		
		// Arrival is tested before this frame's delta is applied. The request is cleared once all
		// three axes are within deltaMove, which hands control back to Move on the next frame.
		if ( Math.Abs(cameraGO.transform.position.x-go.x) <= deltaMove &&
			Math.Abs(cameraGO.transform.position.y-go.y) <= deltaMove &&
			Math.Abs(cameraGO.transform.position.z-go.z) <= deltaMove
		)
		{
			Cgoto.text=null;
			Cgoto.Link=null;
		}
		
		cameraGO.transform.position += delta;
		if (textStateGO != null)
		{
			textStateGO.transform.position += delta;
		}
		if (textErrorGO != null)
		{
			textErrorGO.transform.position += delta;
		}
		
		DeltaMovePiko(delta);
		
		Zone();
	}

	/// <summary>
	/// Keeps the six direction buttons fixed relative to the camera by moving them with it.
	/// </summary>
	private static void DeltaMovePiko(Vector3 delta)
	{
		GO.goUp.transform.position += delta;
		GO.goDown.transform.position += delta;
		GO.goLeft.transform.position += delta;
		GO.goRight.transform.position += delta;
		GO.goI.transform.position += delta;
		GO.goD.transform.position += delta;
	}
	
	/// <summary>
	/// Opens the three pages of the camera's depth band and closes all others, every frame. The
	/// bands are open intervals, so at exactly z = -1, 9, 19, 29, 39, or at 49 and above, no branch
	/// runs and pages keep their previous state.
	/// </summary>
	private static void Zone()
	{
		if (cameraGO.transform.position.z < -1 )
		{
			PageHome.Index();
			PageAbout.Index();
			PageOffice.Index();
			
			PageUnity.Close();
			PageLab.Close();
			PageCard.Close();
			PageFeedback.Close();
			PageCreator.Close();
			PageConfig.Close();
			PageJoinProducts.Close();
			PageProducts.Close();
			PageCloud2Products.Close();
			PageInformationPlatform.Close();
			PageTestNN.Close();
			PageNeuroCloudProducts.Close();
			PageTestFS.Close();
			PageDic.Close();
			PageTestJoin.Close();
		}
		else if ( ( cameraGO.transform.position.z > -1 ) && ( cameraGO.transform.position.z < 9 ) )
		{
			PageUnity.Index();
			PageLab.Index();
			PageCard.Index();
			
			PageHome.Close();
			PageAbout.Close();
			PageOffice.Close();
			PageFeedback.Close();
			PageCreator.Close();
			PageConfig.Close();
			PageJoinProducts.Close();
			PageProducts.Close();
			PageCloud2Products.Close();
			PageInformationPlatform.Close();
			PageTestNN.Close();
			PageNeuroCloudProducts.Close();
			PageTestFS.Close();
			PageDic.Close();
			PageTestJoin.Close();
		}
		else if ( ( cameraGO.transform.position.z > 9 ) && ( cameraGO.transform.position.z < 19 ) )
		{
			PageFeedback.Index();
			PageCreator.Index();
			PageConfig.Index();
			
			PageHome.Close();
			PageAbout.Close();
			PageOffice.Close();
			
			PageUnity.Close();
			PageLab.Close();
			PageCard.Close();
			
			PageJoinProducts.Close();
			PageProducts.Close();
			PageCloud2Products.Close();
			PageInformationPlatform.Close();
			PageTestNN.Close();
			PageNeuroCloudProducts.Close();
			PageTestFS.Close();
			PageDic.Close();
			PageTestJoin.Close();
		}
		else if ( ( cameraGO.transform.position.z > 19 ) && ( cameraGO.transform.position.z < 29 ) )
		{
			PageJoinProducts.Index();
			PageProducts.Index();
			PageCloud2Products.Index();
			
			PageHome.Close();
			PageAbout.Close();
			PageOffice.Close();
			
			PageUnity.Close();
			PageLab.Close();
			PageCard.Close();
			
			PageFeedback.Close();
			PageCreator.Close();
			PageConfig.Close();
			
			PageInformationPlatform.Close();
			PageTestNN.Close();
			PageNeuroCloudProducts.Close();
			PageTestFS.Close();
			PageDic.Close();
			PageTestJoin.Close();
		}
		else if ( ( cameraGO.transform.position.z > 29 ) && ( cameraGO.transform.position.z < 39 ) )
		{
			PageInformationPlatform.Index();
			PageTestNN.Index();
			PageNeuroCloudProducts.Index();
			
			PageHome.Close();
			PageAbout.Close();
			PageOffice.Close();
			
			PageUnity.Close();
			PageLab.Close();
			PageCard.Close();
			
			PageFeedback.Close();
			PageCreator.Close();
			PageConfig.Close();
			
			PageJoinProducts.Close();
			PageProducts.Close();
			PageCloud2Products.Close();
			PageTestFS.Close();
			PageDic.Close();
			PageTestJoin.Close();
			
		}
		else if ( ( cameraGO.transform.position.z > 39 ) && ( cameraGO.transform.position.z < 49 ) )
		{
			PageTestFS.Index();
			PageDic.Index();
			PageTestJoin.Index();
			
			PageHome.Close();
			PageAbout.Close();
			PageOffice.Close();
			
			PageUnity.Close();
			PageLab.Close();
			PageCard.Close();
			
			PageFeedback.Close();
			PageCreator.Close();
			PageConfig.Close();
			
			PageJoinProducts.Close();
			PageProducts.Close();
			PageCloud2Products.Close();
			PageInformationPlatform.Close();
			PageTestNN.Close();
			PageNeuroCloudProducts.Close();
		}
	}
	
	/// <summary>
	/// Handles a press on the named object. Direction buttons set their flag and clear the opposite
	/// one. Other names are looked up with GO.FindGO and become the pending click. A null name or a
	/// failed lookup clears any pending click.
	/// </summary>
	private static void OnDown(string nameGO)
	{
		if (nameGO == "pikoUp")
		{
			SetUp();
			ResetDown();
		}
		else if (nameGO == "pikoDown")
		{
			SetDown();
			ResetUp();
		}
		else if (nameGO == "pikoLeft")
		{
			SetLeft();
			ResetRight();
		}
		else if (nameGO == "pikoRight")
		{
			SetRight();
			ResetLeft();
		}
		else if (nameGO == "pikoI")
		{
			SetI();
			ResetD();
		}
		else if (nameGO == "pikoD")
		{
			SetD();
			ResetI();
		}
		else if (nameGO != null)
		{
			AC go = GO.FindGO(nameGO);
			if (go != null)
			{
				// Names containing "pre" never get a highlight or pending click. They go straight
				// to PageTestNN only when the object's l refers to it.
				if (nameGO.Contains("pre"))
				{
					if (go != null && go.l.Contains("PageTestNN"))
					{
						PageTestNN.OnClick(go.l);
					}
					return;
				}
				
				GameObject obj = go.Link as GameObject;
				
				// SetClick runs ResetClick first, which clears Cclick.text. The action text must
				// therefore be set after this call.
				SetClick(obj);
				
				// Name checks go in order. A name containing "Exit" quits even if it also contains
				// "Http". An "Http" name not matched below leaves text null, so nothing is
				// dispatched.
				if (nameGO.Contains("Exit"))
				{
					Cclick.text = "Quit";
				}
				else if (nameGO.Contains("Http"))
				{
					if (nameGO == "textHttpHome")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example";
					}
					else if (nameGO == "textHttpAbout")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/About";
					}
					else if (nameGO == "textHttpProducts")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Products";
					}
					else if (nameGO == "textHttpOffice")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Office";
					}
					else if (nameGO == "textHttpUnity")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Unity";
					}
					else if (nameGO == "textHttpLab")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Lab";
					}
					else if (nameGO == "textHttpCreator")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Creator";
					}
					else if (nameGO == "textHttpDic")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Dic";
					}
					else if (nameGO == "textHttpJoin")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Join";
					}
					else if (nameGO == "textHttpJoinProducts1" || nameGO == "textHttpJoinProducts2")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/JoinProducts";
					}
					else if (nameGO == "textHttpCloud2")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Cloud2";
					}
					else if (nameGO == "textHttpCloud2Products1" || nameGO == "textHttpCloud2Products2")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/Cloud2Products";
					}
					else if (nameGO == "textHttpNeuroCloud")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/NeuroCloud";
					}
					else if (nameGO == "textHttpNeuroCloudProducts")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/NeuroCloudProducts";
					}
					else if (nameGO == "textHttpInformationPlatform")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/InformationPlatform";
					}
					else if (nameGO == "textHttpTestFS")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/TestFS";
					}
					else if (nameGO == "textHttpTestNN")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/TestNN";
					}
					else if (nameGO == "textHttpTestJoin")
					{
						Cclick.text = "OpenURL";
						Cclick.n = "https://showcase.example/TestJoin";
					}
				}
				else
				{
					// Any other object dispatches its own l as the action text and its n as the
					// argument. Its LstR rows are also kept for the PageTestFS.FS call.
					Cclick.text = go.l;
					Cclick.n = go.n;
					Cclick.LstR = go.LstR;
				}
			}
			else
			{
				ResetClick();
			}
		}
		else
		{
			ResetClick();
		}
		
	}
	
	/// <summary>
	/// Releasing a direction button stops movement on that button's axis only. Releasing on any
	/// other object, or on nothing, stops all six directions.
	/// </summary>
	private static void OnEnded(string nameGO)
	{
		if (nameGO == "pikoUp")
		{
			ResetUp();
			ResetDown();
		}
		else if (nameGO == "pikoDown")
		{
			ResetUp();
			ResetDown();
		}
		else if (nameGO == "pikoLeft")
		{
			ResetLeft();
			ResetRight();
		}
		else if (nameGO == "pikoRight")
		{
			ResetLeft();
			ResetRight();
		}
		else if (nameGO == "pikoI")
		{
			ResetI();
			ResetD();
		}
		else if (nameGO == "pikoD")
		{
			ResetI();
			ResetD();
		}
		else
		{
			ResetUp();
			ResetDown();
			ResetLeft();
			ResetRight();
			ResetI();
			ResetD();
		}
	}
	
	//Up
	private static void SetUp()
	{
		// Each Set and Reset pair keeps a direction flag and its button color in step: the click
		// color while held, dark cyan otherwise.
		fClickUp=true;
		GO.goUp.GetComponent<MeshRenderer>().material.color = GO.ColorClick;
	}

	private static void ResetUp()
	{
		fClickUp=false;
		GO.goUp.GetComponent<MeshRenderer>().material.color = GO.ColorDarkCyan;
	}
	
	//Down
	private static void SetDown()
	{
		fClickDown=true;
		GO.goDown.GetComponent<MeshRenderer>().material.color = GO.ColorClick;
	}

	private static void ResetDown()
	{
		fClickDown=false;
		GO.goDown.GetComponent<MeshRenderer>().material.color = GO.ColorDarkCyan;
	}

	//Left
	private static void SetLeft()
	{
		fClickLeft=true;
		GO.goLeft.GetComponent<MeshRenderer>().material.color = GO.ColorClick;
	}

	private static void ResetLeft()
	{
		fClickLeft=false;
		GO.goLeft.GetComponent<MeshRenderer>().material.color = GO.ColorDarkCyan;
	}
	
	//Right
	private static void SetRight()
	{
		fClickRight=true;
		GO.goRight.GetComponent<MeshRenderer>().material.color = GO.ColorClick;
	}

	private static void ResetRight()
	{
		fClickRight=false;
		GO.goRight.GetComponent<MeshRenderer>().material.color = GO.ColorDarkCyan;
	}
	
	//I
	private static void SetI()
	{
		fClickI=true;
		GO.goI.GetComponent<MeshRenderer>().material.color = GO.ColorClick;
	}

	private static void ResetI()
	{
		fClickI=false;
		GO.goI.GetComponent<MeshRenderer>().material.color = GO.ColorDarkCyan;
	}
	
	//D
	private static void SetD()
	{
		fClickD=true;
		GO.goD.GetComponent<MeshRenderer>().material.color = GO.ColorClick;
	}

	private static void ResetD()
	{
		fClickD=false;
		GO.goD.GetComponent<MeshRenderer>().material.color = GO.ColorDarkCyan;
	}
	
	#region State
	
	public static void State(string state)
	{
		// Requires Start to have created textStateGO; called earlier, this line throws.
		textStateGO.GetComponent<TextMesh>().text = state;
	}
	
	/// <summary>
	/// Passing null clears the error line. Before the text object exists, messages go to the Unity
	/// error log instead.
	/// </summary>
	public static void Error(string error)
	{
		if (textErrorGO != null)
		{
			textErrorGO.GetComponent<TextMesh>().text = error;
		}
		else
		{
			Debug.LogError(error);
		}
	}
	
	public static void ClearError()
	{
		if (textErrorGO != null)
		{
			textErrorGO.GetComponent<TextMesh>().text = null;
		}
	}

	#endregion
	
	#region Init
	
	/// <summary>
	/// Loads the resource store from a file, writing the built-in Res.rcc copy there first if it is
	/// missing. If the stored "Ver" entry cannot be read, or differs from the expected version
	/// string, the file is overwritten from Res.rcc and loaded again.
	/// </summary>
	public static void InitRCC()
	{
		string path=null;
		
		if (fAndroid)
		{
			path = Application.persistentDataPath + "\\" + "res.rcc";
		}
		else
		{
			path = Application.dataPath + "\\" + "res.rcc";
		}
		
		if (!File.Exists(path))
		{
			File.WriteAllBytes(path, Res.rcc);
		}
		
		GO.rcc = TAC.CreateRCC(File.ReadAllBytes(path));
		
		byte[] ver = null;
		
		// A failed lookup counts as a missing version, so the file is replaced rather than the
		// error being passed on.
		try
		{
			ver = TAC.SearchContent("Ver","Ver",GO.rcc);
		}
		catch
		{
		
		}
		
		if (ver == null || AC.ToStr(ver) != "1.6")
		{
			File.WriteAllBytes(path, Res.rcc);
			GO.rcc = TAC.CreateRCC(File.ReadAllBytes(path));
		}
	}
	
	public static void InitCamera()
	{
		// The scene must contain an object named "Main Camera". Without it, the exception stops
		// Start before any page is built.
		cameraGO = GameObject.Find("Main Camera");
		if (cameraGO == null)
		{
			throw new Exception("Camera is absent");
		}
		
		cameraGO.isStatic = true;
		cameraGO.transform.position=beginCamera;
		
		Camera c = cameraGO.GetComponent<Camera>();
		c.orthographic = false;
		c.clearFlags = CameraClearFlags.SolidColor;
		c.backgroundColor = GO.ColorClick;
	}
	
	/// <summary>
	/// Copies two shaders from named scene quads into GO for later use. Each quad must exist,
	/// otherwise an exception stops Start.
	/// </summary>
	public static void InitShader()
	{
		GameObject obj = GameObject.Find("Quad"); // quad with SelfIlluminDiffuse texture
	    if (obj == null)
	    {
	        throw new Exception("Error QuadGO");
	    }
		GO.shaderSelfIllumin_Diffuse = obj.GetComponent<MeshRenderer>().material.shader;
		
		obj = GameObject.Find("Quad1"); // quad with SelfIllum / VertexLit Child texture
		if (obj == null)
		{
			throw new Exception("Error Quad1GO");
		}
		GO.shaderSelfIllumin_VertexLit = obj.GetComponent<MeshRenderer>().material.shader;
	}
	
	private static void SetCursor()
	{
		if (!Init.fAndroid)
		{
			// LoadImage resizes the empty texture to the loaded image. The hotspot (4, 4) sets the
			// pixel inside the image that marks the click point.
			Texture2D t2 = new Texture2D(0, 0);
			t2.LoadImage(TORRORIO.GetImageRCC("cursor2.png",GO.rcc));
			Cursor.SetCursor(t2, new Vector2(4, 4), CursorMode.ForceSoftware); 
		}
	}
	
	#endregion
	
	#region Click
	
	/// <summary>
	/// Highlights a clicked image through its MeshRenderer and any other object through its
	/// TextMesh. It records the original color as text so ResetClick can restore it, and sets the
	/// dispatch deadline to now plus deltaClick ms. Objects with neither component get no deadline,
	/// so they are never dispatched.
	/// </summary>
	private static void SetClick(GameObject go)
	{
		if (go != null && go.name != null)
		{
			ResetClick();
			
			if (go.name.Contains("image"))
			{
				MeshRenderer mr = go.GetComponent<MeshRenderer>();
				if (mr != null)
				{
					Cclick.C = new AC{t="MeshRenderer", Link = mr, text= Init.Color32toString(mr.material.color)};
					
					mr.material.color = GO.ColorClick;
					
					Cclick.Link = System.DateTime.Now.AddMilliseconds(deltaClick);
				}
			}
			else
			{
				TextMesh tm = go.GetComponent<TextMesh>();
				if (tm != null)
				{
					Cclick.C = new AC{t="TextMesh", Link = tm, text = Init.Color32toString(tm.color)};
					
					tm.color = GO.ColorClick;
					
					Cclick.Link = System.DateTime.Now.AddMilliseconds(deltaClick);
				}
			}
		}
	}
	
	/// <summary>
	/// Clears the pending action and deadline and restores the saved color of the first entry in
	/// LstC, then empties the list. Because of this, only one element stays highlighted at a time.
	/// </summary>
	private static void ResetClick()
	{
		Cclick.text = null;
		Cclick.Link = null;
		if (Cclick.LstC.Count > 0)
		{
			if (Cclick.LstC[0].t == "TextMesh")
			{
				TextMesh tm = Cclick.LstC[0].Link as TextMesh;
				tm.color = StringToColor32(Cclick.LstC[0].text);
			}
			else if (Cclick.LstC[0].t == "MeshRenderer")
			{
				MeshRenderer mr = Cclick.LstC[0].Link as MeshRenderer;
				mr.material.color = StringToColor32(Cclick.LstC[0].text);
			}
			Cclick.LstC[0].Link=null;
			Cclick.LstC.Clear();
		}
	}
	
	/// <summary>
	/// Unity converts Color to Color32 implicitly, scaling each channel to 0–255. For example,
	/// opaque red becomes "255,0,0,255".
	/// </summary>
	public static string Color32toString(Color32 color)
	{
		return color.r.ToString() + "," + color.g.ToString() + "," + color.b.ToString() + "," + color.a.ToString();
	}

	public static Color32 StringToColor32(string color)
	{
		// Expects exactly the four comma-separated byte values that Color32toString writes.
		// Missing parts or values outside 0–255 throw.
		string [] ar = color.Split(',');
		
	    return new Color32(Convert.ToByte(ar[0]), Convert.ToByte(ar[1]), Convert.ToByte(ar[2]), Convert.ToByte(ar[3]));
	}
	
	#endregion
}
