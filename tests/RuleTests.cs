/*
 * xUnit tests that build a scene through the Game base class, drive it with input helpers such as
 * Enter, Face, Press or a single engine frame, then check component fields, printed output or
 * whether objects still exist.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : Game
{
	[Fact]
	public void JournalEntryIsAddedOnceHoweverOftenItsMemoryRuns()
	{
		Load(1);
		EventSheet sheet = Get<EventSheet>("EventSheet");
		sheet.Clue203();
		// The memory runs twice, yet the journal must hold exactly one match of the phrase.
		sheet.Clue203();
		Assert.Single(Regex.Matches(Get<UIController>("Player").journal, "running away"));
	}
	
	[Fact]
	public void LayerZeroClueFiresOnceAndThenStaysDark()
	{
		Load(1);
		Enter("Clue104");
		// Entering twice must still print the sound once, switch the clue's light off and leave
		// chapter one at event 1.
		Enter("Clue104");
		Assert.Equal(1, Printed("(sound) Clue104 plays"));
		Assert.False(Get<Light>("Clue104").enabled);
		Assert.Equal(1, Get<EventController>("Chapter1").currentEvent);
	}
	
	[Fact]
	public void ClueSetToAdvanceAtLayerZeroOrToRunANamelessEventIsRemovedAtStart()
	{
		Engine.Load(1);
		Get<ClueActivator>("Clue104").eventAdd = true;
		Get<ClueActivator>("Clue105").eventToCall = "";
		ClueActivator silent = Get<ClueActivator>("Clue106");
		silent.eventToCall = "";
		silent.hasEventToRun = false;
		// The fields are changed before the first frame runs, so that frame already sees them;
		// Clue106 also has an empty event name but keeps hasEventToRun false, and it stays.
		Engine.Frame();
		Assert.Null(GameObject.Find("Clue104"));
		Assert.Null(GameObject.Find("Clue105"));
		Assert.NotNull(GameObject.Find("Clue106"));
	}
	
	[Fact]
	public void ChapterRequiringAnUnfinishedOneStaysInactive()
	{
		Load(1);
		// Chapter3 is given chapters 1 and 2 before any clue is entered.
		Get<EventController>("Chapter3").Chapters = new[]{1, 2};
		Enter("Clue101");
		Enter("Clue201");
		Enter("Clue204");
		Assert.False(Get<EventController>("Chapter2").active);
		Assert.Equal(1, Get<EventController>("Chapter2").currentEvent);
		Assert.Equal(0, Printed("(sound) Clue20"));
		Assert.False(Get<Light>("Clue201").enabled);
		Enter("Clue102");
		Enter("Clue103");
		Assert.False(Get<EventController>("Chapter3").active);
	}
	
	[Fact]
	public void BoxOutOfReachIsNotPicked()
	{
		Engine.Build(Scenes.Boxes);
		TestMoveInter picker = Get<TestMoveInter>("Player");
		// The reach is set to 2 before facing Box1, so the F press must hit nothing, leave the
		// journal null and keep RedGroup visible.
		picker.rayDistance = 2f;
		Face("Box1");
		Press(KeyCode.F);
		Assert.False(picker.IHitBlue);
		Assert.Null(picker.journal);
		Assert.True(Get<Renderer>("RedGroup").enabled);
	}
}
