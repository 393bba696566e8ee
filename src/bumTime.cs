/*
 * Removes its own object half a second after Start, through a delayed DelayMethod call.
 */
using UnityEngine;

[System.Serializable]
public class bumTime : MonoBehaviour
{
    void Start()
    {
        Invoke("DelayMethod", 0.5f);
    }
    public virtual void DelayMethod()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
