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
		string first = zombie.GetCurrentAnim();
		Assert.Contains("idle", first);
		Player.RunFor(6);
		Assert.Contains("IdleAnimEnded", listener.events);
		Assert.Contains("idle", zombie.GetCurrentAnim());
		Assert.Null(Player.lastException);
	}
}
