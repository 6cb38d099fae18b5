/*
 * Plays sound effects on the inherited AudioSource as one-shots, as an endless loop, or a fixed
 * number of times. For a fixed count, Update replays the clip whenever the source reports it is
 * not playing.
 */
using UnityEngine;

public class SoundPlayer : SinglePlayer 
{
	private AudioClip clip;
 
	private int loopCount;

	private bool isLooping;

 	private int loopCounter=1;

    private void Update()
    {
        if (this.isLooping)
        {
            // Example: PlayLoop(clip, 3) plays once and sets loopCounter to 1. Update replays at 1
            // and 2, raising it to 3, and then clears isLooping, for three plays in all.
            if (this.loopCounter < this.loopCount)
            {
                if (!this.audioSource.isPlaying)
                {
                    // 在循环模式下播放音频
                    this.audioSource.PlayOneShot(this.clip);

                    this.loopCounter++;
                }
            }
            else
            {
                this.isLooping = false;
            }
        }
    }

    public void PlayOnce(AudioClip clip)
    {
        this.audioSource.PlayOneShot(clip);
    }

    public void PlayLoop(AudioClip clip, int loopCount = -1)
    {
        // Stopping first cuts off any earlier loop. A loopCount of -1 means endless looping
        // through the source's own loop flag.
        this.audioSource.Stop();

        if (loopCount == -1)
        {
            this.audioSource.loop = true;

            this.audioSource.clip = clip;

            this.audioSource.Play();
        }
        else
        {
            this.audioSource.loop = false;

            this.clip = clip;

            this.loopCount = loopCount;

            this.loopCounter = 1;

            //循环时,播放第一次
            this.audioSource.PlayOneShot(clip);
        }

        this.isLooping = true;
    }

    public override void Stop()
    {
        base.Stop();

        this.isLooping = false;
    }
}
