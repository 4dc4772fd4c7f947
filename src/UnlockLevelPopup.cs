/*
 * Removes its own game object two seconds after it starts.
 */
using System.Collections;
using UnityEngine;
public class UnlockLevelPopup:MonoBehaviour {
  private IEnumerator Start() {
    yield return new WaitForSeconds(2.0f);
    Destroy(gameObject);
  }
  private void Update() {
  }
}
