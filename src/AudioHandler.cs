using UnityEngine;
using System.Collections;

/// <summary>
/// The scene's sounds and effects: the other scripts reach it through ado, set on Awake.
/// </summary>
public class AudioHandler : MonoBehaviour
{
    public static AudioHandler ado;
    public AudioClip[] sounds;
    public GameObject[] effects;
    AudioSource source;

    void Awake()
    {
        ado = this;
        source = GetComponent<AudioSource>();
    }

    public void PlayerA(int index)
    {
        source.clip = sounds[index];
        source.Play();
    }

    public IEnumerator StopAudio(float time)
    {
        yield return new WaitForSeconds(time);
        source.Stop();
    }

    public void AnimateA(int index, Vector3 position)
    {
        Instantiate(effects[index], position, Quaternion.identity);
    }

    // At the effect's own position.
    public void AnimateA(int index)
    {
        AnimateA(index, effects[index].transform.position);
    }
}
