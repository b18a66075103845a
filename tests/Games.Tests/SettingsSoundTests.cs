/*
 * Drives the games' settings panels and sound banks through reflection, in scenes built by hand.
 * BuildPanel creates an inactive root with the two click-sound banks, a video player and the
 * panel. It fills the panel's public fields by name, wires the slider listeners, then activates
 * the root and runs a frame. MuteCycle and the panel tests move sliders and press mute buttons,
 * checking mixer, slider, icon and player together. The bank test builds every bank in the Banks
 * table with Bank, calls each listed method, and checks which clip its source holds and whether it
 * plays.
 */
using System;
using System.Linq;
using UMP;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    /// <summary>
    /// Each panel type arrives as a Type and is reached only by reflection, so one test body covers
    /// every game's copy; drivesPlayer marks the types whose first slider must also move the video
    /// player's volume.
    /// </summary>
    public class SettingsSoundTests
    {
        // Volume and quality panels: each slider's onValueChanged is wired to its setter, each mute button to SetVolumeA_0/B_0/C_0.
        [Theory]
        [InlineData(typeof(MySettings), false)]
        [InlineData(typeof(game3.MySettings), false)]
        [InlineData(typeof(game4.MySettings), false)]
        [InlineData(typeof(game5.MySettings), false)]
        [InlineData(typeof(MySoundSettings), true)]
        public void MySettingsPanel_MutesRestoresAndSetsQuality(Type type, bool drivesPlayer)
        {
            // The three setter names wire sliders 1 to 3, and the three mixer parameter names are
            // read back in the same order; MuteCycle returns the panel so quality can be set on it
            // afterwards.
            var panel = MuteCycle(type, "SetVolume SetVolumeBG SetVolumeFX", "mVolume BGVolume FXVolume", drivesPlayer);
            type.GetMethod("SetQuality").Invoke(panel, new object[] { 2 });
            Assert.Equal(5, QualitySettings.GetQualityLevel());
            // Only MySoundSettings gets this check: the player reached through
            // game2.NewPathScript.MyVars must keep volume 0, so the volume changes went to the
            // UMP_Player object and not to that one.
            if (type == typeof(MySoundSettings)) Assert.Equal(0, game2.NewPathScript.MyVars.UMP.GetComponent<UniversalMediaPlayer>().Volume);
        }

        /// <summary>
        /// The same mute cycle for the SettingsManager panels, whose setters and mixer parameters
        /// use other names; only SettingsManager_Game06 is expected to move the player.
        /// </summary>
        [Theory]
        [InlineData(typeof(SettingsManager_Game3), false)]
        [InlineData(typeof(SettingsManager_Game_04), false)]
        [InlineData(typeof(SettingsManager_Game05), false)]
        [InlineData(typeof(SettingsManager_Game06), true)]
        public void SettingsManagerPanel_MutesAndRestores(Type type, bool drivesPlayer) =>
            MuteCycle(type, "SetMasterVolume SetMusicVolume SetSFXVolume", "MasterVolume MusicVolume SFXVolume", drivesPlayer);

        // The player's volume is the slider's decibels + 80, except that 0 dB gives the player's full 100.
        [Theory]
        [InlineData(typeof(MySoundSettings), "SetVolume")]
        [InlineData(typeof(SettingsManager_Game06), "SetMasterVolume")]
        public void PlayerVolume_AtZeroDecibels_IsFull(Type type, string setter)
        {
            // Only the first slider gets a listener, because the two "-" entries leave sliders 2
            // and 3 unwired; the panel and mixer are not needed here.
            var (_, sliders, player, _) = BuildPanel(type, setter + " - -");
            // Moving to -10 first makes the later set to 0 a real change, so onValueChanged fires
            // with 0. By the +80 rule, -10 gives 70 and 0 would give 80, which the special case
            // raises to 100.
            sliders[0].value = -10;
            EngineLoop.Frame();
            sliders[0].value = 0;
            EngineLoop.Frame();
            Assert.Equal(100, player.Volume);
        }

        /// <summary>
        /// Presses the mute button of each slider twice, starting from -20 dB. The first press must
        /// put mixer and slider at -80 and show the muted icon; the second must bring back -20 and
        /// the unmuted icon. For i = 0 the method is SetVolumeA_0, and with drivesPlayer the player
        /// goes to 0, then 60, which is -20 + 80.
        /// </summary>
        static MonoBehaviour MuteCycle(Type type, string setters, string parameters, bool drivesPlayer)
        {
            var (panel, sliders, player, mixer) = BuildPanel(type, setters);
            var names = parameters.Split(' ');
            for (int i = 0; i < 3; i++)
            {
                var k = i + 1;
                var icon = ((GameObject)Get(panel, $"Slider_0{k}_btn")).GetComponent<Image>();
                // Setting -20 goes through the wired listener, and a frame runs before the press,
                // so the value the mute must later restore is already in the mixer.
                sliders[i].value = -20;
                EngineLoop.Frame();
                for (int press = 1; press <= 2; press++)
                {
                    type.GetMethod($"SetVolume{"ABC"[i]}_0").Invoke(panel, null);
                    EngineLoop.Frame();
                    var muted = press == 1;
                    // GetFloat returns false for a parameter the mixer doesn't expose, so this
                    // also checks that names[i] is the parameter the setter writes.
                    Assert.True(mixer.GetFloat(names[i], out var db));
                    Assert.Equal(muted ? -80 : -20, db);
                    Assert.Equal(muted ? -80 : -20, sliders[i].value);
                    // The icon Image lives on the object held in Slider_0{k}_btn, and its sprite
                    // is compared by reference with the sprite the panel holds.
                    Assert.Same(Get(panel, muted ? $"Slider_0{k}_Ico_Muted" : $"Slider_0{k}_Ico_UnMuted"), icon.sprite);
                    if (drivesPlayer && i == 0) Assert.Equal(muted ? 0 : 60, player.Volume);
                }
            }
            return panel;
        }

        // The panel's scene: its sliders, icons, mixer, the video player, and the click sounds its buttons play.
        static (MonoBehaviour, Slider[], UniversalMediaPlayer, AudioMixer) BuildPanel(Type type, string setters)
        {
            // The root stays inactive while fields are filled, so the components' Awake, OnEnable
            // and Start run only once it is activated, with every reference in place.
            NewScene();
            var root = Obj("Scene", active: false);
            Bank(typeof(AudioManager), root);
            Bank(typeof(Game_02_SoundManager), root);
            var player = Obj<UniversalMediaPlayer>("UMP", root);
            // The Intro object gets its own IntroUMP player, so a volume change that lands there
            // instead of on UMP_Player shows up in the MySoundSettings check.
            Obj<game2.NewPathScript>("Intro", root).UMP = Obj<UniversalMediaPlayer>("IntroUMP", root).gameObject;
            var panel = (MonoBehaviour)Obj("Settings", root).AddComponent(type);
            var mixer = new AudioMixer();
            // Set skips any field the panel type doesn't declare, so panel types without
            // audioMixer or UMP_Player still build.
            Set(panel, "audioMixer", mixer);
            Set(panel, "UMP_Player", player.gameObject);
            var names = setters.Split(' ');
            var sliders = Many(3, i =>
            {
                var k = i + 1;
                var slider = Obj<Slider>($"Slider_0{k}", root);
                Set(panel, $"Slider_0{k}", slider);
                Set(panel, $"Slider_0{k}_btn", Obj<Image>($"Mute_0{k}", root).gameObject);
                Set(panel, $"Slider_0{k}_Ico_Muted", Sprite($"muted{k}"));
                Set(panel, $"Slider_0{k}_Ico_UnMuted", Sprite($"unmuted{k}"));
                // A "-" leaves the slider without a listener. Otherwise CreateDelegate binds the
                // panel's named instance method as UnityAction<float>, and it throws if no method
                // of that name fits the signature.
                if (names[i] != "-")
                    slider.onValueChanged.AddListener((UnityAction<float>)Delegate.CreateDelegate(typeof(UnityAction<float>), panel, names[i]));
                return slider;
            });
            // Activating the root starts every component with its fields set, and one frame runs
            // before any test moves a slider.
            root.SetActive(true);
            EngineLoop.Frame();
            return (panel, sliders, player, mixer);
        }

        // Sound banks: "Call=Clip" plays on the bank's only AudioSource, "Call=Source.Clip" names it; "-Clip" is kept but silent.
        static readonly string[] Banks =
        {
            "AudioManager ClickPlay=Click_Sound StartPlay=Start_Sound ChoiceVideoPlay=ChooseVideo_Sound CorrectPlay=CorrectAnswer_Sound GameOverPlay=GameOver_Sound LooseLifePlay=looseLife_Sound RestartPlay=Restart_Sound YouWinPlay=YouWin_Sound GeneralClickPlay=GeneralClick_Sound WallPanelPlay=WallPanel_Sound",
            "SoundManager_Game3 PlayGoodJobSound=TechSpeechContainer.GoodJob_Sound PlayDragSound=AudioContainer.Drag_Sound PlayTheCorrectSound=AudioContainer.Correct_Sound PlayTheWrongSound=AudioContainer.Wrong_Sound PlayStartSound=AudioContainer.Start_Sound ClickSound=AudioContainer.GeneralCick_Sound PlayRestartSound=AudioContainer.Restart_Sound DoctorTechSound=TechSpeechContainer.DoctorTask_Sound MuteUnmuteSound=AudioContainer.MuteUnmute_Sound Task3_Sound=TechSpeechContainer.Game3Task_Sound Task3Info_Sound=TechSpeechContainer.InfoTask_Sound",
            "SoundManager_Game_04 PlayGoodJobSound=TechSpeechContainer.GoodJob_Sound PlaySound=AudioContainer.Play_Sound PlayTheCorrectSound=AudioContainer.Correct_Sound PlayTheWrongSound=AudioContainer.Wrong_Sound PlayStartSound=AudioContainer.Start_Sound ClickSound=AudioContainer.Cick_Sound PlayRestartSound=AudioContainer.Restart_Sound MuteUnmuteSound=AudioContainer.MuteUnmute_Sound Game4_Sound=TechSpeechContainer.Game4Task_Sound Title_Sound=TechSpeechContainer.Task_Sound",
            "SoundManager_Game_05 " + Game5And6,
            "SoundManager_Game_06 " + Game5And6,
            "Game_02_SoundManager PlayTheCorrectSound=Correct_Sound PlayTheWrongSound=Wrong_Sound PlayStartSound=Start_Sound ClickSound=GeneralCick_Sound PlayRestartSound=Restart_Sound ChooseTaskSound=ChooseTask_Sound MuteUnmuteSound=MuteUnmute_Sound TaskSoundPlay=Task_Sound",
            "Game_02_TechSound GoodJobSound=GoodJob_Sound TryAgainSound=TryAgain_Sound",
            "BgSoundManager BgSound_Play=BgSound BgSound_Pause=-BgSound BgSound_Play=BgSound BgSound_VolumeStop=-BgSound",
            "BgSoundManager_02 BgSound_Play=BgSound BgSound_Pause=-BgSound BgSound_Play=BgSound BgSound_Stop=-BgSound",
            "StampSoundManager StampSound=Stamp",
            "IntroTaskManager PlayFlip=Flip_Sound PlayFlop=Flop_Sound PlayStart_btn=Start_btn_Sound",
            "AudioIntro Play_G5_Title=Game5_Title Play_Task_Sound=Task_Sound",
            "Drags_Sounds PlayDragSound=Drag_Sound",
            "IntroAnimation PlayTaskSound=MyTask.TaskClip PlayStampSound=AudioStamp.Stamp_Sound",
        };
        /// <summary>
        /// The Game 5 and Game 6 banks share the same calls and clips, so both rows append this one
        /// list.
        /// </summary>
        const string Game5And6 = "PlayGoodJobSound=TechSpeechContainer.GoodJob_Sound PlayCollectSound=AudioContainer.Collect_Sound PlayTheCorrectSound=AudioContainer.Correct_Sound PlayTheWrongSound=AudioContainer.Wrong_Sound PlayStartSound=AudioContainer.Start_Sound ClickSound=AudioContainer.GeneralCick_Sound PlayRestartSound=AudioContainer.Restart_Sound MuteUnmuteSound=AudioContainer.MuteUnmute_Sound Task5_Sound=TechSpeechContainer.Game5Task_Sound";

        [Fact]
        public void SoundBanks_PlayTheirClips()
        {
            NewScene();
            var root = Obj("Scene", active: false);
            // Each row's first word names the bank type, looked up in AudioManager's assembly; the
            // remaining words stay as "Call=Clip" pairs and are checked in row order.
            var banks = Banks.Select(row => row.Split(' ')).Select(r => (bank: Bank(typeof(AudioManager).Assembly.GetType(r[0]), root), calls: r.Skip(1))).ToList();
            // Game0verAudio has no row in the table: no method is called on it, and only what it
            // plays by itself is checked.
            var gameOver = (Game0verAudio)Bank(typeof(Game0verAudio), root);
            root.SetActive(true);
            EngineLoop.Frame();
            Playing(gameOver.AudioContainer, "Mouhaha_Sound");
            foreach (var (bank, calls) in banks)
                foreach (var call in calls.Select(c => c.Split('=')))
                {
                    // Every listed call is a public parameterless method.
                    bank.GetType().GetMethod(call[0]).Invoke(bank, null);
                    // The leading '-' only marks the clip as silent. "AudioContainer.Drag_Sound"
                    // splits into the source field AudioContainer and the clip Drag_Sound.
                    // "Click_Sound" gives one part, so the source is the bank's single AudioSource
                    // field, and Single throws if there is none or more than one.
                    var clip = call[1].TrimStart('-').Split('.');
                    var source = (AudioSource)Get(bank, clip.Length > 1 ? clip[0]
                        : bank.GetType().GetFields().Single(f => f.FieldType == typeof(AudioSource)).Name);
                    // Clip names can be compared because Bank names each clip after its field.
                    // Later calls on the same source replace its clip, so BgSoundManager checks
                    // Play, then Pause with BgSound still loaded but stopped, then Play again.
                    Assert.Equal(clip.Last(), source.clip.name);
                    Assert.Equal(!call[1].StartsWith("-"), source.isPlaying);
                }
            // IntroTaskManager hands the Game 3 speech to SoundManager_Game3; the ribbon is an animation.
            var intro = UnityEngine.Object.FindObjectOfType<IntroTaskManager>();
            // These find the bank objects created from the table, so the speech lands on the same
            // TechSpeechContainer that was checked above.
            var game3 = UnityEngine.Object.FindObjectOfType<SoundManager_Game3>();
            intro.PlayGame3_Sound();
            Playing(game3.TechSpeechContainer, "Game3Task_Sound");
            intro.PlayTask_Sound();
            Playing(game3.TechSpeechContainer, "DoctorTask_Sound");
            var ribbon = UnityEngine.Object.FindObjectOfType<IntroAnimation>();
            ribbon.PLayTask();
            Assert.True(ribbon.RibbonAnim.GetCurrentAnimatorStateInfo(0).IsName("SpoolAnim"));
            // Game over: the laugh at once, the game-over clip three seconds later.
            EngineLoop.Run(3f);
            Playing(gameOver.AudioContainer, "GameOver_Sound");
        }

        /// <summary>
        /// Checks both the clip's name and that the source is playing, so a source that holds the
        /// right clip but is stopped fails.
        /// </summary>
        static void Playing(AudioSource source, string clip)
        {
            Assert.Equal(clip, source.clip.name);
            Assert.True(source.isPlaying);
        }

        // A bank as its scene holds it: each AudioSource and Animator on its own object, each clip named after its field.
        static MonoBehaviour Bank(Type type, GameObject root)
        {
            // The component sits on an object named after its type under root. Only public fields
            // are filled, and fields of any other type keep their defaults.
            var bank = (MonoBehaviour)Obj(type.Name, root).AddComponent(type);
            foreach (var f in type.GetFields())
                if (f.FieldType == typeof(AudioClip)) f.SetValue(bank, Clip(f.Name));
                else if (f.FieldType == typeof(AudioSource) || f.FieldType == typeof(Animator))
                    f.SetValue(bank, Obj(f.Name, bank.gameObject).AddComponent(f.FieldType));
            return bank;
        }

        /// <summary>
        /// Get throws when the field is missing, while Set below quietly skips it; the tests read
        /// only fields they expect every type to have.
        /// </summary>
        static object Get(object o, string field) => o.GetType().GetField(field).GetValue(o);
        static void Set(object o, string field, object value) => o.GetType().GetField(field)?.SetValue(o, value);
    }
}
