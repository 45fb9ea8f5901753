/*
 * Draws the main menu with immediate-mode GUI: a background, a logo, two buttons that open a
 * package picker, and two toggles for a guide and a web dialog, all shown through the sibling
 * PopUpWindow. Start sizes fonts and lays out rectangles from the screen height. Each OnGUI pass
 * reads and updates the active* flags, and draws inert boxes instead of controls while
 * popUpDeActive is false. Picking a package sets levelToLoad and loadLevel, and the next pass
 * draws the loading texture and loads that level.
 */
using UnityEngine;

public class UI_Menu : MonoBehaviour 
{
	public GUIStyle infoStyle;
	public GUIStyle raceStyle;
	public GUIStyle questionStyle;
	public GUIStyle webStyle;
	
	public Texture2D TexBackground;
	public Texture2D TexLogo;
	public Texture2D TexLoading;
	
	/// <summary>
	/// The screen size is captured once in Start, so the layouts do not follow later resolution
	/// changes.
	/// </summary>
	private float width = 0;
	private float height = 0;
	
	private Rect layoutBG;
	private Rect layoutLogo;
	private Rect layoutRaceButton;
	private Rect layoutQuestionButton;
	private Rect layoutInfoButton;
	private Rect layoutWebButton;
	
	private bool activeInfo = false;
	private bool activeWeb = false;
	private bool activeGame = false;
	private bool activeQuiz = false;
	
	/// <summary>
	/// Set by a picker choice; from then on OnGUI draws only the loading texture and calls
	/// LoadLevel with levelToLoad.
	/// </summary>
	private bool loadLevel = false;
	private int levelToLoad = 0;
	
	PopUpWindow popUpWindow;
	
	// Use this for initialization
	void Start () 
	{
		
		popUpWindow = GetComponent<PopUpWindow>();
		
		// Font size steps with screen height: 40 below 600, 80 below 1200 and 120 below 2000;
		// taller screens keep the style's own size.
		if(Screen.height < 600)
		{
			raceStyle.fontSize = (int)(1.0f * 40);
			questionStyle.fontSize = (int)(1.0f * 40);
		}
		else if(Screen.height < 1200)
		{
			raceStyle.fontSize = (int)(2.0f * 40);
			questionStyle.fontSize = (int)(2.0f * 40);
		}
		else if(Screen.height < 2000)
		{
			raceStyle.fontSize = (int)(3.0f * 40);
			questionStyle.fontSize = (int)(3.0f * 40);
		}
		
		width = Screen.width;
		height = Screen.height;
		
					   // The background is 0.09765625 * 0.01 * 2048 = 2 times the height wide and
					   // centred: for a 1600×1000 screen it is 2000 wide at x = -200, and it
					   // extends one pixel past the top and bottom.
					   layoutBG = new Rect(                 - (0.09765625f * height * 0.01f * 2048 - width) * 0.5f, -1, 0.09765625f * height * 0.01f * 2048, height + 2);								   
				   layoutLogo = new Rect(      width * 0.5f                                    - height * 0.25f,  						   height * 0.02f,  	 height * 0.50f, height * 0.50f);
                  layoutWebButton = new Rect(              0,                                                                                height * 0.80f,     height * 0.20f, height * 0.20f);
					layoutInfoButton = new Rect(    width  -	height * 0.20f,                        										  height * 0.80f,     height * 0.20f, height * 0.20f);
				   // The race and quiz buttons keep a 777:264 aspect, 0.245*H tall and about
				   // 0.72*H wide, centred horizontally.
				   layoutRaceButton = new Rect(width * 0.5f -	height * 0.245f/264.0f * 777.0f * 0.5f,                       height * 0.53f,     height * 0.245f/264.0f * 777.0f, height * 0.245f);
			  layoutQuestionButton = new Rect(width * 0.5f -	height * 0.245f/264.0f * 777.0f * 0.5f,                       height * 0.75f,     height * 0.245f/264.0f * 777.0f, height * 0.245f); 
	
	// The guide opens by itself only when the PlayerPrefs key is not 1; the key is then set, so
	// later launches skip it.
	if(PlayerPrefs.GetInt("_InfoOnStart") != 1)
		{
			PlayerPrefs.SetInt("_InfoOnStart", 1);
			activeInfo = true;
		}
	}
	
