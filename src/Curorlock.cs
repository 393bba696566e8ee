/*
 * Locks and hides the mouse cursor at start. After that, each Escape press switches between
 * locked-and-hidden and free-and-visible, based on whether the cursor is currently visible.
 */
using System;
using UnityEngine;
[Serializable]
public class Curorlock : MonoBehaviour
{
	public virtual void Start()
	{
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (Cursor.visible)
			{
				Cursor.lockState = CursorLockMode.Locked;
				Cursor.visible = false;
			}
			else
			{
				Cursor.lockState = CursorLockMode.None;
				Cursor.visible = true;
			}
		}
	}

	public virtual void Main()
	{
	}

	public Curorlock()
	{
	}
}
