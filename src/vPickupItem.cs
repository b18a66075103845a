/*
 * When a Player-tagged object enters, hides all renderers here and below, plays the clip, then
 * destroys the object.
 */
using UnityEngine;

public class vPickupItem : MonoBehaviour
{

    AudioSource _audioSource;
    public AudioClip _audioClip;
    public GameObject _particle;

    void Start()
    {
        _audioSource = GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            foreach (Renderer r in GetComponentsInChildren<Renderer>())
            {
                r.enabled = false;
            }
            _audioSource.PlayOneShot(_audioClip);
            // Waiting the clip's length keeps this object's AudioSource alive until the sound
            // finishes.
            Destroy(gameObject, _audioClip.length);

        }
    }
}
