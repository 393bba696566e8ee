/*
 * Logs this object's name and plays the assigned audioSource each time OnSelect is called.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[System.Serializable]
public class Button_SE : MonoBehaviour
{
    public AudioSource audioSource;

    public virtual void OnSelect()
    {
        Debug.Log(gameObject.name + "selected");
        audioSource.Play();
    }
    public virtual void Main()
    {
    }
}
