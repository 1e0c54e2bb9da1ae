/*
 * Shows a question menu when a chapter's EventController reports chapterFinished, stores the
 * chosen answer as story text, and otherwise shows that text in a scroll box. OnGUI checks the
 * three chapters in order through an else-if chain. Any button in a chapter sets that chapter's
 * temp flag, which hides its menu and lets the chain reach the next chapter or the text view.
 * Confrontation choices cost sanity, and the chapter 3 choice loads an ending scene by build
 * index.
 */
using UnityEngine;

public class GUIScript : MonoBehaviour {

	public string text;
	/// <summary>
	/// Shared by the scroll view in OnGUI and the mouse-wheel handling in Update, so wheel input
	/// moves the same view.
	/// </summary>
	private Vector2 scrollPosition;
	public float GUIx;
	public float GUIy;
	public string outputMsg;
	
	/// <summary>
	/// Lowered by 50 on each confrontation with no lower bound; for example, from 100, one
	/// confrontation in chapter 1 and one in chapter 2 leave 0.
	/// </summary>
	public int sanity = 100;
	
	/// <summary>
	/// Each flag becomes true on the first choice for its chapter, so that chapter's menu takes
	/// only one answer.
	/// </summary>
	public bool tempChapter1;
	public bool tempChapter2;
	public bool tempChapter3;
	
	void OnGUI()
	{
		// GameObject.Find runs on every OnGUI call, and it must find an object named Chapter1 with
		// an EventController. The chapter 2 check runs only when this condition is false, so while
		// chapter 1 is finished the chapter 2 menu waits until tempChapter1 is set.
		if (GameObject.Find("Chapter1").GetComponent<EventController>().chapterFinished == true && tempChapter1 == false)
		{
			GUI.Box(new Rect(10,10,450,125),"What would you like to ask the restless?");
			
			if(GUI.Button(new Rect(20,40,400,20), "Ask about Brian"))
			{
				text = "I asked The Restless about Brian.\r\nAnd Laura answered me. Brian was a great father figure for the whole family.\r\nShe thought maybe sometimes he put a little too much pressure on Jacob, but none more than what you might expect from a father to a son.\r\n";
				tempChapter1 = true;
			}
			
			if(GUI.Button(new Rect(20,70,400,20), "Confront about the hiding."))
			{
				// Runs once per click; the flag set below hides the menu on the next pass, so the
				// cost is not charged again.
				sanity = sanity - 50;
				text = "I confronted Jacob about hiding his problems, not sharing them with Laura.\r\nHe reacted extremely aggressively.\r\n He criticized me, claiming I didn’t know what I was talking about.\r\nThat Laura wasn’t the great and brilliant woman she made out to be.\r\nHe was sure of it, he was sure she was responsible for them drifting apart.\r\n";
				tempChapter1 = true;
			}
			
			if(GUI.Button(new Rect(20,100,400,20), "Ask Carl about the arguments."))
			{
				text = "Carl didn’t have much to say about the arguments.\r\nHe didn’t like them, but when pressed he said it always seemed like his Dad was the aggressor.\r\nAs if he pushed the argument.\r\nAlways blaming Mum, sometimes his dad would say his mum might prefer he wasn’t here at all.\r\nThat was the scary thing for Carl. He really didn’t want them to separate.\r\n";
				tempChapter1 = true;
			}
		}
		else if (GameObject.Find("Chapter2").GetComponent<EventController>().chapterFinished == true && tempChapter2 == false)
		{
			GUI.Box(new Rect(10,10,450,125),"What would you like to ask the restless?");
			
			// Two of this chapter's three choices cost sanity; the Birthday Card question is free.
			if(GUI.Button(new Rect(20,40,400,20), "Confront about the Lamp"))
			{
				sanity = sanity - 50;
				text = "Jacob blasted his return. Refusing to elaborate.\r\n I wasn’t sure if he was holding something back, or if he simply couldn’t remember.\r\nThe memory, or lack of memory, was hard for him to take.\r\nHis emotions ran incredibly high at the mere mention of the Lamp.\r\n";
				tempChapter2 = true;
			}
			
			if(GUI.Button(new Rect(20,70,400,20), "Confront about Matt, and Regrets"))
			{
				sanity = sanity - 50;
				text = "Laura started to cry. Not just tears, but mournful sobs.\r\nIt started low, but turned into a wailing sound that shook my very core.\r\nIt lasted so long, the crying. When she finally whimpered into a state of seclusion, I could get nothing more out of her.\r\nNo explanation, no new information.\r\n";
				tempChapter2 = true;
			}
			
			if(GUI.Button(new Rect(20,100,400,20), "I Asked about the Birthday Card"))
			{
				text = "Laura answered about the Birthday Card. She had seen Carl pull it out from time to time.\r\nShe knew it was some form of inspiration for her son.\r\nShe expressed a concern that Brian’s words perhaps pushed for the wrong things for his son, and she explained that although Brian supported her husband, sometimes she felt Brian asked for too much.\r\nPushed him too far.";
				tempChapter2 = true;
			}
		}
		else if (GameObject.Find("Chapter3").GetComponent<EventController>().chapterFinished == true && tempChapter3 == false)
		{
			// The final choice picks the ending: Matt loads scene index 3, while Jacob or Chris
			// load scene index 2 with almost the same text.
			GUI.Box(new Rect(10,10,450,125),"After much investigation the murderer was clearly....");
			
			if(GUI.Button(new Rect(20,40,400,20), "Jacob"))
			{
				text = "The ghosts wrestled wildly, fighting the very core of my sanity.\r\nMy soul.\r\nAngered by my inability to see the truth, they attacked.\r\nNow, instead of 3 Restless, there are four\r\n";
				tempChapter3 = true;
				Application.LoadLevel(2);
			}
			
			if(GUI.Button(new Rect(20,70,400,20), "Matt"))
			{
				text = "Laura started to cry. Loud, chest heaving sobs.\r\nI could hear Carl start to comfort her, to try and understand what made her cry.\r\nThere a long silence from Jacob.\r\nAs if letting the information sink in, to help him understand it. Finally, he sighed.\r\nA long, mournful sigh.Soon after, I could hear the sobbing dim down, and Carl’s voice was fading too.\r\n";
				tempChapter3 = true;
				Application.LoadLevel(3);
			}
			
			if(GUI.Button(new Rect(20,100,400,20), "Chris"))
			{
				text = "The ghosts wrestled wildly, fighting the very core of my sanity.\r\nMy soul.\r\nAngered by my inability to see the truth, they attacked.\r\nNow,instead of 3 Restless, there are four";
				tempChapter3 = true;
				Application.LoadLevel(2);
			}
		}
		else
		{
			// Reached when no finished chapter still waits for an answer; shows the last chosen
			// text in a box as wide as the screen and 100 pixels tall.
			scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width), GUILayout.Height(100));
			GUILayout.Label(text);
			GUILayout.EndScrollView();
		}
	}
	
	/// <summary>
	/// Polls the wheel each frame and moves the view 10 units for each frame the axis is nonzero;
	/// scrolling forward lowers y, toward the top of the text.
	/// </summary>
	void Update()
	{
		//Scroll with mouse
		if (Input.GetAxis("Mouse ScrollWheel") > 0) // forward
		{
			scrollPosition.y -= 10;	
		}
		
		if (Input.GetAxis("Mouse ScrollWheel") < 0) // backwards
		{
			scrollPosition.y += 10;	
		}
	}
}
