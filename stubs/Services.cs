// Stand-ins for the ads, share and achievements services (gameConfigs, GameConfigs2015,
// GSConfig): each call is written out, nothing is shown or sent.
using UnityEngine;

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs();
	public static string NoAdsDone = "NoAds";
	public static int MENU_page = 1;
	public static int LEVELCOMPLETE_page = 2;
	public static int LEVELFAIL_page = 3;

	public void runActions(int page)
	{
		Debug.Log("[ads] runActions page " + page);
	}
}

public static class GameConfigs2015
{
	public static void shareNew()
	{
		Debug.Log("[share] shareNew");
	}

	public static void moreGames()
	{
		Debug.Log("[share] moreGames");
	}
}

public static class GSConfig
{
	public static void checkAchievments()
	{
		Debug.Log("[achievements] checkAchievments");
	}
}
