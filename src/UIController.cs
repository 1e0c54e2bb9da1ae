using UnityEngine;

/// <summary>
/// Toggles the journal (J) and picture (P) overlays, freezing player movement and look while one is
/// open.
/// </summary>
public class UIController : MonoBehaviour {
	private bool showPicture = false; 		//Boolean to determine if the picture app is active
	private bool showjournal = false;		//Boolean to determine if the journal app is active
	public bool hasPicture = false; 		//Boolean to determine if the player has acquired the camera
    private GameObject guiarea;
	private GameObject book;				//Journal object
	private GameObject pic;					//Picture object
    public string journal;					//String that shows the major path the player has taken
	public bool camOpen = false; 
	
	void Update()
    {
	    //Player has pressed the "J" key, and does not have the picture active
		if(Input.GetKeyDown(KeyCode.J)&& showPicture == false)
        {
			//Displaying the player's path
            if (showjournal == false)
            {
				// The camera rotation is reset so the journal overlay is seen head on.
				Camera.main.transform.rotation = Quaternion.identity;
				//Set JournalApp to active, and display the journal, lock the character's ability to move
                showjournal = true;
                guiarea = GameObject.FindGameObjectWithTag("Journal");
                guiarea.transform.guiText.text = journal;
                book = GameObject.FindGameObjectWithTag("Book");
                // The book renders only while this component is enabled.
                book.renderer.enabled = this.enabled;
				camOpen = false;
				CameraLock();
            }
            //Closing the journal
            else
            {
                //Close the JournalApp, and unlock the character's abilities
                guiarea = GameObject.FindGameObjectWithTag("Journal");
                guiarea.transform.guiText.text = string.Empty;
                showjournal = false;
                // Relies on the book found when the journal was opened. Closing before any open
                // would have no book to hide.
                book.renderer.enabled = false;
				camOpen = true;
				CameraLock();
            }
        }
		
		//Player has pressed the "P" key, and has the picture
		if (Input.GetKeyDown(KeyCode.P) && hasPicture == true)
        {
			//Displaying the picture
            if (showPicture == false)	
            {
                //Displaying the picture, hiding the journal, and locking up the character's movements
				camOpen = false;
				// The journal is hidden without clearing showjournal, so after the picture closes,
				// J closes the journal state before it can open again.
				CameraLock();
				book = GameObject.FindGameObjectWithTag("Book");
                book.renderer.enabled = false;
                pic = GameObject.FindGameObjectWithTag("Picture");
                pic.renderer.enabled = true;
                showPicture = true;
            }
			//Closing the picture
            else
            {
            	//Hiding the picture
				camOpen = true;
				CameraLock();
                pic = GameObject.FindGameObjectWithTag("Picture");
                pic.renderer.enabled = false;
                showPicture = false;
            }
        }
	}
	
	/// <summary>
	/// Applies camOpen to every movement and look component at once. camOpen must be set before
	/// calling.
	/// </summary>
	void CameraLock()
	{
		gameObject.GetComponent<CharacterController>().enabled = camOpen;
		GameObject.Find("Player").GetComponent<MouseLook>().enabled = camOpen;
		GameObject.Find("Main Camera").GetComponent<MouseLook>().enabled = camOpen;
		gameObject.GetComponent<FPSInputController>().enabled = camOpen;
		gameObject.GetComponent<CharacterMotor>().enabled = camOpen;
	}
}
