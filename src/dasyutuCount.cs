using System;
using UnityEngine;
[Serializable]
public class dasyutuCount : MonoBehaviour
{
	public Animator animator;
	/// <summary>
	/// Static, so every script reads one shared countdown; Start resets it to 50 because a static
	/// value outlives a scene reload.
	/// </summary>
	[NonSerialized] public static float dasyutuTime = 50;
	public virtual void Start()
	{
		animator = (Animator) GetComponent(typeof(Animator));
		dasyutuTime = 50;
	}

	public virtual void Update()
	{
		MonoBehaviour r = null;
		MonoBehaviour r2 = null;
		dasyutuTime -= Time.deltaTime;
		// Once time reaches zero this script and Player disable themselves, so the death animation
		// flag is set only once.
		if (!(dasyutuTime > 0))
		{
			r = ((dasyutuCount) GetComponent(typeof(dasyutuCount)));
			r.enabled = false;
			r2 = ((Player) GetComponent(typeof(Player)));
			r2.enabled = false;
			animator.SetBool("desu", true);
		}
	}

	public virtual void Main()
	{
	}
}
