/*
 * Drives the stub frame by frame and checks three behaviours: an object is deactivated once its
 * recycle delay has passed, GetUpdater returns one shared ButtonUpdater for that class's full name
 * and null for other names, and the timer-skill event sets _R, which returns to zero later.
 */
using Qarth;
using SydaTia.Game;
using UnityEngine;
using Xunit;
using static UnityEngine.GameObject;
using static Xunit.Assert;

public class GameTests
{
	[Fact]
	public void ObjectIsRecycledOnceItsDelayHasPassed()
	{
		AutoRecycleGameObject recycled = new GameObject().AddComponent<AutoRecycleGameObject>();
		Frame(0.5f);
		recycled.delayTime = 1;
		Frame(0.5f);
		True(recycled.gameObject.activeSelf);
		Frame(1);
		False(recycled.gameObject.activeSelf);
	}

	[Fact]
	public void UpdaterIsMadeByClassName()
	{
		Same(IsType<ButtonUpdater>(ButtonUpdater.GetUpdater("SydaTia.Game.ButtonUpdater")), ButtonUpdater.GetUpdater("SydaTia.Game.ButtonUpdater"));
		Null(ButtonUpdater.GetUpdater("NoSuchUpdater"));
		Null(ButtonUpdater.GetUpdater("SydaTia.Game.UpgradeButton"));
	}

	[Fact]
	public void ScreenDistortsWhenTimerSkillIsReleased()
	{
		Material mat = new GameObject().AddComponent<Distortion>().mat;
		// The loop runs twice, with time 1 and then 0.5, so _R is expected to read 1.5 and then
		// 0.75.
		for (float time = 1; time > 0; time -= 0.5f)
		{
			TSingleton<EventSystem>.S.Send(EventID.OnTimerSkillReleased);
			Frame(time);
			Equal(time * 1.5f, mat.GetFloat("_R"));
		}
		Frame(2);
		Equal(0, mat.GetFloat("_R"));
	}
}
