/*
 * An empty class; the tests expect GetUpdater to return null for its full name.
 */
namespace SydaTia.Game
{
	public class UpgradeButton
	{
	}
}
