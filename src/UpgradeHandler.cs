/*
 * An empty public class that declares no fields or methods.
 */
namespace SydaTia.Game
{
	public class UpgradeHandler
	{
	}
}
