// Stand-in for Stan's Assets' UM_GameServiceManager (sign-in and achievements of the phone's game
// service): nobody is ever signed in, so `player` is null and UnlockAchievement does nothing;
// ShowAchievementsUI prints a line in place of the service's screen.
using System;

public class UM_GameServiceManager : SA.Common.Pattern.Singleton<UM_GameServiceManager>
{
	public object player
	{
		get { return null; }
	}

	public void UnlockAchievement(string id)
	{
	}

	public void ShowAchievementsUI()
	{
		Console.WriteLine("achievements UI");
	}
}
