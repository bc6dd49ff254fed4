// Stand-in for the AdMob ad plug-ins: showing the banner or the interstitial prints that it shows.
using System;

public static class AdmobVNTIS
{
    public static void _showBanner() => Console.WriteLine("[ad] banner");
}

public static class AdmobVNTIS_Interstitial
{
    public static void _showInterstitialImmediately() => Console.WriteLine("[ad] interstitial");
}

public static class AdmobMIRETRA
{
    public static void _showBanner() => Console.WriteLine("[ad] banner");
}

public static class AdmobMIRETRA_Interstitial
{
    public static void _showInterstitialImmediately() => Console.WriteLine("[ad] interstitial");
}
