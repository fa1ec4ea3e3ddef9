namespace Herbalist
{
	/// <summary>
	/// On/Off value of the plug-in's switch settings.
	/// </summary>
	public enum Toggle
	{
		On = 1,
		Off = 0
	}
}
