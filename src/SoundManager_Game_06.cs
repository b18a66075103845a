/*
 * Plays one-shot clips on two audio sources: TechSpeechContainer for the good-job and task speech,
 * AudioContainer for the other effects. Each method swaps in its clip and calls Play, so a new
 * sound cuts off whatever that source was playing. Other scripts reach it through the static
 * MyVars.
 */
using UnityEngine;

public class SoundManager_Game_06 : MonoBehaviour
{
	public static SoundManager_Game_06 MyVars;

	public AudioSource AudioContainer;

	public AudioSource TechSpeechContainer;

	public AudioClip GoodJob_Sound;

	public AudioClip Correct_Sound;

	public AudioClip Wrong_Sound;

	public AudioClip Start_Sound;

	public AudioClip Restart_Sound;

	public AudioClip GeneralCick_Sound;

	public AudioClip MuteUnmute_Sound;

	public AudioClip Game5Task_Sound;

	public AudioClip Task_Sound;

	public AudioClip InfoTask_Sound;

	public AudioClip Collect_Sound;

	public void PlayGoodJobSound()
	{
		this.TechSpeechContainer.clip = this.GoodJob_Sound;
		this.TechSpeechContainer.Play();
	}

	public void PlayCollectSound()
	{
		this.AudioContainer.clip = this.Collect_Sound;
		this.AudioContainer.Play();
	}

	public void PlayTheCorrectSound()
	{
		this.AudioContainer.clip = this.Correct_Sound;
		this.AudioContainer.Play();
	}

	public void PlayTheWrongSound()
	{
		this.AudioContainer.clip = this.Wrong_Sound;
		this.AudioContainer.Play();
	}

	public void PlayStartSound()
	{
		this.AudioContainer.clip = this.Start_Sound;
		this.AudioContainer.Play();
	}

	public void ClickSound()
	{
		this.AudioContainer.clip = this.GeneralCick_Sound;
		this.AudioContainer.Play();
	}

	public void PlayRestartSound()
	{
		this.AudioContainer.clip = this.Restart_Sound;
		this.AudioContainer.Play();
	}

	public void MuteUnmuteSound()
	{
		this.AudioContainer.clip = this.MuteUnmute_Sound;
		this.AudioContainer.Play();
	}

	public void Task5_Sound()
	{
		this.TechSpeechContainer.clip = this.Game5Task_Sound;
		this.TechSpeechContainer.Play();
	}

	/// <summary>
	/// MyVars is assigned on every frame, so it stays null until this component's first Update has
	/// run.
	/// </summary>
	private void Update()
	{
		MyVars = this;
	}
}
