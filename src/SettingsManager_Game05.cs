/*
 * Connects three sliders to the exposed AudioMixer parameters MasterVolume, MusicVolume and
 * SFXVolume, and treats -80 as muted. The Set…Volume methods take slider values: they write the
 * mixer value and keep each muted flag and icon in step with it. The SetVolume…_0 methods are mute
 * toggles: the first press saves the slider value and forces -80, and the next press restores the
 * saved value.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SettingsManager_Game05 : MonoBehaviour
{
    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    public bool Slider01_bool;
    /// <summary>
    /// Slider value saved at mute time and restored on unmute.
    /// </summary>
    public float Slider_01_LastValue;

    public Slider Slider_02;
    public Sprite Slider_02_Ico_Muted;
    public Sprite Slider_02_Ico_UnMuted;
    public GameObject Slider_02_btn;
    public bool Slider02_bool;
    public float Slider_02_LastValue;


    public Slider Slider_03;
    public Sprite Slider_03_Ico_Muted;
    public Sprite Slider_03_Ico_UnMuted;
    public GameObject Slider_03_btn;
    public bool Slider03_bool;
    public float Slider_03_LastValue;

    private float VolumeSlider;

    public AudioMixer audioMixer;
    public GameObject UMP_Player;

    public void SetVolumeC_0()
    {
        // First press mutes: a slider at -10 saves -10 and drops to -80, and the next press sets
        // both mixer and slider back to -10.
        if (!Slider03_bool)
        {
            Slider03_bool = true;
            Slider_03_LastValue = Slider_03.value;
            audioMixer.SetFloat("SFXVolume", -80f);
            // Setting Slider.value raises the slider's onValueChanged event when the value
            // changes, so any handler attached to this slider also runs.
            Slider_03.value = -80;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else if (Slider03_bool)
        {
            Slider03_bool = false;
            audioMixer.SetFloat("SFXVolume", Slider_03_LastValue);
            Slider_03.value = Slider_03_LastValue;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
        }
    }

    /// <summary>
    /// Same toggle as SetVolumeC_0, applied to the music slider and MusicVolume.
    /// </summary>
    public void SetVolumeB_0()
    {
        if (!Slider02_bool)
        {
            Slider02_bool = true;
            Slider_02_LastValue = Slider_02.value;
            audioMixer.SetFloat("MusicVolume", -80f);
            Slider_02.value = -80;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else if (Slider02_bool)
        {
            Slider02_bool = false;
            audioMixer.SetFloat("MusicVolume", Slider_02_LastValue);
            Slider_02.value = Slider_02_LastValue;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
        }
    }

    /// <summary>
    /// Same toggle for master volume. Here the slider is set before the mixer is written.
    /// </summary>
    public void SetVolumeA_0()
    {
        if (!Slider01_bool)
        {
            print("Set Value sliderA" + Slider01_bool);

            Slider01_bool = true;
            Slider_01_LastValue = Slider_01.value;
            Slider_01.value = -80f;
            audioMixer.SetFloat("MasterVolume", -80f);
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            print("mpens edo?");
        }

        else if (Slider01_bool)
        {
            audioMixer.SetFloat("MasterVolume", Slider_01_LastValue);
            Slider_01.value = Slider_01_LastValue;
            Slider01_bool = false;
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            print("Gia edo?");
        }
    }

    public void SetMasterVolume(float volume)
    {
        print("volume called" + volume);
        audioMixer.SetFloat("MasterVolume", volume);
        // The muted flag follows the value, so dragging the slider to -80 counts as muted, and the
        // next toggle press restores the last saved value.
        Slider01_bool = volume == -80f;
        if (volume == -80f)
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
        }
        else
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
        }
    }

    public void SetMusicVolume(float volume)
    {
        audioMixer.SetFloat("MusicVolume", volume);
        print("volume" + volume);
        // Same flag rule as SetMasterVolume.
        Slider02_bool = volume == -80f;
        if (volume == -80f)
        {
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else
        {
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
            // Only the music slider refreshes its saved value while being dragged. Master and SFX
            // keep the value saved at their last mute.
            Slider_02_LastValue = Slider_02.value;
        }
    }

    public void SetSFXVolume(float volume)
    {
        audioMixer.SetFloat("SFXVolume", volume);
        print("volume" + volume);
        // Same flag rule as SetMasterVolume.
        Slider03_bool = volume == -80f;
        if (volume == -80f)
        {
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else
        {
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
        }
    }
}
