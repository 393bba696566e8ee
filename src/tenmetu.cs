using UnityEngine;

public class tenmetu : MonoBehaviour {
	public GameObject obj;
	/// <summary>
	/// Static, so every instance counts up and resets this one shared value.
	/// </summary>
	public static float tenmetuTime = 5;
	void Update () {
		tenmetuTime += Time.deltaTime;
		if (tenmetuTime>3) {
			obj.SetActive (true);
		}
		if (tenmetuTime>4) {
			obj.SetActive (false);
			tenmetuTime = 0;
		}
	}
}
