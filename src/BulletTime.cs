using UnityEngine;

[System.Serializable]
public class BulletTime : MonoBehaviour
{

    public AudioSource attackAudio;
    public AudioClip attacks;
    public float attackAudioTime;

    void Start()
    {
        // Scheduled before fetching the AudioSource, but it only fires 0.5 s later.
        Invoke("DelayMethod", 0.5f);
        attackAudio = GetComponent<AudioSource>();
        // One shot of the sound when the object appears; attackAudioTime is its volume scale.
        attackAudio.PlayOneShot(attacks, attackAudioTime);
    }
    public virtual void Update()
    {
    }
    public virtual void DelayMethod()
    {

        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
