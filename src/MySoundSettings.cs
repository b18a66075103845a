/*
 * Drives three audio mixer groups, "mVolume", "BGVolume" and "FXVolume", from three sliders and
 * their mute buttons, treating a value of -80 as muted. The button handlers toggle mute by saving
 * the slider value, forcing it to -80 and swapping the icon; the next press restores the saved
 * value. The slider handlers write the value straight to the mixer and derive the muted flag and
 * icon from whether it equals -80. The music volume also feeds the media player through bvolume,
 * shifted by +80 so the mixer range -80..0 becomes 0..80.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;


public class MySoundSettings: MonoBehaviour{
    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    public bool Slider01_bool= false;
    public float Slider_01_LastValue;

    public Slider Slider_02;
    public Sprite Slider_02_Ico_Muted;
    public Sprite Slider_02_Ico_UnMuted;
    public GameObject Slider_02_btn;
    public bool Slider02_bool = false;
    public float Slider_02_LastValue;

    public Slider Slider_03;
    public Sprite Slider_03_Ico_Muted;
    public Sprite Slider_03_Ico_UnMuted;
    public GameObject Slider_03_btn;
    public bool Slider03_bool = false;
    public float Slider_03_LastValue;

    float VolumeSlider;

    public float bvolume;

    public AudioMixer audioMixer;
    public GameObject UMP_Player;

    /// <summary>
    /// Runs every frame while the player is active, so it overrides any player volume set
    /// elsewhere. For example, bvolume -20 gives 60 and bvolume -80 gives 0, while bvolume 0 would
    /// give 80, which is raised to 100.
    /// </summary>
    void Update()
    {
        if (UMP_Player.activeInHierarchy)
        {
            UMP_Player.GetComponent<UMP.UniversalMediaPlayer>().Volume = bvolume + 80;
            if (UMP_Player.GetComponent<UMP.UniversalMediaPlayer>().Volume == 80)
            {
                UMP_Player.GetComponent<UMP.UniversalMediaPlayer>().Volume = 100;
            }
        }
    }




    /// <summary>
    /// Toggles the effects channel. Muting saves the slider value first so that unmuting can put
    /// that exact value back on both the mixer and the slider.
    /// </summary>
    public void SetVolumeC_0()
    {
        Game_02_SoundManager.MyVars.ClickSound();
        if (!Slider03_bool)
        {
            Slider03_bool = true;
            Slider_03_LastValue = Slider_03.value;
            audioMixer.SetFloat("FXVolume", -80);
            Slider_03.value = -80;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
        }
        else if (Slider03_bool)
        {
            Slider03_bool = false;
            audioMixer.SetFloat("FXVolume", Slider_03_LastValue);
            Slider_03.value = Slider_03_LastValue;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;

        }

    }

    /// <summary>
    /// Toggles the background channel in the same way as the effects toggle, using
    /// Slider_02_LastValue to remember the level from before muting.
    /// </summary>
    public void SetVolumeB_0()
    {
        Game_02_SoundManager.MyVars.ClickSound();
        if (!Slider02_bool)
        {
            Slider02_bool = true;
            Slider_02_LastValue = Slider_02.value;
            audioMixer.SetFloat("BGVolume", -80);
            Slider_02.value = -80;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;

        }
        else if (Slider02_bool)
        {
            Slider02_bool = false;
            audioMixer.SetFloat("BGVolume", Slider_02_LastValue);
            Slider_02.value = Slider_02_LastValue;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
        }

    }





    void Start()
    {
    }

    /// <summary>
    /// Toggles the music channel. Muting also pushes the slider's -80 + 80 = 0 to the media player
    /// held by NewPathScript, if that instance exists.
    /// </summary>
    public void SetVolumeA_0()
    {
        Game_02_SoundManager.MyVars.ClickSound();
        if (!Slider01_bool)
        {
            print("Set Value sliderA" + Slider01_bool);

            Slider01_bool = true;

            Slider_01_LastValue = Slider_01.value;

            Slider_01.value = -80;

            audioMixer.SetFloat("mVolume", -80);
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;

            if (game2.NewPathScript.MyVars) {
                game2.NewPathScript.MyVars.UMP.GetComponent<UMP.UniversalMediaPlayer>().Volume = Slider_01.value + 80;
            }
            print("mpens edo?");
        }
        else if(Slider01_bool)
        {
            audioMixer.SetFloat("mVolume", Slider_01_LastValue);
            Slider_01.value = Slider_01_LastValue;

            Slider01_bool = false;
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            print("Gia edo?");

        }
       

    }

    /// <summary>
    /// Handles music slider changes. Storing volume in bvolume lets Update keep the player in step,
    /// and Slider01_bool is recomputed here so the mute button's next press matches the slider.
    /// </summary>
    public void SetVolume(float volume)
    {
        print("volume called"+ volume);
        audioMixer.SetFloat("mVolume", volume);
        bvolume=volume;
        Slider01_bool = volume == -80;
        if (volume == -80)
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            if (UMP_Player.activeInHierarchy)
            {
                UMP_Player.GetComponent<UMP.UniversalMediaPlayer>().Volume = 0;
            }
        }
        else
        {
         
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            // Records only non-muted levels, so a later unmute from the button returns to the last
            // audible setting.
            Slider_01_LastValue = Slider_01.value;

            if (UMP_Player.activeInHierarchy)
            {
                UMP_Player.GetComponent<UMP.UniversalMediaPlayer>().Volume = volume + 80;
            }
          
        }

    }
    public void SetVolumeBG(float volume)
    {
        audioMixer.SetFloat("BGVolume", volume);
        print("volume" + volume);
        // The flag is derived from the value, so dragging the slider to -80 counts as muted and
        // dragging it away counts as unmuted, the same as the button.
        Slider02_bool = volume == -80;
        if (volume == -80)
        {
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
        }
        else
        {
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
        }



    }
    public void SetVolumeFX(float volume)
    {
        audioMixer.SetFloat("FXVolume", volume);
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
    

    /// <summary>
    /// Offsets the given index by 3, so index 0 selects quality level 3 and index 2 selects level
    /// 5.
    /// </summary>
    public void SetQuality(int Quality_INT)
    {
        QualitySettings.SetQualityLevel(Quality_INT + 3);
    }

}
