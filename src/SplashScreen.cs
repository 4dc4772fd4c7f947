using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

///Description: this class is responsible to show the splash screen at the begining of the app till the loading is done.

public class SplashScreen:MonoBehaviour {
	#region Public Members
	public Image	 splashbackgroud;
	public Image	 vandorLogo;
	public Image	 renbeTecLogo;
	public static SplashScreen Instance;
	#endregion

	#region Private Members

	///Game Object of the Panel that includes all the splash screen objs.
	[SerializeField]
	private GameObject splashPanel;
	public string InitSceneName = "Change Me";
	private float fadeInTime = 1.5f;
	private float fadeOutTime = 1f;
	#endregion

	#region UnityCalls
	void Awake() {
		Instance = this;
	}

	void OnDestroy (){
		Instance = null;
	}

	IEnumerator Start(){
		// The vendor logo starts fully transparent so the fade-in begins from zero alpha.
		vandorLogo.SetTransparency (0.0f);
		yield return StartCoroutine (ShowSplashScreen());
	}

	IEnumerator ShowSplashScreen()
	{
		// Timeline: 2 s wait, one frame, 0.5 s, 1.5 s fade-in, 1 s pause, 1 s fade-out, so about 6
		// s pass before the scene load.
		yield return new WaitForSeconds (2f);
		splashPanel.SetActive (true);
		yield return null;
		yield return new WaitForSeconds (0.5f);

		//fade in the Vendor logo.
		float time = 0.0f;
		while (time < fadeInTime) {
			time += Time.deltaTime; 
			// On the last frame time / fadeInTime can go past 1; Color.Lerp clamps t to 0..1, so
			// the colour stops at white.
			vandorLogo.color = Color.Lerp (new Color(1,1,1,0f),Color.white, time / fadeInTime);
			yield return null;
		}
		LoadingDots.Instance.HideDots (true);

		//pause
		yield return new WaitForSeconds (1.0f);

		//fade out both logos to reveal child splash screen.
		time = 0.0f;
		while (time < fadeOutTime) {
			time += Time.deltaTime;
			renbeTecLogo.color = Color.Lerp (Color.white, new Color (1, 1, 1, 0f), time / fadeOutTime);
			vandorLogo.color = Color.Lerp (Color.white, new Color (1, 1, 1, 0f), time / fadeOutTime);
			yield return null;
		}
		// Alpha is forced to zero here because the loop's last frame is not guaranteed to reach
		// it.
		renbeTecLogo.SetTransparency (0.0f);
		vandorLogo.SetTransparency (0.0f);
		splashbackgroud.SetTransparency (0.0f);
		// The scene is not reloaded when the app is already in the init scene.
		if (Application.loadedLevelName != InitSceneName) {
			Application.LoadLevel (InitSceneName);
		}
		AudioListener.volume = 1f;
	}

	void Update(){
	

	}
	#endregion
}
