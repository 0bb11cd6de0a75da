using UnityEngine;

/// <summary>
/// Mode screen. Select is static, so the chosen mode survives scene loads and CarSelect can read it.
/// </summary>
public class ModeSelection : MonoBehaviour {

	public static int Select = 0;
}
