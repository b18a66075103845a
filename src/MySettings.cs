/*
 * Controls three audio mixer channels, mVolume, BGVolume and FXVolume, each with a slider, a mute
 * button and an icon. The SetVolume methods follow the sliders and treat a value of exactly -80 as
 * muted. The SetVolume*_0 buttons toggle mute: they save the slider value in a LastValue field and
 * restore it on unmute. SetQuality maps a menu index onto a quality level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
using UMP;




public class MySettings : MonoBehaviour
{

    

    public Slider Slider_01;
    public Sprite Slider_01_Ico_Muted;
    public Sprite Slider_01_Ico_UnMuted;
    public GameObject Slider_01_btn;
    public bool Slider01_bool = false;
    /// <summary>
    /// Slider value saved when muting and written back on unmute. Muting a slider already at -80
    /// stores -80, so unmuting stays silent.
    /// </summary>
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

    private float VolumeSlider;

    public void SetVolumeC_0()
    {
        AudioManager.myAudio.GeneralClickPlay();        
        // Example: a press with the slider at -20 stores -20 and sets the mixer and slider to -80.
        // A second press restores -20 to both.
        if (Slider03_bool == false)  // if is unmuted 
        {//Mute Section

            Slider03_bool = true;
            // This must be read before the slider moves to -80. Otherwise -80 would be stored and
            // unmute could not bring the level back.
            Slider_03_LastValue = Slider_03.value;
            audioMixer.SetFloat("FXVolume", -80);
            Slider_03.value = -80;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
            
        }
        else if (Slider03_bool == true)  // if is muted 
        {//UnMute Section
            Slider03_bool = false;
            audioMixer.SetFloat("FXVolume", Slider_03_LastValue);
            Slider_03.value = Slider_03_LastValue;
            Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
        }
    }
    public void SetVolumeB_0()
    {
        AudioManager.myAudio.GeneralClickPlay();
        if (Slider02_bool == false)  // if is unmuted 
        {//Mute Section

            Slider02_bool = true;
            Slider_02_LastValue = Slider_02.value;
            audioMixer.SetFloat("BGVolume", -80);
            Slider_02.value = -80;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;

        }
        else if (Slider02_bool == true)  // if is muted 
        {//UnMute Section
            Slider02_bool = false;
            audioMixer.SetFloat("BGVolume", Slider_02_LastValue);
            Slider_02.value = Slider_02_LastValue;
            Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    

    public void SetVolumeA_0()
    {
        AudioManager.myAudio.GeneralClickPlay();
        if(Slider01_bool == false)  // if is unmuted 
        {//Mute Section
            print("Set Value sliderA" + Slider01_bool);
            Slider01_bool = true;
            Slider_01_LastValue = Slider_01.value;
            audioMixer.SetFloat("mVolume", -80);
            Slider_01.value = -80;
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            print("mpens edo?");
        }
        else if (Slider01_bool == true)  // if is muted 
        {//UnMute Section
            audioMixer.SetFloat("mVolume", Slider_01_LastValue);
            Slider_01.value = Slider_01_LastValue;
            Slider01_bool = false;
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            Slider_01_LastValue = Slider_01.value;
            print("Gia edo?");
        }
    }
    

    

    public AudioMixer audioMixer;
    public GameObject UMP_Player;

    public void SetVolume(float volume)
    {
        print("volume called"+volume);
        audioMixer.SetFloat("mVolume", volume);
        // Muted means exactly -80. Dragging the slider to the bottom therefore counts as muted,
        // and the next mute-button press takes the unmute branch, restoring Slider_01_LastValue.
        Slider01_bool = volume == -80;
        if (volume == -80)
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
        }
        else
        {
            Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
        }
    }
    public void SetVolumeBG(float volume)
    {
        audioMixer.SetFloat("BGVolume", volume);
        print("volume" + volume);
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

    public void SetQuality(int Quality_INT)
    {
        // The index is offset by 3: menu choice 0 selects quality level 3, and choice 2 selects
        // level 5.
        QualitySettings.SetQualityLevel(Quality_INT+3);
    }
}
