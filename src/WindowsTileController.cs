using UnityEngine;

/// <summary>
/// Windows tile controller.
/// </summary>
public class WindowsTileController : MonoBehaviour {

}
