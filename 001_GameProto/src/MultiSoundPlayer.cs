/*
 * Plays clips on the first idle AudioSource of the pooled list, either as one-shots or as loops.
 * Sources can be stopped one at a time or all together.
 */
using UnityEngine;

public class MultiSoundPlayer : MultiPlayer
{
    private int playCount = 0;

    public void PlayOnce(AudioClip clip)
    {
        // If every source is busy, the clip is not played.
        for (int i = 0; i < audioSources.Count; i++)
        {
            if (!audioSources[i].isPlaying)
            {
                audioSources[i].PlayOneShot(clip);

                break;
            }
        }
    }

    public void PlayLoop(AudioClip clip)
    {
        playCount++;

        for (int i = 0; i < audioSources.Count; i++)
        {
            if (!audioSources[i].isPlaying)
            {
                audioSources[i].loop = true;

                audioSources[i].clip = clip;

                audioSources[i].Play();

                break;
            }
        }
    }

    public void StopOne()
    {
        playCount--;

        // Example with poolCount 3: four PlayLoop calls give playCount 4. The first StopOne lowers
        // it to 3 and returns, which matches the fourth loop that found no free source. The next
        // StopOne stops a playing source.
        if (playCount >= poolCount)return;
        for (int i = 0; i < audioSources.Count; i++)
        {
            if (audioSources[i].isPlaying)
            {
                audioSources[i].Stop();

                break;
            }
        }
    }

    public void StopAll()
    {
        for (int i = 0; i < audioSources.Count; i++)
        {
            if (audioSources[i].isPlaying)
            {
                audioSources[i].Stop();
            }
        }
    }
}
