// Stand-in for the AdMob plug-in, an ad service: it shows no ad. It keeps what it is told, and its
// events are raised by its own calls or, for the service's side, by the host's part.
using System;

public enum GADInAppResolution
{
    RESOLUTION_SUCCESS
}

public class AndroidAdMobController
{
    public static AndroidAdMobController instance = new AndroidAdMobController();

    public Action OnInterstitialLoaded;
    public Action OnInterstitialOpened;
    public Action<string> OnAdInAppRequest;

    public bool IsInited;
    public string InterstisialsUnitID;
    public GADInAppResolution? InAppResolution;

    public void Init(string id)
    {
        IsInited = true;
    }

    public void SetInterstisialsUnitID(string id)
    {
        InterstisialsUnitID = id;
    }

    public void LoadInterstitialAd()
    {
        OnInterstitialLoaded?.Invoke();
    }

    public void ShowInterstitialAd()
    {
        OnInterstitialOpened?.Invoke();
    }

    public void StartInterstitialAd()
    {
        LoadInterstitialAd();
        ShowInterstitialAd();
    }

    public void RecordInAppResolution(GADInAppResolution resolution)
    {
        InAppResolution = resolution;
    }
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message)
    {
        Console.WriteLine(title + ": " + message);
    }
}
