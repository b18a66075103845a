/*
 * Drives three audio mixer volumes (exposed parameters "mVolume", "BGVolume" and "FXVolume") from
 * three UI sliders, each with a mute toggle button. Each group keeps a muted flag and the slider
 * value saved at mute time, and swaps its button sprite to match. The toggle methods mute to -80
 * or restore the saved value. The slider callbacks write the mixer directly and re-derive the
 * muted flag from the value. SetQuality maps a UI index onto the project's quality levels.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace game5 {
    public class MySettings : MonoBehaviour {
        public Slider Slider_01;
        public Sprite Slider_01_Ico_Muted;
        public Sprite Slider_01_Ico_UnMuted;
        public GameObject Slider_01_btn;
        public bool Slider01_bool;
        /// <summary>
        /// Slider value saved by the mute toggle so that unmuting can restore it to both the mixer
        /// and the slider.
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

        /// <summary>
        /// Toggle for the FX group. Muting saves the current value before forcing both the mixer
        /// and the slider to -80. Unmuting writes the saved value back to both.
        /// </summary>
        public void SetVolumeC_0() {
            if (!Slider03_bool) {
                Slider03_bool = true;
                Slider_03_LastValue = Slider_03.value;
                // -80 is the lowest value an AudioMixer volume takes, so this silences the group.
                audioMixer.SetFloat("FXVolume", -80f);
                Slider_03.value = -80f;

                Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
            }
            else if(Slider03_bool) {
                Slider03_bool = false;
                audioMixer.SetFloat("FXVolume", Slider_03_LastValue);
                Slider_03.value = Slider_03_LastValue;

                Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
            }
            
        }

        public void SetVolumeB_0() {
            if (!Slider02_bool) {
                Slider02_bool = true;
                Slider_02_LastValue = Slider_02.value;
                audioMixer.SetFloat("BGVolume", -80f);
                Slider_02.value = -80f;

                Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
            }
            else if(Slider02_bool) {
                Slider02_bool = false;
                audioMixer.SetFloat("BGVolume", Slider_02_LastValue);
                Slider_02.value = Slider_02_LastValue;

                Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
            }
        }

        void Start() {

        }

        void Update() {

        }

        /// <summary>
        /// Same toggle for the main group, driving "mVolume" and Slider_01.
        /// </summary>
        public void SetVolumeA_0() {
            if (!Slider01_bool) {
                print("Set Value sliderA" + Slider01_bool);
                Slider01_bool = true;
                Slider_01_LastValue = Slider_01.value;
                audioMixer.SetFloat("mVolume", -80f);
                Slider_01.value = -80f;
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            }
            else if(Slider01_bool) {
                Slider01_bool = false;
                audioMixer.SetFloat("mVolume", Slider_01_LastValue);
                Slider_01.value = Slider_01_LastValue;
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            }
        }
        /// <summary>
        /// Slider callback. Any value exactly -80 counts as muted. A slider dragged to -80
        /// therefore leaves Slider01_bool true, and the next toggle press restores whatever
        /// Slider_01_LastValue holds from the last mute.
        /// </summary>
        public void SetVolume(float volume) {
        

            audioMixer.SetFloat("mVolume", volume);

            Slider01_bool = volume == -80f;
            if(volume == -80f) {
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_Muted;
            } else {
                Slider_01_btn.GetComponent<Image>().sprite = Slider_01_Ico_UnMuted;
            }
            print("volume" + volume);
        }

        /// <summary>
        /// Same flag and sprite logic for the background group.
        /// </summary>
        public void SetVolumeBG( float volume) {
            audioMixer.SetFloat("BGVolume", volume);
            print("volume" + volume);

            Slider02_bool = volume == -80f;
            if (volume == -80f) {
                Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_Muted;
            }
            else {
                Slider_02_btn.GetComponent<Image>().sprite = Slider_02_Ico_UnMuted;
            }
        }

        public void SetVolumeFX( float volume) {
            audioMixer.SetFloat("FXVolume", volume);
            print("volume" + volume);

            Slider03_bool = volume == -80f;
            if(volume == -80f) {
                Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_Muted;
            }
            else {
                Slider_03_btn.GetComponent<Image>().sprite = Slider_03_Ico_UnMuted;
            }
        }

        /// <summary>
        /// Offsets the index by three. For example, 0 selects quality level 3 and 2 selects level
        /// 5, so the project needs at least Quality_INT + 4 levels.
        /// </summary>
        public void SetQuality( int Quality_INT) {
            QualitySettings.SetQualityLevel(Quality_INT + 3);

        }
    }
}
