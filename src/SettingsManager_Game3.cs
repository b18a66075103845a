/*
 * Keeps three volume sliders (master, music, sound effects), their mute buttons and an AudioMixer
 * in step. Each channel has a toggle method for its button and a setter for its slider. Both write
 * the mixer parameter named MasterVolume, MusicVolume or SFXVolume, treat -80 as muted and swap
 * the button sprite. A bool per channel records the muted state, and a last-value field keeps the
 * level to restore on unmute, so toggles and slider moves share that state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class SettingsManager_Game3 : MonoBehaviour
{
    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    /// <summary>
    /// True while this channel is muted; the toggle method reads it to choose between muting and
    /// restoring.
    /// </summary>
    public bool Slider01_bool = false;
    /// <summary>
    /// Level saved before muting; the toggle restores the mixer and the slider to it.
    /// </summary>
    public float Slider_01_LastValue;
    //Slider 02 setting
    public Slider Slider_02;
    public Sprite Slider_02_Ico_Muted;
    public Sprite Slider_02_Ico_UnMuted;
    public GameObject Slider_02_btn;
    public bool Slider02_bool = false;
    public float Slider_02_LastValue;
    //Slider 03 setting
    public Slider Slider_03;
    public Sprite Slider_03_Ico_Muted;
    public Sprite Slider_03_Ico_UnMuted;
    public GameObject Slider_03_btn;
    public bool Slider03_bool = false;
    public float Slider_03_LastValue;
    private float VolumeSlider;
    /// <summary>
    /// Must expose the parameters MasterVolume, MusicVolume and SFXVolume, which every method here
    /// sets by name.
    /// </summary>
    public AudioMixer audioMixer;

    //toggle Button
    public void SetVolumeC_0()
    {
        // On the muting path the current slider value is saved first, because the next lines
        // overwrite the slider with -80.
        if (Slider03_bool == false)
        {
            Slider03_bool = true;
            Slider_03_LastValue = Slider_03.value;
            audioMixer.SetFloat("SFXVolume", -80);
            Slider_03.value = -80;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else if (Slider03_bool == true)
        {
            Slider03_bool = false;
            // On the unmuting path the mixer and the slider both go back to the saved level, so
            // -20 before muting gives -20 again.
            audioMixer.SetFloat("SFXVolume", Slider_03_LastValue);
            Slider_03.value = Slider_03_LastValue;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
        }
    }
    public void SetVolumeB_0()
    {
        if (Slider02_bool == false)
        {
            Slider02_bool = true;
            Slider_02_LastValue = Slider_02.value;
            audioMixer.SetFloat("MusicVolume", -80);
            Slider_02.value = -80;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else if (Slider02_bool == true)
        {
            Slider02_bool = false;
            audioMixer.SetFloat("MusicVolume", Slider_02_LastValue);
            Slider_02.value = Slider_02_LastValue;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
        }
    }
   
    public void SetVolumeA_0()
    {
        if (Slider01_bool == false)
        {
            print("Set Value sliderA" + Slider01_bool.ToString());
            Slider01_bool = true;
            Slider_01_LastValue = Slider_01.value;
            Slider_01.value = -80;
            audioMixer.SetFloat("MasterVolume", -80);
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            print("mpens edo?");
        }
        else if (Slider01_bool == true)
        {
            audioMixer.SetFloat("MasterVolume", Slider_01_LastValue);
            Slider_01.value = Slider_01_LastValue;
            Slider01_bool = false;
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            print("Gia edo?");
        }
    }
    /// <summary>
    /// Slider handler: passes the value straight to the mixer and derives the mute flag and icon
    /// from it, so dragging to -80 counts as muted.
    /// </summary>
    public void SetMasterVolume(float volume)
    {
        print("volume called" + volume);
        audioMixer.SetFloat("MasterVolume", volume);

        Slider01_bool = volume == -80;
        if (volume == -80)
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
        }
        else
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            // Any non-muted level becomes the value a later unmute restores.
            Slider_01_LastValue = Slider_01.value;
        }
    }
    public void SetMusicVolume(float volume)
    {
        audioMixer.SetFloat("MusicVolume", volume);
        print("volume" + volume);
        Slider02_bool = volume == -80;
        if (volume == -80)
        {
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else
        {
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
            Slider_02_LastValue = Slider_02.value;
        }

    }
    /// <summary>
    /// Sets only the flag and the icon; Slider_03_LastValue is written solely by SetVolumeC_0 when
    /// muting.
    /// </summary>
    public void SetSFXVolume(float volume)
    {
        audioMixer.SetFloat("SFXVolume", volume);
        print("volume" + volume);
        Slider03_bool = volume == -80;
        if (volume == -80)
        {
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else
        {
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
        }
    }
}
