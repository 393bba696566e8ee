/*
 * Adds each frame's time to jumpTime; once it exceeds jumpRate, move is set and nothing here
 * clears it. From then on the object slides 0.1 world units along x every frame.
 */
using UnityEngine;

[System.Serializable]
public class BossMove : MonoBehaviour
{
    public bool move;

    public float jumpTime;
    public float jumpRate;

    public virtual void Update()
    {
        jumpTime += Time.deltaTime;
        if (jumpTime > jumpRate)
            move = true;

        if (move)
        {
            Vector3 temp = transform.position;

            temp.x += 0.1f;
            transform.position = temp;
        }
    }
    public virtual void Main()
    {
    }
}
