/// <summary>
/// The screens that GameEventManager.SendSwitchUI switches between.
/// </summary>
public enum UINames
{
	Game,
	Profile,
	Weapons,
	Shop,
	Settings,
	Bestiary,
	Achievements,
	Exit
}
