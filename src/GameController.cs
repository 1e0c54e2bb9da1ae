/*
 * Runs the perspective switch. On load it hides every object tagged Perspective1 to Perspective3
 * and shows those tagged Perspective4. Each frame it shows the current perspective's tagged
 * objects and, once per perspective, sends that perspective's first-visit memory to the
 * EventSheet. On Z it hides them, moves to the next perspective, wrapping from maxPerspective to
 * 1, and lets the matching LightController take over. currentPerspective stays within 1 to
 * maxPerspective and is also read by WeddingPhotoBehaviour.
 */
using System;

public class GameController : UnityEngine.MonoBehaviour 
{
	//An ID for each level number also used in the name of each wedding photo
	public int currentPerspective;
	
	private UnityEngine.GameObject[] Objects; 
	private UnityEngine.GameObject eventSheet;
	/// <summary>
	/// Indexed directly by currentPerspective (1 to 3), so slot 0 is never read; each slot clears
	/// once its firstPerspective message has been sent.
	/// </summary>
	private bool[] isFirst = new bool[]{true,true,true,true};
	public int maxPerspective = 3;
	// Use this for initialization
	
	void Awake ()
	{
		for(int i=1;i<=maxPerspective;i++)
		{
			Objects = UnityEngine.GameObject.FindGameObjectsWithTag("Perspective" + i);
			Render(Objects, false);
		}
		
		Objects = UnityEngine.GameObject.FindGameObjectsWithTag("Perspective4");
		Render(Objects, true);
		
		eventSheet = UnityEngine.GameObject.FindGameObjectWithTag("EventSheet");
		
		//reset current Perspective when it is out of range
		if(currentPerspective < 1 || currentPerspective > maxPerspective)
			currentPerspective = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		//ensure game is rendering the same graphics as other objects.
		Objects = UnityEngine.GameObject.FindGameObjectsWithTag ("Perspective" + currentPerspective);
		Render (Objects, true);
		
		// The first frame in a perspective sends "firstPerspective" plus its number, for example
		// "firstPerspective2", as a method name to the EventSheet object.
		if(isFirst[currentPerspective])
		{
			eventSheet.GetComponent<EventSheet>().BroadcastMessage("firstPerspective" + currentPerspective);
			isFirst[currentPerspective] = false;
		}
		
		//Switch perspective
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Z))
		{
			//Move to the next perspective, if we're at the end put us back at the start
			
			currentPerspective += 1;
			
			if(currentPerspective > maxPerspective)
			{
				currentPerspective = 1;
			}
			
			SwitchLight();
			// Objects was fetched before the increment, so this hides the perspective being left;
			// the new one is shown on the next Update.
			Render(Objects, false);
		}
	}
	
	/// <summary>
	/// Visible objects become solid colliders, and hidden ones become triggers the player walks
	/// through with their Light switched off, so each object needs a renderer and a collider, and a
	/// Light when hidden.
	/// </summary>
	public void Render(UnityEngine.GameObject[] Objects, bool active)
	{
		if(active)
		{
			//Unhide objects from @Objects
			foreach(UnityEngine.GameObject Object in Objects)
			{
				Object.renderer.enabled = true;
				
				Object.collider.isTrigger = false;
			}
		}
		else
		{
			foreach(UnityEngine.GameObject Object in Objects)
			{
				Object.renderer.enabled = false;
				
				Object.collider.isTrigger = true;
				
				Object.light.enabled = false;
			}
		}
	}
	
	public void SwitchLight()
	{
		//Turn all lights off, then switch on the current on
		
		for(int i=1;i<=maxPerspective;i++)
		{
			UnityEngine.GameObject.Find("Perspective" + i + "Light").GetComponent<LightController>().On = false;
		}
		
		UnityEngine.GameObject.Find("Perspective" + currentPerspective + "Light").GetComponent<LightController>().On = true;
	}
}
