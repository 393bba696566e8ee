/*
 * LoadGame replaces the current scene with the one whose name is stored in sceneName.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
[Serializable]
public class LoadScene : MonoBehaviour
{
	public string sceneName;
	public virtual void LoadGame()
	{
		Application.LoadLevel(sceneName);
	}

	public virtual void  Main()
	{
	}
}
