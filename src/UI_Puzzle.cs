/*
 * Runs the question scene. Start finds the objects tagged QM1–QM5 (level 1) and QL1–QL5 (level 2),
 * and a click raycast picks one by its tag. PopUpWindow.ShowQuestion then shows that question's
 * text from Language.GetText. OnGUI acts on the result: 1 destroys the answered object, 2 just
 * closes, and 0 and 4 show or hide the current level's question renderers. Once every object of
 * the loaded level is gone, a form is shown until it returns non-zero. The arrow button sets
 * quitLevel and returns to level 0 through GoBack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Puzzle : MonoBehaviour 
{
	public GUIStyle arrowStyle;
	public GUIStyle textStyle;
	public GameObject LoadingScreen;
	
	PopUpWindow popUpWindow;
	
	string activeQuestion = string.Empty;
	/// <summary>
	/// Slots 0-4 hold QM1-QM5 and slots 5-9 hold QL1-QL5; a slot tests false once its object is
	/// destroyed, or if no object with that tag was found.
	/// </summary>
	public GameObject[] questions = new GameObject[10];
	
	private bool quitLevel = false;
	/// <summary>
	/// Stays 0 until the final form returns a non-zero result; while it is 0, the hint label at the
	/// bottom is drawn.
	/// </summary>
	private int questionDone = 0;
	
	private Rect arrowRect;
	
	void Start()
	{
		popUpWindow = GetComponent<PopUpWindow>();
		
		arrowRect = new Rect(-1,-1, Screen.height * 0.35f, Screen.height * 0.2f);
		
		questions[0] = GameObject.FindGameObjectWithTag("QM1");
		questions[1] = GameObject.FindGameObjectWithTag("QM2");
		questions[2] = GameObject.FindGameObjectWithTag("QM3");
		questions[3] = GameObject.FindGameObjectWithTag("QM4");
		questions[4] = GameObject.FindGameObjectWithTag("QM5");
		
		questions[5] = GameObject.FindGameObjectWithTag("QL1");
		questions[6] = GameObject.FindGameObjectWithTag("QL2");
		questions[7] = GameObject.FindGameObjectWithTag("QL3");
		questions[8] = GameObject.FindGameObjectWithTag("QL4");
		questions[9] = GameObject.FindGameObjectWithTag("QL5");
		
		// Hint text is 17, 34 or 68 points for heights below 600, 1200 and 2000; taller screens
		// keep 17.
		int fontScale = 1;
		
		if(Screen.height < 600)
		{
			fontScale = 1;
		}
		else if(Screen.height < 1200)
		{
			fontScale = 2;
		}
		else if(Screen.height < 2000)
		{
			fontScale = 4;
		}
		
		textStyle.fontSize = 17 * fontScale;
		
	}
	
	/// <summary>
	/// Activates the loading screen object, waits one frame so it can render, then loads level 0.
	/// </summary>
	IEnumerator GoBack()
	{
		LoadingScreen.SetActive(true);
		yield return null;
		Application.LoadLevel(0);
	}
	
	void OnGUI()
	{
		// While quitLevel is set, every OnGUI pass starts another GoBack coroutine until the level
		// changes.
		if(quitLevel)
		{
			StartCoroutine(GoBack());
		}
		
		else
		{
			// The form appears only in the level whose five objects are all gone; the loadedLevel
			// checks stop the other level's empty slots from triggering it.
			if((questionDone == 0 && (
			(!questions[0] && !questions[1] && !questions[2] && !questions[3] && !questions[4] && Application.loadedLevel == 1) || 
			(!questions[5] && !questions[6] && !questions[7] && !questions[8] && !questions[9] && Application.loadedLevel == 2))))	
			{
				questionDone = popUpWindow.ShowForm(new string[] { Language.GetText(35),
																   Language.GetText(36),
																   Language.GetText(37),
																   Language.GetText(38),
																   Language.GetText(39),
																   Language.GetText(40),
																   Language.GetText(41),
																   Language.GetText(42)});
			}
			
			if(GUI.Button(arrowRect, string.Empty, arrowStyle))
			{
				quitLevel = true;
				StartCoroutine(GoBack());
			}
			
			if(questionDone == 0 && !quitLevel)
			{
				GUI.Label(new Rect(0, Screen.height - 2 * (textStyle.fontSize + 10), Screen.width, 2 * (textStyle.fontSize + 10)), Language.GetText(43), textStyle);
			}
			
			// Clicks pick a question only while no popup is open; the tag of the hit object
			// becomes activeQuestion and selects a case below.
			if(popUpWindow.popUpDeActive && Input.GetButtonUp("Fire1"))
			{
				Debug.Log("Fire1");
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if (Physics.Raycast (ray, out hit)) 
				{
					Debug.Log("Ray hit: " + hit.transform.name);
					
					activeQuestion = hit.transform.tag;
						

				}			
			}
			
			// -1 means no question was shown this pass, so the result switch below does nothing.
			int questionResult = -1;
			
			// The question dialog is redrawn on every pass while activeQuestion holds a tag, and
			// its return value is handled right after.
			switch(activeQuestion)
			{
				case("QM1"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(44),
										   new string[] { Language.GetText(45), Language.GetText(46), Language.GetText(47) }, 1);
					
				
				break;
				
				case("QM2"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(48),
										   new string[] { Language.GetText(49), Language.GetText(50), Language.GetText(51) }, 2);
				break;
				
				case("QM3"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(52),
										   new string[] { Language.GetText(53), Language.GetText(54), Language.GetText(55) }, 2);
					break;
				
				case("QM4"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(56),
										   new string[] { Language.GetText(57), Language.GetText(58), Language.GetText(59) }, 2);
					break;
				
				case("QM5"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(60),
										   new string[] { Language.GetText(61), Language.GetText(62), Language.GetText(63) }, 1);
					break;
				
				case("QL1"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(64),
										   new string[] { Language.GetText(65), Language.GetText(66), Language.GetText(67) }, 2);
					break;
				
				case("QL2"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(68),
										   new string[] { Language.GetText(69), Language.GetText(70), Language.GetText(71) }, 1);
					break;
				
				case("QL3"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(72),
										   new string[] { Language.GetText(73), Language.GetText(74), Language.GetText(75) }, 1);
					break;
				
				case("QL4"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(76),
										   new string[] { Language.GetText(77), Language.GetText(78), Language.GetText(79) }, 2);
					break;
				
				case("QL5"):
					questionResult = popUpWindow.ShowQuestion(Language.GetText(80),
										   new string[] { Language.GetText(81), Language.GetText(82), Language.GetText(83) }, 2);
					break;
			}
			
			switch(questionResult)
			{
				// Result 0 makes the current level's remaining question objects visible again;
				// destroyed ones fail the if checks and are skipped.
				case(0):		
					if(Application.loadedLevel == 1)
					{
						if(questions[0])
							questions[0].renderer.enabled = true;
						if(questions[1])
							questions[1].renderer.enabled = true;
						if(questions[2])
							questions[2].renderer.enabled = true;
						if(questions[3])
							questions[3].renderer.enabled = true;
						if(questions[4])
							questions[4].renderer.enabled = true;
					}
					
					else if(Application.loadedLevel == 2)
					{
						if(questions[5])
							questions[5].renderer.enabled = true;
						if(questions[6])
							questions[6].renderer.enabled = true;
						if(questions[7])
							questions[7].renderer.enabled = true;
						if(questions[8])
							questions[8].renderer.enabled = true;
						if(questions[9])
							questions[9].renderer.enabled = true;
					}
				break;
				
				// Result 1 destroys the answered object and clears activeQuestion, so once all
				// five are gone the form condition above becomes true.
				case(1):
					switch(activeQuestion)
					{
						case("QM1"):
							Destroy(questions[0]);
							break;
						
						case("QM2"):
							Destroy(questions[1]);
							break;
						
						case("QM3"):
							Destroy(questions[2]);
							break;
						
						case("QM4"):
							Destroy(questions[3]);
							break;
						
						case("QM5"):
							Destroy(questions[4]);
							break;
						
						case("QL1"):
							Destroy(questions[5]);
							break;
						
						case("QL2"):
							Destroy(questions[6]);
							break;
						
						case("QL3"):
							Destroy(questions[7]);
							break;
						
						case("QL4"):
							Destroy(questions[8]);
							break;
						
						case("QL5"):
							Destroy(questions[9]);
							break;
					}
					
					activeQuestion = string.Empty;
				break;
				
				// Result 2 closes the question but leaves its object in place, so it can be picked
				// again.
				case(2):
					activeQuestion = string.Empty;
				break;
				
				// Result 4 hides the current level's question objects, the reverse of case 0.
				case(4):
					if(Application.loadedLevel == 1)
					{
						if(questions[0])
							questions[0].renderer.enabled = false;
						if(questions[1])
							questions[1].renderer.enabled = false;
						if(questions[2])
							questions[2].renderer.enabled = false;
						if(questions[3])
							questions[3].renderer.enabled = false;
						if(questions[4])
							questions[4].renderer.enabled = false;
					}
					
					else if(Application.loadedLevel == 2)
					{
						if(questions[5])
							questions[5].renderer.enabled = false;
						if(questions[6])
							questions[6].renderer.enabled = false;
						if(questions[7])
							questions[7].renderer.enabled = false;
						if(questions[8])
							questions[8].renderer.enabled = false;
						if(questions[9])
							questions[9].renderer.enabled = false;
					}
				break;
			}
		}
	}
}
