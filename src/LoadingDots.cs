using UnityEngine;

///Description: the loading indicator of the splash screen; the splash hides it once the logo has faded in.

public class LoadingDots:MonoBehaviour {
	public static LoadingDots Instance;

	void Awake() {
		Instance = this;
	}

	public void HideDots(bool hide) {
		gameObject.SetActive (!hide);
	}
}
