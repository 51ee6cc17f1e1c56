// Stand-ins for the ad services the game calls: the AdMob plug-in, the ad network and the LeadBolt
// wrapper. Each call prints one line naming itself and serves no ad.
using System;

public static class AdMob
{
	public static void showInterstitial() => Console.WriteLine("AdMob.showInterstitial: interstitial requested, no ad served");
	public static void StartAdMob() => Console.WriteLine("AdMob.StartAdMob: banner started, no ad served");
	public static void StopAdMob() => Console.WriteLine("AdMob.StopAdMob: banner stopped");
}

public static class AdNetwork
{
	public static void loadAdNetwork() => Console.WriteLine("AdNetwork.loadAdNetwork: ad network loaded, no ad served");
}

public static class LeadBoltWrapper
{
	public static void LoadInterstitial() => Console.WriteLine("LeadBoltWrapper.LoadInterstitial: interstitial requested, no ad served");
}
