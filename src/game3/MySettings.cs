/*
 * Controls three audio mixer channels from three sliders with mute buttons: slider 1 drives
 * "mVolume", slider 2 "BGVolume" and slider 3 "FXVolume". Each SetVolume*_0 method toggles mute:
 * it either saves the slider value and drops to -80, or restores the saved value. SetVolume,
 * SetVolumeBG and SetVolumeFX apply a slider's value and set the matching mute flag and icon from
 * it. SetQuality maps a menu index onto a quality level.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace game3
{
    public class MySettings : MonoBehaviour
    {
        public Slider Slider_01;
        public Sprite Slider_01_Ico_Muted;
        public Sprite Slider_01_Ico_UnMuted;
        public GameObject Slider_01_btn;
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

        public AudioMixer audioMixer;

        public void SetVolumeC_0()
        {
            // Toggle example: with the slider at -20, muting stores -20 and sets mixer and slider
            // to -80, and the next call restores -20 to both. If the slider already sat at -80,
            // muting stores -80 and unmuting stays silent.
            if (!Slider03_bool)
            {
                Slider03_bool = true;
                Slider_03_LastValue = Slider_03.value;
                audioMixer.SetFloat("FXVolume", -80);
                // Setting Slider.value raises the slider's onValueChanged event, so any handler
                // bound to it also runs with this value.
                Slider_03.value = -80;

                Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
            }
            else if (Slider03_bool == true)
            {
                Slider03_bool = false;
                audioMixer.SetFloat("FXVolume", Slider_03_LastValue);
                Slider_03.value = Slider_03_LastValue;
                Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
            }

        }
        public void SetVolumeB_0()
        {

            if (!Slider02_bool)
            {
                Slider02_bool = true;
                Slider_02_LastValue = Slider_02.value;
                // The background channel follows the same save, drop and restore pattern with
                // Slider_02.
                audioMixer.SetFloat("BGVolume", -80);
                Slider_02.value = -80;

                Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
            }
            else if (Slider02_bool == true)
            {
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

            if (!Slider01_bool)
            {

                print("Set Value sliderA" + Slider01_bool);
                Slider01_bool = true;
                Slider_01_LastValue = Slider_01.value;
                audioMixer.SetFloat("mVolume", -80);
                Slider_01.value = -80;

                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            }
            else if (Slider01_bool == true)
            {
                Slider01_bool = false;
                audioMixer.SetFloat("mVolume", Slider_01_LastValue);
                Slider_01.value = Slider_01_LastValue;
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            }

        }
        public void SetVolume(float volume)
        {

            audioMixer.SetFloat("mVolume", volume);
            // The flag follows the value by exact float comparison, so only exactly -80 counts as
            // muted; e.g. -79.9 shows the unmuted icon, and the next toggle mutes again.
            Slider01_bool = volume == -80;
            if (volume == -80)
            {
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;

            }
            else
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            print("volume" + volume);
        }

        public void SetVolumeBG(float volume)
        {
            audioMixer.SetFloat("BGVolume", volume);
            print("volume" + volume);
            // Same rule for the background channel: the mute flag and icon follow whether volume
            // is exactly -80.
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
            // Same rule for the effects channel; a later SetVolumeC_0 call acts on the flag set
            // here.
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
            // The menu index is offset by three, e.g. index 0 selects quality level 3 and index 2
            // selects level 5.
            QualitySettings.SetQualityLevel(Quality_INT + 3);
        }
    }
}
