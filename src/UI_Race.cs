/*
 * Times a race. The clock starts on the first frame that RaceControls.RacerDrive is set, and
 * UpdTimer.instance receives the elapsed time each frame until raceOver. The victory interface is
 * shown when openUI is raised while racing. RestartRace clears the flags and puts the racer back
 * at the position and rotation captured in Start.
 */
using UnityEngine;

public class UI_Race : MonoBehaviour 
{
	public GameObject victoryInterface;
	public GameObject racer;
	
	private Rect loadingRect;
	private Rect arrowRect;
	private Rect highscoreRect;
	
	private bool raceStarted = false;
	
	private Vector3 startPosition;
	private Vector3 startRotation;
	
	private RaceControls raceController;
	
	/// <summary>
	/// These statics outlive a scene reload, so Start resets raceOver and openUI.
	/// </summary>
	public static bool raceOver;
	public static float raceTime;
	public static bool openUI;
	
	public static float gameTimeStart = 0;
	
	// Use this for initialization
	void Start () 
	{
		raceController = GetComponent<RaceControls>();
		raceOver = openUI = false;
		
		startPosition = racer.transform.position;
		startRotation = racer.transform.eulerAngles;
		
		
	}

	// Update is called once per frame
	void Update () 
	{
		
		
		if(!raceStarted && RaceControls.RacerDrive)
		{
			raceStarted = true;
			// Elapsed time is measured from this Time.time; RestartRace clears raceStarted, so the
			// next drive input starts a new count.
			gameTimeStart = Time.time;
		}
		
		if(raceStarted && !raceOver)
		{		
			UpdTimer.instance.SetTime(Time.time - gameTimeStart);
		}
		
		if(raceStarted && openUI)
		{
			// openUI is cleared at once, so each raise activates the interface only once.
			openUI = false;
			
			victoryInterface.SetActive(true);
		}
	}
	

	
	public void RestartRace()
	{
		Debug.Log("RESTART RACE!");
		
		raceOver = false;
		raceStarted = false;
		
		racer.transform.position = startPosition;
		racer.transform.eulerAngles = startRotation;
	}
}
