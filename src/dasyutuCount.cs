/*
 * Counts the shared static dasyutuTime down from 50 in seconds. Once it reaches zero, it disables
 * itself and the Player component and sets the animator's desu flag.
 */
using System;
using UnityEngine;
[Serializable]
public class dasyutuCount : MonoBehaviour
{
	public Animator animator;
	[NonSerialized] public static float dasyutuTime = 50;
	public virtual void Start()
	{
		animator = GetComponent<Animator>();
		dasyutuTime = 50;
	}

	public virtual void Update()
	{
		dasyutuTime -= Time.deltaTime;
		if (dasyutuTime <= 0)
		{
			GetComponent<dasyutuCount>().enabled = false;
			GetComponent<Player>().enabled = false;
			animator.SetBool("desu", true);
		}
	}

	public virtual void Main()
	{
	}
}
