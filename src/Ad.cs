/*
 * Sets up an AdMob interstitial when the object starts, requests one ad right away and tracks
 * through events whether an ad is ready. Handlers added in Start are removed in OnDestroy, so the
 * shared controller instance stops calling back into a destroyed object. ShowInterstitialAd waits
 * 1.5 seconds in a coroutine before asking the controller to show the ad.
 */
using UnityEngine;
using System.Collections;

public class Ad : MonoBehaviour
{
    private const string MY_BANNERS_AD_UNIT_ID = "";
    private const string MY_INTERSTISIALS_AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";

    private bool IsInterstisialsAdReady = false;


    // Use this for initialization
    void Start()
    {
        AndroidAdMobController.instance.Init("");
        AndroidAdMobController.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);

        // listening for AndroidAdMobController actions
        AndroidAdMobController.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
        AndroidAdMobController.instance.OnInterstitialOpened += OnInterstisialsOpen;
        
        // lisening for incoming google play in apps
        AndroidAdMobController.instance.OnAdInAppRequest += OnInAppRequest;
        // The load is requested only after the handlers are attached, so a loaded event raised
        // afterwards reaches OnInterstisialsLoaded.
        AndroidAdMobController.instance.LoadInterstitialAd();

    }

    void OnDestroy()
    {
        AndroidAdMobController.instance.OnInterstitialLoaded -= OnInterstisialsLoaded;
        AndroidAdMobController.instance.OnInterstitialOpened -= OnInterstisialsOpen;
        AndroidAdMobController.instance.OnAdInAppRequest -= OnInAppRequest;
    }

    void StartInterstitialAd()
    {
        AndroidAdMobController.instance.StartInterstitialAd();
    }

	public void ShowInterstitialAd()
	{
		// Returns at once; the ad is shown later by the coroutine, not inside this call.
		StartCoroutine (WaitForAds());
	}

 
    private void OnInterstisialsLoaded()
    {
        IsInterstisialsAdReady = true;
    }

    private void OnInterstisialsOpen()
    {
        IsInterstisialsAdReady = false;
    }


    /// <summary>
    /// Shows a popup naming the product, then reports the request to the controller as resolved
    /// successfully.
    /// </summary>
    void OnInAppRequest(string productId) {
        AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
        AndroidAdMobController.instance.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
    }

	private IEnumerator WaitForAds()
	{
		yield return new WaitForSeconds(1.5f);
		AndroidAdMobController.instance.ShowInterstitialAd();
	}
}
