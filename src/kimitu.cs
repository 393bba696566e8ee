/*
 * When a Player-tagged body collides with it, shows the two buttons and obj, gives the first
 * button UI focus, and then destroys itself.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
[Serializable]
public class kimitu : MonoBehaviour
{
	public GameObject uiButton;
	public GameObject uiButton2;
	public GameObject obj;
	public EventSystem uiEvent;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			uiButton.SetActive(true);
			uiButton2.SetActive(true);
			obj.SetActive(true);
			// Selecting the button means keyboard or gamepad navigation starts on it.
			uiEvent.SetSelectedGameObject(uiButton);
			Dead();
		}
	}

	public virtual void Dead()
	{
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
