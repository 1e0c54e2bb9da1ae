using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the opening line, then after 53 seconds fades out and loads scene 1, which is the menu.
/// </summary>
public class SplashBehaviour : MonoBehaviour {

	public GameObject eventSheet;		//Refers to the eventSheet object that contains the opening line for the game
	public string message;				//The openingLine that is displayed
	private GameObject sceneFader;		//Refers to the object that manages all of the fading effects
	
	private bool waitActive = false;	//Boolean for Coroutine
	private bool canSwitch = false;		//Boolean for determining if the scene can switch to the main menu
	
	
	//The object finds the opening line of the game, and the object that can fade in or out
	void Start ()
	{
		eventSheet = GameObject.FindGameObjectWithTag("EventController");
		// Needs an object tagged EventController that has an EventSheet component, or Start fails.
		message = eventSheet.GetComponent<EventSheet>().myOpeningLine();
		sceneFader = GameObject.Find("SceneFader");
    }
	
	void FixedUpdate() 
	{
		// waitActive stops a new coroutine from starting on every physics step while one is
		// already waiting.
		if(waitActive == false)
		{
			StartCoroutine(Wait(53.0f));
		}
		if(canSwitch == true)
		{
			// Once canSwitch is true this runs on every physics step until the load finishes.
			sceneFader.GetComponent<SceneFadeInOut>().EndScene();
			Application.LoadLevel(1);
		}
	}
	
	//Waits a specified amount of time before setting canSwitch to true
	IEnumerator Wait(float time)
	{
		waitActive = true;
		yield return new WaitForSeconds(time);
		canSwitch = true;
		waitActive = false;
	}
	
}
