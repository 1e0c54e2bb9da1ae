/// <summary>
/// Plays each perspective's wedding-photo memory the first time the player enters this trigger in
/// that perspective, reading currentPerspective from the GameController at the moment of entry and
/// sending "photoPerspective" plus that number to the EventSheet.
/// </summary>
public class WeddingPhotoBehaviour : UnityEngine.MonoBehaviour 
{
	/// <summary>
	/// Kept apart from GameController's own isFirst flags and indexed the same way, 1 to 3, with
	/// slot 0 never read.
	/// </summary>
	bool[] isFirst = new bool[]{true,true,true,true};
	
	int maxPerspective;
	int currentPerspective;
	
	UnityEngine.GameObject eventSheet;
	
	// Use this for initialization
	void Start ()
	{
		maxPerspective = UnityEngine.GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().maxPerspective;
		eventSheet = UnityEngine.GameObject.FindGameObjectWithTag("EventSheet");
	}
	
	void OnTriggerEnter(UnityEngine.Collider other)
	{
		currentPerspective = UnityEngine.GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().currentPerspective;
		
		// Entering again in the same perspective does nothing, but switching perspective and
		// returning to the photo plays that perspective's memory once.
		if(other.tag == "Player" && isFirst[currentPerspective])
		{
			eventSheet.GetComponent<EventSheet>().BroadcastMessage("photoPerspective" + currentPerspective);
			
			isFirst[currentPerspective] = false;
		}
	}
}
