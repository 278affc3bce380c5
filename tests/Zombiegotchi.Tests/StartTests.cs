/*
 * Checks start-up and animation playback by driving the game through the Play and Player helpers.
 * The first test boots to the title screen with no specimen, then saves one, boots again from the
 * returned prefs, and follows the zombie's idle clip through a Listener. The second test builds an
 * animator by hand, plays one clip, and then checks a spinner's rotation.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void BootsFromIntroToTheTitleWithTheZombieIdling()
	{
		string prefs = Play.Boot();
		string screen = Host.Screen();
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Contains("OnMenuNewGame", screen);
		Assert.DoesNotContain("OnMenuResume", screen);
		Assert.Equal(ZGGame.Mode_Menu, Play.Get<int>("m_iMode"));
		Assert.False(Play.Game.m_Zombie.gameObject.active);

		// With a specimen in the saved game, it idles on the title screen and Resume is offered
		Play.Info.m_iZombie = 3;
		Play.Info.SavePlayerInfo();
		Play.Boot(prefs);
		Assert.Contains("OnMenuResume", Host.Screen());
		DTFlashAnimator zombie = Play.Game.m_Zombie;
		Assert.True(zombie.gameObject.active);
		Listener listener = new GameObject("listener").AddComponent(typeof(Listener)) as Listener;
		zombie.AddEventListener(DTFlashAnimator.Event_AnimEvent, listener);
		Assert.Contains("idle", zombie.GetCurrentAnim());
		// Six units of play let the idle clip finish at least once; the event is recorded, and the
		// zombie is still in an idle clip afterward.
		Player.RunFor(6);
		Assert.Contains("IdleAnimEnded", listener.events);
		Assert.Contains("idle", zombie.GetCurrentAnim());
		Assert.Null(Player.lastException);
	}

	[Fact]
	public void AClipThatDoesNotLoopEndsOnceAndASpinnerTurnsSteadily()
	{
		Play.Boot();
		// An animator whose parts hold one that is not an animated part
		GameObject go = new GameObject("animator");
		Transform parts = new GameObject("Parts").transform;
		parts.parent = go.transform;
		new GameObject("head").AddComponent(typeof(DTFlashAnimationPart)).transform.parent = parts;
		// label has no DTFlashAnimationPart, so the null lastException check shows the animator
		// copes with a child that is not an animated part.
		new GameObject("label").transform.parent = parts;
		DTFlashAnimator animator = go.AddComponent(typeof(DTFlashAnimator)) as DTFlashAnimator;
		animator.m_bLoopAnim = false;
		animator.m_szDefaultAnim = "nod";
		animator.AddAnimation("nod", new UnityScript.Lang.Array(new object[] { 10, "0,head,0,0,0,1,1,100|10,head,50,0,90,1,1,100" }));
		Listener listener = go.AddComponent(typeof(Listener)) as Listener;
		animator.AddEventListener(DTFlashAnimator.Event_AnimEnded, listener);
		Player.RunFor(2);
		Assert.Null(Player.lastException);
		// Two units of play give exactly one end event, so with m_bLoopAnim false the clip does
		// not restart.
		Assert.Equal(new[] { DTFlashAnimator.Event_AnimEnded }, listener.events);

		// 90 degrees a second about z: a quarter turn, then three
		ZGSpinner spinner = new GameObject("spinner").AddComponent(typeof(ZGSpinner)) as ZGSpinner;
		spinner.m_fSpeed = 90;
		Player.RunFor(1);
		// After one second the spinner has turned 90 degrees about z, giving z = sin 45° and w =
		// cos 45°, both 0.7071.
		Assert.Equal(0.7071f, spinner.transform.localRotation.z, 3);
		Assert.Equal(0.7071f, spinner.transform.localRotation.w, 3);
		Player.RunFor(2);
		Assert.Equal(0.7071f, spinner.transform.localRotation.z, 3);
		// Three seconds in all make 270 degrees, a half-angle of 135°, so z = 0.7071 and w =
		// -0.7071.
		Assert.Equal(-0.7071f, spinner.transform.localRotation.w, 3);
	}
}
