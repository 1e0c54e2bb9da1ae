/// <summary>
/// Counts one chapter's events and flags the chapter finished once the count equals maxEvents.
/// ClueActivator children read its counter and its active flag, and the chapter becomes active
/// either at once or by reading the finished flags of the chapters listed in Chapters.
/// </summary>
public class EventController : UnityEngine.MonoBehaviour
{
	public bool requiresPreviousChapters;
	public int[] Chapters;
	public bool active;
	public bool chapterFinished = false;
	public int currentEvent = 0;
	public int maxEvents = 4;
	
	// Use this for initialization
	void Start () 
	{
		// A zero counter becomes 1, so the first event layer is 1, leaving layer 0 free for
		// ClueActivator's always-running clues.
		if(currentEvent == 0)
			currentEvent = currentEvent + 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(currentEvent == maxEvents)
			chapterFinished = true;
		
		if(requiresPreviousChapters == true)
		{
			foreach(int chapter in Chapters)
			{
				if(!checkChapter(chapter))
				{
					active = false;
					break;
				}
				else
					active = true;
			}
		}
		else
		{
			active = true;
		}

	}

	bool checkChapter(int i)
	{
		// Needs a GameObject named "Chapter" plus the number that carries an EventController; for
		// example, 2 looks up "Chapter2".
		return UnityEngine.GameObject.Find("Chapter" + i).GetComponent<EventController>().chapterFinished;
	}
}
