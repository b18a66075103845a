/*
 * Drives three volume channels on one AudioMixer. Each channel has a slider, a mute button icon, a
 * muted flag and a saved value: Slider_01 sets MasterVolume, Slider_02 sets MusicVolume and
 * Slider_03 sets SFXVolume. A value of -80 is what this code treats as muted. The SetVolume*_0
 * methods toggle mute from the button, saving the slider value before forcing -80 and restoring it
 * on the second press. The Set*Volume methods take a slider value, pass it to the mixer and keep
 * the flag and icon in step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class SettingsManager_Game_04 : MonoBehaviour
{

    public static SettingsManager_Game_04 MyVars;

    public AudioMixer audioMixer;

    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    public bool Slider01_bool;
    /// <summary>
    /// The value restored on unmute; it is saved when muting and, for master, also on every
    /// non-muted slider change.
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

    float VolumeSlider;

    /// <summary>
    /// SFX mute toggle. With the slider at -20, a first press saves -20 and sets both mixer and
    /// slider to -80; a second press puts both back to -20.
    /// </summary>
    public void SetVolumeC_0()//mute unmute
    {
       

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
            audioMixer.SetFloat("SFXVolume", Slider_03_LastValue);
            Slider_03.value = Slider_03_LastValue;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;//unmute
        }
    }

    /// <summary>
    /// Music mute toggle, following the same save, force to -80 and restore steps.
    /// </summary>
    public void SetVolumeB_0()//mute unmute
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
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;//unmute
        }
    }

    /// <summary>
    /// Master mute toggle with the same steps, except that the slider is set before the mixer.
    /// </summary>
    public void SetVolumeA_0()//mute unmute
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
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;//unmute
            print("Gia edo?");
        }
    
    }

    /// <summary>
    /// Slider handler. The muted flag follows volume == -80 exactly, so dragging to the bottom
    /// counts as muted and the mute button then restores the last non-muted value. That value is
    /// read from Slider_01.value, which equals volume when the call comes from that slider.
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
            Slider_01_LastValue = Slider_01.value;
        }


    }
    /// <summary>
    /// Same as SetMasterVolume for the music channel: -80 sets the muted flag and icon, and any
    /// other value is saved for unmuting.
    /// </summary>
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
    /// Unlike the master and music setters, this one does not record Slider_03_LastValue; that
    /// value is stored only when SetVolumeC_0 mutes.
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

    // Update is called once per frame
    void Update()
    {
        MyVars = this;
    }
}
