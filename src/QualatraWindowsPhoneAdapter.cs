/*
 * Holds banner ad settings and relays show, hide, resize, alignment and id requests to whatever
 * code subscribes to its delegates, always passing itself so subscribers read the current ids,
 * size and alignement string from its fields. Start picks the ids and size for the running
 * platform and fills empty ids with placeholders. createBanner, ShowAd and RefreshAd raise the
 * display requests. Update turns error text written into ErrorReceived into the error flag, and
 * CheckAd reports the resulting state.
 */
using UnityEngine;

// This is the generic Windows Ins Adapter.
// It manages AdID and WindowsID

public class QualatraWindowsPhoneAdapter : MonoBehaviour
{
	public delegate void DisplayAds(System.Object arg);
	public delegate void HideAds(System.Object arg);
	public delegate void ResizeAds(System.Object arg);
	public delegate void ChangeAlignement(System.Object arg);
	public delegate void SetId(System.Object arg);
	public delegate void ErrorMessage(System.Object arg);
	
	/// <summary>
	/// Each is null until other code assigns a handler, and every call site checks for null first.
	/// </summary>
	public DisplayAds displayAdsEvent;
	public HideAds hideAdsEvent;
	public ResizeAds resizeAdsEvent;
	public ChangeAlignement changeAlignementEvent;
	public SetId setIdEvent;
	/// <summary>
	/// Set from outside; Update consumes any non-null value, clears it and raises the error flag.
	/// </summary>
	public string ErrorReceived;

	/// <summary>
	/// Set by createBanner and never cleared, so RemoveAd hides the banner only after one was
	/// created.
	/// </summary>
	private bool _bannerCreated = false;

	
	[Space(20)]
	public bool DebugOn = false;
	public bool test = false;
	public string wpApplicationIdWSA = string.Empty;
	public string wpAdUnitIdWSA = string.Empty;

	// DO NOT USE THE STANDARD IDS. SETTINGS BELOW
	[Space(10)]
	public string  wpApplicationIdPhone = string.Empty;
	public string  wpAdUnitIdPhone = string.Empty;


	//Used internally
	[HideInInspector]
	public string wpAdUnitId = string.Empty;	
	[HideInInspector]
	public string wpApplicationId = string.Empty;

	//Properties for the Ad Banner
	[Space(20)]
	public int widthWSA = 728;
	public int heightWSA = 90;
	public int widthPhone = 480;
	public int heightPhone = 80;
	[HideInInspector]
	public int width = 480;
	[HideInInspector]
	public int height = 80;
	private bool error = false;
	private bool adOK = false;
	
	public enum placementEnum  {
		bot,
		top,
		right,
		left
	};
	
	[SerializeField]
	public placementEnum adAlignement = placementEnum.top;
	[HideInInspector]
	public string alignement = "top";
	
	// Start()
	//   Sets the Alignmenet, checks for the ids. 
	//   Once everything is set we display the Ad
	void Start()
	{
		if(DebugOn){
			Debug.Log("KCWPHA - start with windows banner - 0");
		}
		if(adAlignement == placementEnum.left)
			alignement = "left";
		if(adAlignement == placementEnum.bot)
			alignement = "bot";
		if(adAlignement == placementEnum.top)
			alignement = "top";
		if(adAlignement == placementEnum.right)
			alignement = "right";

		if(DebugOn){
			Debug.Log("KCWPHA - alignment: "+alignement);
		}
		// Display is raised before hide, and both run before the ids are chosen, so subscribers
		// see the alignement but not yet the final ids.
		if(displayAdsEvent!=null)
			displayAdsEvent(this);

		if(hideAdsEvent!=null)
			hideAdsEvent(this);

		if(DebugOn){
			Debug.Log("KCWPHA - start with windows banner - 1");
		}
		
		
		// Setting the ID Variables:
		
		if(wpAdUnitIdPhone == string.Empty)
		{
			Debug.LogWarning("NO Ad-Unit-ID FOR Windows Ads on Windows Phone FOUND!!!! - Setting id to standard id.");
			wpAdUnitIdPhone="YOUR_PHONE_AD_UNIT_ID";
		}
		
		if(wpApplicationIdPhone == string.Empty)
		{
			Debug.LogWarning("NO Application-ID FOR Windows Ads on Windows Phone FOUND!!!! - Setting id to standard id.");
			wpApplicationIdPhone="YOUR_PHONE_APPLICATION_ID";
		}
		
		if(wpAdUnitIdWSA == string.Empty)
		{
			Debug.LogWarning("NO Ad-Unit-ID FOR Windows Ads on Windows WSA FOUND!!!! - Setting id to standard id.");
			wpAdUnitIdWSA="YOUR_WSA_AD_UNIT_ID";
		}
		
		if(wpApplicationIdWSA == string.Empty)
		{
			Debug.LogWarning("NO Application-ID FOR Windows Ads on Windows WSA FOUND!!!! - Setting id to standard id.");
			wpApplicationIdWSA="YOUR_WSA_APPLICATION_ID";
		}
		
		// Any Windows Store player build takes the WSA ids and size; every other platform, the
		// editor included, takes the phone values.
		if (Application.platform == RuntimePlatform.WSAPlayerARM || Application.platform == RuntimePlatform.WSAPlayerX64 || Application.platform == RuntimePlatform.WSAPlayerX86)
		{
			wpApplicationId = wpApplicationIdWSA;
			wpAdUnitId = wpAdUnitIdWSA;
			width = widthWSA;
			height = heightWSA;
		}
		else
		{
			wpApplicationId = wpApplicationIdPhone;
			wpAdUnitId = wpAdUnitIdPhone;
			width = widthPhone;
			height = heightPhone;
		}	
		

		// Test mode replaces whichever ids were chosen, after the platform choice.
		if(test){

			if(DebugOn){
				Debug.Log("KCWPHA - Test mode ON - Keys replaced");
			}
			
			// Test values
			wpApplicationId = "d25517cb-12d4-4699-8bdc-52040c712cab";
			wpAdUnitId = "10043000";
		}

		if(DebugOn){
			Debug.Log("KCWPHA - start with windows banner - End Start()");
		}
	}

