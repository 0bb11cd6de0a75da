using UnityEngine;

/// <summary>
/// Level screen. Select is static, so the chosen level survives scene loads and CarSelect can read it.
/// </summary>
public class levelSelection : MonoBehaviour {

	public static int Select = 0;
}
