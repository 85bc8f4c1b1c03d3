// Stand-in for the AppLovin ad service, which can't be had here: not AppLovin. It shows no ad; each
// call writes a line and is counted.

public class AppLovin {
	
	public static int interstitials;
	public static int hides;
	
	public static void  ShowInterstitial (){
		interstitials++;
		System.Console.WriteLine("AppLovin: interstitial asked for (stand-in, no ad shown)");
	}
	
	public static void  HideAd (){
		hides++;
		System.Console.WriteLine("AppLovin: banner ad hidden (stand-in)");
	}
}
