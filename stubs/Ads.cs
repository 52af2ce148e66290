// Stand-in for the ad service: it shows no ad and prints each placement asked for. The application
// id is a placeholder.
using UnityEngine;

public static class AdUnits
{
    public const string BUNDLE_ID = "com.example.familyday";
}

public class AdvertisementManager
{
    public static AdvertisementManager instance = new AdvertisementManager();

    void Show(string placement)
    {
        Debug.Log("Ad placement " + placement);
    }

    public void Combination1() { Show("Combination1"); }
    public void Combination2() { Show("Combination2"); }
    public void Combination3() { Show("Combination3"); }
    public void Combination4() { Show("Combination4"); }
    public void Combination5() { Show("Combination5"); }
    public void StartInstuctions() { Show("StartInstuctions"); }
    public void Restart() { Show("Restart"); }
    public void MainMenu() { Show("MainMenu"); }
    public void MainStart() { Show("MainStart"); }
}

namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