	// createBanner()
	//   Called to initialize or reinitialize the banner ad.
	public void createBanner()
	{
		if(DebugOn){
			Debug.Log("KCWPHA - creating banner");
		}
		
		_bannerCreated = true;
		
		if(adAlignement == placementEnum.left)
			alignement = "left";
		if(adAlignement == placementEnum.bot)
			alignement = "bot";
		if(adAlignement == placementEnum.top)
			alignement = "top";
		if(adAlignement == placementEnum.right)
			alignement = "right";
		
		if(changeAlignementEvent!=null)
			changeAlignementEvent(this);
		
		if(displayAdsEvent!=null)
			displayAdsEvent(this);	
		
		// ShowAd and RefreshAd both end here, so after either one CheckAd reports adOK unless the
		// error flag is set.
		adOK = true;
	}

	// RemoveAd()
	//   Called to remove the ad.
	public void RemoveAd()
	{
		if(DebugOn){
			Debug.Log("KCWPHA - removing banner");
		}
		error = false;
		// Without a created banner nothing is hidden, but the error flag is still cleared.
		if (_bannerCreated)
			if(hideAdsEvent!=null)
				hideAdsEvent(this);			
	}
	
	// showAd()
	//  Called to display the ad.
	public void ShowAd()
	{
		adOK = false;
		error = false;
		createBanner();
	}	
	
	// RefreshAd()
	//   Called to refresh the ad.
	public void RefreshAd()
	{
		error = false;
		if (_bannerCreated == true)
		{
			adOK=true;
		}
		else
		{
			adOK=false;
		}	
		createBanner();
	}

	// CheckAd()
	//   Called to check the ad.
	public string CheckAd()
	{
		// In the editor it reports adNotOK whatever the flags hold; elsewhere error wins over
		// adOK.
		if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
			return "adNotOK";
		if(error)
			return "error";
		if(adOK)
			return "adOK";
		else
			return "adNotOK";
	}
	
	void Update(){
		if(ErrorReceived != null){
			if(DebugOn){
				Debug.Log("KCWPHA - ErrorReceived with Windows Ads: "+ErrorReceived.ToString());
			}
			ErrorReceived = null;
			error = true;
		}
	}
	
	void OnGUI () {

		if(test){
			
			int real = 0;
			// Only touches still down count, so two fingers raise display and three raise hide.
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
				{
					real++;
				}
			}
			
			if (real == 2)
			{
				Debug.Log("Fingercount1"+real);
				if(displayAdsEvent != null)
				{
					Debug.Log("Fingercount2"+real);
					displayAdsEvent(this);	
				}
				
			}
			else if (real == 3)
			{
				if(hideAdsEvent != null)
					hideAdsEvent(this);	
			}
			
			// GetKey is true while the key is held and OnGUI can run several times a frame, so
			// holding a key repeats its request.
			if(Input.GetKey(KeyCode.A))
			{
				Debug.Log("display ad"+real);
				if(displayAdsEvent != null)
					displayAdsEvent(this);
			}
			
			if(Input.GetKey(KeyCode.Q))
			{
				Debug.Log("hide ad"+real+hideAdsEvent);
				if(hideAdsEvent != null)
					hideAdsEvent(this);
			}
			if(Input.GetKey(KeyCode.C))
			{
				Debug.Log("create ad"+real);
				if(setIdEvent != null)
					setIdEvent(this);
			}
			
			if(Input.GetKey(KeyCode.UpArrow))
			{
				alignement = "top";
				if(changeAlignementEvent != null)	
					changeAlignementEvent(this);	
			}
			if(Input.GetKey(KeyCode.DownArrow))
			{
				alignement = "bot";
				if(changeAlignementEvent != null)	
					changeAlignementEvent(this);	
			}
			if(Input.GetKey(KeyCode.RightArrow))
			{
				alignement = "right";
				if(changeAlignementEvent != null)	
					changeAlignementEvent(this);	
			}
			if(Input.GetKey(KeyCode.LeftArrow))
			{
				alignement = "left";
				if(changeAlignementEvent != null)	
					changeAlignementEvent(this);	
			}
			if(Input.GetKey(KeyCode.W))
			{
				// No bound is applied: each call grows or shrinks width and height by 10.
				height+=10;
				width+=10;
				if(resizeAdsEvent != null)	
					resizeAdsEvent(this);	
			}
			if(Input.GetKey(KeyCode.S))
			{
				height-=10;
				width-=10;
				if(resizeAdsEvent != null)	
					resizeAdsEvent(this);
			}
		}
	}
}
