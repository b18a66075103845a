/*
 * Controls three AudioMixer parameters, mVolume, BGVolume and FXVolume, each with a slider and a
 * mute button whose icon follows the muted state. SetVolumeA_0, SetVolumeB_0 and SetVolumeC_0
 * toggle mute. Muting saves the slider value and drives both mixer and slider to -80, and unmuting
 * restores the saved value. SetVolume, SetVolumeBG and SetVolumeFX take a slider value, write it
 * to the mixer and treat exactly -80 as muted. SetQuality maps a zero-based choice to a Unity
 * quality level offset by three.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
namespace game4 
{
public class MySettings : MonoBehaviour
{
    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    /// <summary>
    /// True while the first channel is muted; the toggle and SetVolume both keep it in step with
    /// the button icon.
    /// </summary>
    public bool Slider01_bool;
    /// <summary>
    /// Slider value from just before muting, written back to mixer and slider on unmute.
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
    
    public AudioMixer audioMixer;

    public void SetVolumeC_0 ()
    {
        // The flag decides the direction: false mutes and saves the current value, true restores
        // it.
        if (Slider03_bool==false)
        {
            Slider03_bool=true;
            // Saved before the slider is moved to -80; otherwise the value to restore would be
            // lost.
            Slider_03_LastValue=Slider_03.value;
            audioMixer.SetFloat("FXVolume", -80 );
            // Moving the slider too keeps its position consistent with the mixer while muted.
            Slider_03.value=-80 ;
            Slider_03_btn.GetComponent<Image>().sprite=Slider_03_Ico_Muted;
            
        }
        else if (Slider03_bool) 
        {
            Slider03_bool=false;
            // Restores the value saved at mute time, e.g. muting at -20 and unmuting returns mixer
            // and slider to -20.
            audioMixer.SetFloat("FXVolume", Slider_03_LastValue);
            Slider_03.value=Slider_03_LastValue;
            Slider_03_btn.GetComponent<Image>().sprite=Slider_03_Ico_UnMuted;
        }
        
    }

    public void SetVolumeB_0 ()
    {
        if (Slider02_bool==false)
        {
            Slider02_bool=true;
            Slider_02_LastValue=Slider_02.value;
            audioMixer.SetFloat("BGVolume", -80 );
            Slider_02.value=-80 ;
            Slider_02_btn.GetComponent<Image>().sprite=Slider_02_Ico_Muted;
            
        }
        else if (Slider02_bool) 
        {
            Slider02_bool=false;
            audioMixer.SetFloat("BGVolume", Slider_02_LastValue);
            Slider_02.value=Slider_02_LastValue;
            Slider_02_btn.GetComponent<Image>().sprite=Slider_02_Ico_UnMuted;
        }
    }


    void Start()
    {
        
    }


    void Update()
    {
        
    }

    public void SetVolumeA_0 ()
    {
        if (Slider01_bool==false)
        {
            print("Set Value sliderA" + Slider01_bool);
            Slider01_bool=true;
            // Same save-then-mute order as the other channels, so a later unmute returns to this
            // value.
            Slider_01_LastValue=Slider_01.value;
            audioMixer.SetFloat("mVolume", -80 );
            Slider_01.value=-80 ;
            Slider_01_btn.GetComponent<Image>().sprite=Slider_01_Ico_Muted;
           
        }
        else if (Slider01_bool) 
        {
          Slider01_bool=false;
          audioMixer.SetFloat("mVolume", Slider_01_LastValue);
          Slider_01.value=Slider_01_LastValue;
          Slider_01_btn.GetComponent<Image>().sprite=Slider_01_Ico_UnMuted;
        }
    }

   
    public void SetVolume(float volume)
    {
        audioMixer.SetFloat("mVolume", volume);
        // Only an exact -80 counts as muted; a value such as -79.5 keeps the unmuted icon, and the
        // next toggle press mutes.
        Slider01_bool=volume==-80;
        if (volume==-80)
        {
            Slider_01_btn.GetComponent<Image>().sprite=Slider_01_Ico_Muted;
        }
        else {
                Slider_01_btn.GetComponent<Image>().sprite=Slider_01_Ico_UnMuted;
             }
        
        print("volume"+volume);
    }

    public void SetVolumeBG(float volume)
    {
        audioMixer.SetFloat("BGVolume", volume);
        print("volume"+volume);
        // Dragging the background slider to -80 sets the muted flag, so the next press of its
        // button unmutes instead of muting.
        Slider02_bool=volume==-80;
        if (volume==-80)
        {
           Slider_02_btn.GetComponent<Image>().sprite=Slider_02_Ico_Muted;
        }
        else {
             Slider_02_btn.GetComponent<Image>().sprite=Slider_02_Ico_UnMuted;
             }
    }

    public void SetVolumeFX(float volume)
    {
        audioMixer.SetFloat("FXVolume", volume);
        print("volume"+volume);
        Slider03_bool=volume==-80;
        if (volume==-80)
        {
            Slider_03_btn.GetComponent<Image>().sprite=Slider_03_Ico_Muted;
        }
        else {
                Slider_03_btn.GetComponent<Image>().sprite=Slider_03_Ico_UnMuted;
             }
    }

    public void SetQuality(int Quality_INT)
    {
        // Choice 0 selects quality level 3 and choice 2 selects level 5, so the options begin at
        // the fourth level in the project's list.
        QualitySettings.SetQualityLevel(Quality_INT+3);
    }
}
}
