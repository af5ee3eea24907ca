using UnityEngine;
using GoogleMobileAds.Api;
using System;


/// <summary>
/// Requests a top banner and an interstitial as soon as the scene starts; other scripts call
/// ShowBanner and ShowInterstitial on this component, so it must be in the scene before those
/// calls.
/// </summary>
public class admobScript : MonoBehaviour
{
	private BannerView bannerView;//variable para mostrar el banner
	private InterstitialAd interstitial;//variable para mostrar el interstitial

    void Start()
    {	//llamando a los metodos
        // The banner must be created here before ShowBanner runs, because ShowBanner and
        // HideBanner use bannerView directly and fail if it is null.
        this.RequestBanner();
        this.RequestInterstitial();
		this.ShowBanner();
    }

    private void RequestBanner()
    {
		// Suplique el código de bloque de anuncios de su aplicación.
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";

		// Crear plantilla de banner en la parte superior de la pantalla.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

		// Llamar a los controladores de eventos de plantilla de banner con los métodos apropiados.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;


		// Cargar la plantilla de banner
		this.bannerView.LoadAd(this.createAdRequest());
    }
    /// <summary>
    /// An interstitial is requested only once, here; after it has been shown nothing in this class
    /// loads another one.
    /// </summary>
    private void RequestInterstitial()
    {
		// Suplique el código de bloque de anuncios de su aplicación.
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

		// Inicializar un InterstitialAd. 
        this.interstitial = new InterstitialAd(adUnitId);
		// Llamar a los controladores de eventos InterstitialAd con los métodos apropiados.
		this.interstitial.AdLoaded += HandleInterstitialLoaded;
		this.interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		this.interstitial.AdOpened += HandleInterstitialOpened;
		this.interstitial.AdClosing += HandleInterstitialClosing;
		this.interstitial.AdClosed += HandleInterstitialClosed;
		this.interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
        
		// Cargar intersticial
        this.interstitial.LoadAd(this.createAdRequest());
    }

//metodo para solicitar los anuncios
	private AdRequest createAdRequest()
	{     
		// Every request is an empty default request, with no targeting or test device set.
		return new AdRequest.Builder().Build();

	}
	public void ShowInterstitial()
	{
		// If the ad has not finished loading, or failed to load, the call only logs a message and
		// the player continues with no ad.
		if (this.interstitial.IsLoaded())
		{   //si hay intesticial mostrar
			this.interstitial.Show();
		}
		else
		{ 
			print("Interstitial is not ready yet.");
		}
	}
	 
		public void ShowBanner()
	{
		this.bannerView.Show();//mostrar banner
	}
	public void HideBanner()
		{
		this.bannerView.Hide();
		}
	#region Banner callback handlers

	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");

	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);

	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
		
	/// <summary>
	/// This handler and HandleInterstitialClosing are private, unlike the others; they are still
	/// reached through the event subscription.
	/// </summary>
	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");

	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	#endregion
	#region Interstitial callback handlers

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");

	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);

	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");

	}

	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");

	}

	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");

	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");

	}
	#endregion
}
