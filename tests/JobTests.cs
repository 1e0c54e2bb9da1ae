/*
 * Plays each job of the game through the scenes that Scenes builds, using the helpers of Game,
 * each of which feeds one input and then runs one frame. A test loads a level or builds the boxes
 * room, enters triggers, presses keys and clicks, then checks components, the lines in
 * Engine.screen and the counts of printed text. Where an effect only shows a frame later, the test
 * runs an extra Engine.Frame before it checks.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game, played through the start example's scenes.
/// </summary>
public class JobTests : Game
{
	[Fact]
	public void SplashFadesOutAndLoadsTheHouseAfter53Seconds()
	{
		Load(0);
		GUITexture fader = Get<GUITexture>("SceneFader");
		Assert.StartsWith("Police report said", Get<SplashBehaviour>("Splash").message);
		// At 1/60 s a frame, this runs 3150 frames; with the frame run by Load, that is still
		// under 53 seconds, so the level stays 0 and the fader stays clear.
		Engine.Run(52.5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0f, fader.color.a);
		Engine.Run(1f);
		// The fader belongs to the scene that has just been cleared, but the test still holds it,
		// so its alpha shows that the fade had begun before the house loaded.
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(fader.color.a > 0f);
		Assert.NotNull(GameObject.Find("GameController"));
	}
	
	[Fact]
	public void ZSwitchesThePerspectiveAndItsLight()
	{
		Load(1);
		GameObject first = GameObject.Find("Perspective1Room"), second = GameObject.Find("Perspective2Room");
		Assert.True(first.renderer.enabled);
		Assert.True(GameObject.Find("Perspective4Room").renderer.enabled);
		Assert.False(second.renderer.enabled);
		Assert.True(second.collider.isTrigger);
		Assert.False(second.light.enabled);
		Press(KeyCode.Z);
		// Press runs the frame in which Z is down; the extra frame lets the switch it started show
		// before the checks.
		Engine.Frame();
		Assert.Equal(2, Get<GameController>("GameController").currentPerspective);
		Assert.False(first.renderer.enabled);
		Assert.True(first.collider.isTrigger);
		Assert.True(second.renderer.enabled);
		Assert.False(second.collider.isTrigger);
		Assert.True(Get<LightController>("Perspective2Light").On);
		Assert.False(Get<LightController>("Perspective1Light").On);
		// Sixty frames, so the new lamp has brightened and the old one has gone dark.
		Engine.Run(1f);
		Assert.InRange(Get<Light>("Perspective2Light").intensity, 1f, 2f);
		Assert.Equal(0f, Get<Light>("Perspective1Light").intensity);
		Press(KeyCode.Z);
		// From perspective 2, two more presses give 1, so the cycle wraps after perspective 3.
		Press(KeyCode.Z);
		Assert.Equal(1, Get<GameController>("GameController").currentPerspective);
	}
	
	[Fact]
	public void FirstVisitOfAPerspectiveTellsItsMemoryOnce()
	{
		Load(1);
		GUIScript display = Get<GUIScript>("GUIDisplay");
		UIController player = Get<UIController>("Player");
		Assert.StartsWith("I should have been more attentive", display.text);
		Assert.StartsWith("Mother and Son killed", player.journal);
		Press(KeyCode.Z);
		Engine.Frame();
		Assert.StartsWith("I remember being mad at him", display.text);
		Assert.Contains("17th wedding anniversary", player.journal);
		Press(KeyCode.Z);
		Engine.Frame();
		// Printed counts over all the output, so a count of 1 means revisiting a perspective does
		// not tell its memory again.
		Assert.Equal(1, Printed("My memory of that night is very hazy"));
		Assert.StartsWith("I remember being mad at him", display.text);
		string journal = player.journal;
		Press(KeyCode.Z);
		Engine.Frame();
		Assert.Equal(1, Printed("I should have been more attentive"));
		Assert.Equal(journal, player.journal);
	}
	
	[Fact]
	public void CluesGlowRunTheirEventAndAdvanceTheChapter()
	{
		Load(1);
		EventController chapter = Get<EventController>("Chapter1");
		Assert.True(Get<Light>("Clue101").enabled);
		Assert.False(Get<Light>("Clue102").enabled);
		Assert.True(Get<Light>("Clue104").enabled);
		Enter("Clue101");
		Assert.Equal(2, chapter.currentEvent);
		Assert.StartsWith("There’s nothing useful on this", Get<GUIScript>("GUIDisplay").text);
		Assert.EndsWith("he was avoiding talking to his wife.", Get<UIController>("Player").journal);
		Assert.Equal(1, Printed("(sound) Clue101 plays"));
		Assert.False(Get<Light>("Clue101").enabled);
		Assert.True(Get<Light>("Clue102").enabled);
		// Chapter 2 waits until chapter 1 is finished.
		Assert.False(Get<EventController>("Chapter2").active);
		Enter("Clue102");
		Enter("Clue103");
		// Chapter 1 only reports as finished after one more frame.
		Engine.Frame();
		Assert.True(chapter.chapterFinished);
		Assert.True(Get<EventController>("Chapter2").active);
		Assert.True(Get<Light>("Clue201").enabled);
	}
	
	[Fact]
	public void WeddingPhotoTellsEachPerspectivesMemoryOnce()
	{
		Load(1);
		Enter("WeddingPhoto");
		Enter("WeddingPhoto");
		Assert.Equal(1, Printed("I sometimes forget this is here"));
		Press(KeyCode.Z);
		Enter("WeddingPhoto");
		Assert.Equal(1, Printed("Our wedding day, it was such a wonderful day"));
	}
	
	[Fact]
	public void FinishedChaptersAskTheirQuestionsInTurnAndTheLastChoosesTheEnding()
	{
		Load(1);
		GUIScript display = Get<GUIScript>("GUIDisplay");
		Finish(1);
		Finish(2);
		Assert.Contains("button (20, 40, 400 x 20): Ask about Brian", Engine.screen);
		// The click at y 80 is below the first button, which spans y 40 to 60, so it picks a
		// button drawn further down.
		Click(30, 80);
		Assert.Equal(50, display.sanity);
		Assert.StartsWith("I confronted Jacob about hiding", display.text);
		Engine.Frame();
		Assert.Contains("button (20, 40, 400 x 20): Confront about the Lamp", Engine.screen);
		Click(30, 110);
		Assert.Equal(50, display.sanity);
		Assert.StartsWith("Laura answered about the Birthday Card", display.text);
		Engine.Wheel(-1);
		Engine.Frame();
		// Exactly these two lines means no question buttons are drawn any more.
		Assert.Equal(new[]{"scroll view at (0, 10):", display.text}, Engine.screen);
		Finish(3);
		Click(30, 80);
		// The click's frame asks for level 3, and Frame loads it at its end, which runs the Ending
		// builder.
		Assert.Equal(3, Application.loadedLevel);
	}
	
	[Fact]
	public void JournalAndPictureShowAndFreezeThePlayer()
	{
		Load(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		// A rotation other than identity, so the check below shows that J resets the camera.
		camera.rotation = new Quaternion { y = 1f };
		Press(KeyCode.J);
		Assert.Equal(Get<UIController>("Player").journal, Get<GUIText>("Journal").text);
		Assert.True(Get<Renderer>("Book").enabled);
		Assert.Equal(Quaternion.identity, camera.rotation);
		Assert.All(Controls(), Assert.False);
		Press(KeyCode.J);
		Assert.Equal("", Get<GUIText>("Journal").text);
		Assert.False(Get<Renderer>("Book").enabled);
		Assert.All(Controls(), Assert.True);
		Press(KeyCode.P);
		Assert.True(Get<Renderer>("Picture").enabled);
		Assert.All(Controls(), Assert.False);
		// While the picture is up, J does not open the book.
		Press(KeyCode.J);
		Assert.False(Get<Renderer>("Book").enabled);
		Assert.Equal("", Get<GUIText>("Journal").text);
		Press(KeyCode.P);
		Assert.False(Get<Renderer>("Picture").enabled);
		Assert.All(Controls(), Assert.True);
	}
	
	[Fact]
	public void FacingABoxFPicksItAndSwapsTheColourGroups()
	{
		// Boxes has no level number, so it is built directly. The player starts at the origin, and
		// Raycast skips the player's own CharacterController because the ray starts inside that
		// cube.
		Engine.Build(Scenes.Boxes);
		TestMoveInter picker = Get<TestMoveInter>("Player");
		// Box2 is at (0, 0, 3), straight ahead; Box1 is at (-2, 0, 3).
		Face("Box2");
		Press(KeyCode.F);
		Assert.False(Get<Renderer>("YellowGroup").enabled);
		Face("Box1");
		Press(KeyCode.F);
		Assert.True(picker.IHitBlue);
		Assert.Equal("I Hit the Red Box.\nI hit the Blue Box.\n", picker.journal);
		Assert.False(Get<Renderer>("RedGroup").enabled);
		Assert.False(Get<Collider>("RedGroup").enabled);
		Assert.True(Get<Renderer>("YellowGroup").enabled);
		Assert.True(Get<Collider>("YellowGroup").enabled);
		Press(KeyCode.J);
		Assert.Equal(picker.journal, Get<GUIText>("Journal").text);
		Assert.All(Controls(), Assert.False);
	}
	
	// Enters the three clues that advance the chapter, then lets a frame pass.
	static void Finish(int chapter)
	{
		// Layers 1 to 3 are Clue101 to Clue103 for chapter 1; the frame after them lets the
		// chapter finish.
		for(int layer = 1; layer <= 3; layer++)
			Enter("Clue" + (chapter * 100 + layer));
		Engine.Frame();
	}
}
