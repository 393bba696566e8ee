using UnityEngine;

/// <summary>
/// Moves its object left by a fixed 0.2 units every frame.
/// </summary>
public class syotoganMove : MonoBehaviour {
	
	public float speed = 1;
	private Vector3 direction = Vector3.right;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// basic movement
		transform.Translate(-0.2f, 0, 0);
	}
}
