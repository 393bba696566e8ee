/*
 * When a Player-tagged body touches it, sets the static getItem flag, shows the two buttons and
 * obj, selects the first button, and stops the player's Player and countdown components.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
[Serializable]
public class goal : MonoBehaviour
{
	public string sceneName;
	public bool isGrounded;
	[NonSerialized] public static bool getItem;
	public GameObject uiButton;
	public GameObject uiButton2;
	public GameObject obj;
	public GameObject count;
	public EventSystem uiEvent;
	public dasyutuCount escape;
	public virtual void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.tag != "Player")
			return;
		isGrounded = true;
		getItem = true;
		uiButton.SetActive(true);
		uiButton2.SetActive(true);
		obj.SetActive(true);
		uiEvent.SetSelectedGameObject(uiButton);
		other.gameObject.GetComponent<Player>().enabled = false;
		// The countdown component may be absent, so it is only disabled when the player has one;
		// the reference is kept in escape.
		escape = other.gameObject.GetComponent<dasyutuCount>();
		if (escape != null)
			escape.enabled = false;
	}

	public virtual void OnCollisionExit2D(Collision2D other)
	{
		if (other.gameObject.tag == "Player")
			isGrounded = false;
	}

	public virtual void Main()
	{
	}
}
