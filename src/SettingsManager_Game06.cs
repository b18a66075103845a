/*
 * Keeps three volume sliders, a mute button for each, and the AudioMixer parameters MasterVolume,
 * MusicVolume and SFXVolume in step, all in decibels with -80 counting as muted. The slider
 * callbacks write the mixer and swap the button sprite. The SetVolume*_0 toggles save the slider
 * value and drop it to -80, then put it back on the second press. The master value is also kept in
 * bvolume, which Update turns into a 0 to 100 volume for the media player on each frame while it
 * is active.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UMP;

public class SettingsManager_Game06 : MonoBehaviour
{

    public static SettingsManager_Game06 MyVars;

    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    /// <summary>
    /// True while the master channel is muted; the toggle and SetMasterVolume both set it, and the
    /// toggle reads it to choose between muting and restoring.
    /// </summary>
    public bool Slider01_bool;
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
    /// <summary>
    /// Last master volume in decibels, read by Update to drive the media player.
    /// </summary>
    public float bvolume;
    private void Awake()
    {
        MyVars = this;
    }

    private void Update()
    {
        if (UMP_Player.activeInHierarchy) {
            // Shifts the -80 to 0 dB range up by 80, so -30 dB gives a player volume of 50; the
            // check below turns a full 0 dB, which gives 80, into 100.
            UMP_Player.transform.GetComponent<UniversalMediaPlayer>().Volume = bvolume + 80;
            if (UMP_Player.transform.GetComponent<UniversalMediaPlayer>().Volume == 80) {
                UMP_Player.transform.GetComponent<UniversalMediaPlayer>().Volume = 100;

            }
        }
    }

    public void SetVolumeC_0() {

        // First press saves the current slider value and mutes; second press writes that saved
        // value back to both the mixer and the slider.
        if (Slider03_bool == false)
        {
            Slider03_bool = true;
            Slider_03_LastValue = Slider_03.value;
            audioMixer.SetFloat("SFXVolume", -80);
            Slider_03.value = -80;
            Slider_03_btn.transform.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else if (Slider03_bool == true)
        {
            Slider03_bool = false;
            audioMixer.SetFloat("SFXVolume", Slider_03_LastValue);
            Slider_03.value = Slider_03_LastValue;
            Slider_03_btn.transform.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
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
            Slider_02_btn.transform.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else if (Slider02_bool == true)
        {
            Slider02_bool = false;
            audioMixer.SetFloat("MusicVolume", Slider_02_LastValue);
            Slider_02.value = Slider_02_LastValue;
            Slider_02_btn.transform.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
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
            Slider_01_btn.transform.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            print("mpens edo?");
        }
        else if (Slider01_bool == true)
        {
            audioMixer.SetFloat("MasterVolume", Slider_01_LastValue);
            Slider_01.value = Slider_01_LastValue;
            Slider01_bool = false;
            Slider_01_btn.transform.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            print("Gia edo?");
        }
    }




    public void SetMasterVolume(float volume)
    {
        print("volume called" + volume);
        bvolume = volume;
        audioMixer.SetFloat("MasterVolume", volume);


        // The flag follows the slider, so the next mute-button press toggles from the state the
        // slider shows.
        Slider01_bool = volume == -80;
        if (volume == -80)
        {
            Slider_01_btn.transform.GetComponent<Image>().sprite = Slider_01_Ico_Muted;

            if (UMP_Player.activeInHierarchy) {
                // At -80 the player is set straight to 0, the same value Update computes from -80
                // + 80.
                UMP_Player.transform.GetComponent<UniversalMediaPlayer>().Volume = 0;
            }

        }
        else {

            Slider_01_btn.transform.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            if (UMP_Player.activeInHierarchy) {
                UMP_Player.transform.GetComponent<UniversalMediaPlayer>().Volume = volume + 80;
            }

        }


    }

    public void SetMusicVolume(float volume)
    {
        audioMixer.SetFloat("MusicVolume", volume);
        print("volume" + volume);
        Slider02_bool = volume == -80;
        if (volume == -80)
        {
            Slider_02_btn.transform.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else {
            Slider_02_btn.transform.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
            // Each non-muted change is also saved as the value to return to.
            Slider_02_LastValue = Slider_02.value;
        }
    }

    public void SetSFXVolume(float volume)
    {
        audioMixer.SetFloat("SFXVolume", volume);

        print("volume" + volume);

        // Only exactly -80 counts as muted; any higher value shows the unmuted sprite.
        Slider03_bool = volume == -80;
        if (volume == -80)
        {
            Slider_03_btn.transform.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else { Slider_03_btn.transform.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted; }
    }


}
