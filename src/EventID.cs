/*
 * Event keys sent through EventSystem; only the timer-skill release is declared.
 */
namespace SydaTia.Game
{
	public enum EventID
	{
		OnTimerSkillReleased
	}
}