	void OnGUI()
	{
		
		if(loadLevel)
		{
			GUI.DrawTexture(layoutBG, TexLoading);
			Application.LoadLevel(levelToLoad);
		}
		else
		{
			GUI.DrawTexture(layoutBG, TexBackground);
			GUI.DrawTexture(layoutLogo, TexLogo);
			
					
			// && short-circuits, so no Button exists while a popup is up; the else branch draws a
			// Box with the same label so the menu stays visible.
			if(popUpWindow.popUpDeActive && GUI.Button(layoutRaceButton, "SPEL", raceStyle))
			{			
				activeGame = true;
			}
			
			else if(!popUpWindow.popUpDeActive)
			{
				GUI.Box(layoutRaceButton, "SPEL", raceStyle);
			
			}
					
			if(popUpWindow.popUpDeActive && GUI.Button(layoutQuestionButton, "QUIZ", questionStyle))
			{			
				activeQuiz = true;
			}
			
			else if(!popUpWindow.popUpDeActive)
			{
				GUI.Box(layoutQuestionButton, "QUIZ", questionStyle);
			
			}
	
			if(popUpWindow.popUpDeActive)
			{
				 // GUI.Toggle returns the new state, so a click sets activeInfo directly; it is
				 // cleared elsewhere only when the guide returns 1.
				 activeInfo = GUI.Toggle(layoutInfoButton, activeInfo, string.Empty, infoStyle);
			}
			
			else
			{
				GUI.Box(layoutInfoButton, string.Empty, infoStyle);
			}
			
			if(popUpWindow.popUpDeActive)
			{
				 activeWeb = GUI.Toggle(layoutWebButton, activeWeb, string.Empty, webStyle);
			}
			
			else
			{
				GUI.Box(layoutWebButton, string.Empty, webStyle);
			}
			
			if(activeGame)
			{
				// The picker is called on every pass while activeGame is set: 1 and 2 load levels
				// 3 and 4, 3 closes it, and any other value keeps it open.
				int gameResult = popUpWindow.ShowBoxPicker(new string[] { "Välj ditt Flingo paket!", "Mælkehavet", "Legeland" });
				
				if(gameResult == 1)
				{
					activeGame = false;
					GUI.DrawTexture(layoutBG, TexLoading);
					levelToLoad = 3;
					loadLevel = true;
					// Returning ends this pass early, so the later popups are not drawn over the
					// loading texture.
					return;
				}
				
				else if(gameResult == 2)
				{
					activeGame = false;
					GUI.DrawTexture(layoutBG, TexLoading);
					levelToLoad = 4;
					loadLevel = true;
					return;
				}
				
				else if(gameResult == 3)
				{
					activeGame = false;
				}
				
			}
			
			if(activeQuiz)
			{
				// This is the same picker as the race, but its choices load levels 1 and 2.
				int gameResult = popUpWindow.ShowBoxPicker(new string[] { "Välj ditt Flingo paket!", "Mælkehavet", "Legeland" });
				
				if(gameResult == 1)
				{
					activeQuiz = false;
					GUI.DrawTexture(layoutBG, TexLoading);
					levelToLoad = 1;
					loadLevel = true;
					return;
				}
				
				else if(gameResult == 2)
				{
					activeQuiz = false;
					GUI.DrawTexture(layoutBG, TexLoading);
					levelToLoad = 2;					
					loadLevel = true;
					return;
				}
				
				else if(gameResult == 3)
				{
					activeQuiz = false;
				}
				
			}
			
			if(activeInfo)
			{
				
				// The guide receives its pages as strings; a result of 1 closes it, and any other
				// value keeps it shown on later passes.
				int infoResult = popUpWindow.ShowGuide(new string[] {
					"Placera din smarttelefon eller surfplatta framför Flingo-paketet så att du kan se paketet på din skärm.",
					"När paketet är inskannat ser du hur frasarna hoppar ut ur paketet.",
					"SPEL: Styr ubåten runt paketet på kortast möjliga tid. Undvik hindren då de saktar ned tempot.",
					"Du får fart på ubåten genom att trycka på (pil upp) och vänder den genom att flytta fingrarna åt sidan med (<-->)-knappen.",
					"QUIZ: Tryck på (?) och välj det svar som du tycker är rätt. När du har svarat rätt på alla frågorna kan du vara med och tävla.",
					"PRISER: Varje månad drar vi en vinnare av ett halvårs förbrukning av Flingo. Priset kan inte bytas mot kontanter.",
					"Total prissumma är 5 000 kr. Vinnarna utses genom lottdragning bland alla inskickade svar.",
					"Tävlingen pågår från den 1 mars 2013 till 31 december 2013. Vinnaren får besked direkt via e-post.",
					"Priserna skickas bara till personer som är bosatta i Sverige. Endast ett pris per hushåll lottas ut.",
					"Anställda på Frukostbolaget och Appverkstan kan inte delta i tävlingen.",
					"Denna app är utvecklad i samarbete mellan Frukostbolaget och Appverkstan A/S" }); 
				
				if(infoResult == 1)
				{
					activeInfo = false;
				}
			}
			
			if(activeWeb)
			{
				// A result of 1 opens the web page and closes the dialog, 2 closes it without
				// opening anything, and other values leave it open.
				int webResult = popUpWindow.ShowDialog("Vill du fortsätta in på mobilsidan för Frukostbolaget Kul där du kan se alla de andra roliga Frukostbolaget-aktiviteterna som finns till smarttelefonen eller surfplattan?");
				
				if(webResult == 1)
				{
					Application.OpenURL("http://www.cerealfun.example/");
					activeWeb = false;
				}
				
				else if(webResult == 2)
				{
					activeWeb = false;
				}
			}
		}
	}
}
