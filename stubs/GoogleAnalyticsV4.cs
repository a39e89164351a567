// Stand-in for the analytics plug-in (GoogleAnalyticsV4): LogScreen prints the screen's title and
// sends nothing.
public class GoogleAnalyticsV4
{
	public static GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	public void LogScreen(string title)
	{
		System.Console.WriteLine("Analytics screen: " + title);
	}
}
