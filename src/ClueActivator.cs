/*
 * Turns a trigger volume under a chapter object into a clue. It glows while its eventLayer matches
 * the parent EventController's current event, or at layer 0 until first used. When the player
 * enters while it is visible and the chapter is active, it can advance the parent's counter, send
 * eventToCall to the EventSheet by name, and play its sound.
 */
using System;

public class ClueActivator : UnityEngine.MonoBehaviour 
{
	/* The following are variables that should be modified in the editor to customise event output */
	
	// the @eventLayer is the event number that triggers the trigger to launch. If 0, always running event
	public int eventLayer;
	//@eventToCall is the message broadcasted (function to call) when event is activated
	public string eventToCall;
	public bool active, eventAdd, hasEventToRun;
	
	UnityEngine.GameObject EventSheet;
	int currentEvent;
	bool turnOff = false;
	
	// Use this for initialization
	void Start ()
	{
		// Layer-0 clues take the second branch of OnTriggerEnter, which never advances the
		// counter, so one set to advance it is removed, as is one set to run an event that names
		// none.
		if(eventLayer <= 0 && eventAdd == true)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		
		if(eventToCall == string.Empty && hasEventToRun == true)
		{
			//nothing should happen
			UnityEngine.Object.Destroy(gameObject);
		}
		EventSheet = UnityEngine.GameObject.FindGameObjectWithTag("EventSheet");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Read from the parent every frame, so the clue must sit directly under an object with an
		// EventController.
		active = transform.parent.gameObject.GetComponent<EventController>().active;
		currentEvent = transform.parent.gameObject.GetComponent<EventController>().currentEvent;
		
		if(((eventLayer != 0 && eventLayer == currentEvent) && gameObject.renderer.enabled == true && active == true) || (eventLayer == 0 && gameObject.renderer.enabled == true && active == true && turnOff == false))
		{
			light.enabled = true;
		}
		else
		{
			light.enabled = false;
		}
	}
	
	void OnTriggerEnter(UnityEngine.Collider other)
	{
		currentEvent = transform.parent.gameObject.GetComponent<EventController>().currentEvent;
		
		// With eventAdd, the increment makes eventLayer stop matching, so the clue fires once;
		// without it, the clue fires on every entry while its layer is current.
		if(other.tag == "Player" && eventLayer == currentEvent && gameObject.renderer.enabled == true && active == true)
		{
			//triggers when player walks into trigger, must be on an event running currently, and must not have active == false
			
			if(eventAdd == true){transform.parent.gameObject.GetComponent<EventController>().currentEvent += 1;}

			if(hasEventToRun == true){EventSheet.GetComponent<EventSheet>().BroadcastMessage(eventToCall);}

			audio.Play();
		}
		else if(other.tag == "Player" && eventLayer == 0  && gameObject.renderer.enabled == true && active == true && turnOff == false)
		{
			if(hasEventToRun == true){EventSheet.GetComponent<EventSheet>().BroadcastMessage(eventToCall);}

			audio.Play();
			
			// Marks a layer-0 clue as used, so it never fires again and Update keeps its light
			// off.
			turnOff = true;
		}
	}
}
