// Stand-in for the ad mediator (AdMediator): it prints that an interstitial was asked for and shows
// no ad.
public static class AdMediator
{
	public static void showInterstitial()
	{
		System.Console.WriteLine("Interstitial asked for (no ad shown)");
	}
}
