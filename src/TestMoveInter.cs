/*
 * Handles a first-person player's interactions. A forward raycast picks which coloured box the F
 * key activates, and each box adds a line to the journal string and changes which tagged object
 * groups are visible and solid. The J and P keys toggle a journal book or a picture. Opening
 * either one disables the character controller, the motor, the input controller and the mouse-look
 * components so the player stops moving. Closing it turns them back on.
 */
using UnityEngine;

public class TestMoveInter : MonoBehaviour {
	
	/// <summary>
	/// Filled by Physics.Raycast and read only when the ray hits a collider.
	/// </summary>
	RaycastHit whatIHit;
	
	/// <summary>
	/// Reach of the interaction ray in world units; boxes farther away cannot be activated.
	/// </summary>
	public float rayDistance = 4f;
	private bool hasPicture =true;
	
	/// <summary>
	/// Reused for each tag lookup and holds all objects with one colour tag at a time.
	/// </summary>
	private GameObject[] targetItem;
	
	public bool IHitBlue;
	public bool IHitRed;
	public bool IHitYellow;
	
	public string journal;
	
	private GameObject guiarea;
	private GameObject book;
	private bool showjournal = false;
	
	private GameObject pic;
	private bool showPicture = false;	

	void Update () {
		
		Debug.DrawRay(transform.position, transform.forward * rayDistance, Color.red);
		
		// The ray starts at this object's position and follows its forward axis. F is checked only
		// while the ray hits a collider, so pressing it with nothing in reach does nothing.
		if (Physics.Raycast(transform.position, transform.forward, out whatIHit, rayDistance))
		{
			if (Input.GetKeyDown (KeyCode.F))
			{
				// Boxes are matched by object name. The names are distinct, so one press runs at
				// most one branch. The boxes form a cycle: Box1 hides Red and shows Yellow, Box2
				// hides Yellow and shows Blue, and Box3 hides Blue and shows Red.
				if(whatIHit.collider.transform.name == "Box1")
				{
					IHitBlue = true;
					// Adds a line on every press, so hitting the same box twice logs it twice.
					journal += "I hit the Blue Box.\n";
					targetItem = GameObject.FindGameObjectsWithTag("Red");
					
					foreach (GameObject child in targetItem) 
					{
						child.renderer.enabled = false;
						child.collider.enabled = false;
					}
					
					targetItem = GameObject.FindGameObjectsWithTag("Yellow");
					
					foreach (GameObject child in targetItem) 
					{
						// Update runs only while this component is enabled, so this.enabled is
						// true here and the group becomes visible.
						child.renderer.enabled = this.enabled;
						child.collider.enabled = true;
					}
				}
				
				if(whatIHit.collider.transform.name == "Box2")
				{
					IHitRed = true;
					journal += "I Hit the Red Box.\n";
					targetItem = GameObject.FindGameObjectsWithTag("Yellow");
					
					foreach (GameObject child in targetItem) 
					{
						child.renderer.enabled = false;
						child.collider.enabled = false;
					}
					
					targetItem = GameObject.FindGameObjectsWithTag("Blue");
					
					foreach (GameObject child in targetItem) 
					{
						child.renderer.enabled = this.enabled;
						child.collider.enabled = this.enabled;	
					}
				}
				
				if(whatIHit.collider.transform.name == "Box3")
				{
					IHitYellow = true;
					journal += "I Hit the Yellow Box.\n";
					targetItem = GameObject.FindGameObjectsWithTag("Blue");
					
					foreach (GameObject child in targetItem) 
					{
						child.renderer.enabled = false;
						child.collider.enabled = false;	
					}
					
					targetItem = GameObject.FindGameObjectsWithTag("Red");
					
					foreach (GameObject child in targetItem) 
					{
						child.renderer.enabled = this.enabled;
						child.collider.enabled = this.enabled;
					}
				}
			}
		}
		
		// The journal cannot be toggled while the picture is showing.
		if(Input.GetKeyDown(KeyCode.J)&& showPicture == false)
        {
            if (showjournal == false)
            {
                showjournal = true;
                guiarea = GameObject.FindGameObjectWithTag("Journal");
                // Copies the journal at the moment it opens; lines added while it is open appear
                // only after it is reopened.
                guiarea.transform.guiText.text = journal;
                book = GameObject.FindGameObjectWithTag("Book");
                book.renderer.enabled = this.enabled;
                
                // These lookups need the components on this object and on the objects named Player
                // and Main Camera, or they throw.
                gameObject.GetComponent<CharacterController>().enabled = false;
                GameObject.Find("Player").GetComponent<MouseLook>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<MouseLook>().enabled = false;
                gameObject.GetComponent<FPSInputController>().enabled = false;
                gameObject.GetComponent<CharacterMotor>().enabled = false;
            }
            else
            {
                guiarea = GameObject.FindGameObjectWithTag("Journal");
                // Clearing the text hides the journal. The book reference comes from the lookup
                // made when the journal opened.
                guiarea.transform.guiText.text = string.Empty;
                showjournal = false;
                book.renderer.enabled = false;
                
                gameObject.GetComponent<CharacterController>().enabled = true;
                gameObject.GetComponent<MouseLook>().enabled = true;
                GameObject.Find("Main Camera").GetComponent<MouseLook>().enabled = true;
                gameObject.GetComponent<FPSInputController>().enabled = true;
                gameObject.GetComponent<CharacterMotor>().enabled = true;
            }
        }
			
		// hasPicture starts as true, so the picture can be toggled from the start.
		if (Input.GetKeyDown(KeyCode.P) && hasPicture == true)
        {
            if (showPicture == false)
            {
                gameObject.GetComponent<CharacterController>().enabled = false;
                GameObject.Find("Player").GetComponent<MouseLook>().enabled = false;
                GameObject.Find("Main Camera").GetComponent<MouseLook>().enabled = false;
                gameObject.GetComponent<FPSInputController>().enabled = false;
                gameObject.GetComponent<CharacterMotor>().enabled = false;
                
                book = GameObject.FindGameObjectWithTag("Book");
                // Opening the picture also hides the journal book's renderer.
                book.renderer.enabled = false;
                pic = GameObject.FindGameObjectWithTag("Picture");
                pic.renderer.enabled = true;
                showPicture = true;
            }
            else
            {
                gameObject.GetComponent<CharacterController>().enabled = true;
                GameObject.Find("Player").GetComponent<MouseLook>().enabled = true;
                GameObject.Find("Main Camera").GetComponent<MouseLook>().enabled = true;
                gameObject.GetComponent<FPSInputController>().enabled = true;
                gameObject.GetComponent<CharacterMotor>().enabled = true;
                
                pic = GameObject.FindGameObjectWithTag("Picture");
                pic.renderer.enabled = false;
                showPicture = false;
            }
        }
	}
}
