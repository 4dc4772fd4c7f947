/*
 * On tablets, fixes the screen to one landscape side on the first frame: right if the device
 * reports landscape right, left otherwise. On the second frame it allows landscape-only
 * auto-rotation and destroys its own object.
 */
using UnityEngine;
using Game;
public class OrientationController:MonoBehaviour {
  private bool isTablet;
  private int updateCount;
  private void Awake() {
    DontDestroyOnLoad(this);
    isTablet=UnityBehavior.IsTablet();
  }
  private void Update() {
    if(isTablet) {
      updateCount++;
      if(updateCount==1) {
        Screen.orientation=Input.deviceOrientation==DeviceOrientation.LandscapeRight?ScreenOrientation.LandscapeRight:ScreenOrientation.LandscapeLeft;
      }
      else if(updateCount==2) {
        Screen.autorotateToPortrait=false;
        Screen.autorotateToPortraitUpsideDown=false;
        Screen.autorotateToLandscapeLeft=true;
        Screen.autorotateToLandscapeRight=true;
        Screen.orientation=ScreenOrientation.AutoRotation;
        Destroy(gameObject);
      }
    }
  }
}
