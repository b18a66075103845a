/*
 * Drives the Game_02 scene without a scene file: Build wires every object its components
 * reference, then runs one frame so their start-up code sees a complete scene. Small helpers find
 * the slot showing the right suspect (a sprite name ending "_0"), watch the next task video and
 * solve a case. The facts chain these helpers to play through wins, a loss with restart, the task
 * bubble, the popups and the scene loads. Every fact calls Build first, because Host.NewScene
 * hides whatever the previous fact left, so the fields below always point at the current run's
 * objects.
 */
using System;
using System.Linq;
using UMP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    /// <summary>Game_02 (Lesson 10): task videos, witnesses and suspects; its popups, exit and restart.</summary>
    public class Game02Tests
    {
        /// <summary>
        /// Handles to the scene's parts. Build reassigns them every time, and the facts drive and
        /// read the game only through them.
        /// </summary>
        Navigation_Game_02 nav;
        Game02_GameLogic logic;
        Suspect_Manager suspects;
        Audio_Witness witness;
        VideoManager_Task videos;
        TaskButton taskBtn;
        UniversalMediaPlayer taskPlayer, introPlayer;

        /// <summary>
        /// The root is created inactive, so no component's Awake or OnEnable runs until every
        /// reference below is set. Activating the root at the end and running one frame then starts
        /// the game as a loaded scene would.
        /// </summary>
        void Build()
        {
            NewScene();
            var root = Obj("Game_02", null, false);
            // Local factories parent everything under root. Set makes four sprites named prefix_0
            // to prefix_3; the _0 sprite is the one Slot treats as the right suspect.
            T C<T>(string n) where T : Component => Obj<T>(n, root);
            GameObject Img(string n) => C<Image>(n).gameObject;
            Sprite[] Set(string p) => Many(4, i => Sprite(p + "_" + i));

            introPlayer = C<UniversalMediaPlayer>("UMP_Intro");
            C<game2.NewPathScript>("Path").UMP = introPlayer.gameObject;
            taskPlayer = C<UniversalMediaPlayer>("UMP_Task");
            videos = C<VideoManager_Task>("Videos");
            videos.UMP_VideoTask = taskPlayer.gameObject;
            C<VideoTaskPrepare>("Prepare");
            C<Randomize>("Randomize");
            taskBtn = C<TaskButton>("TaskButton");
            C<Game_02_SoundManager>("Sound").AudioContainer = C<AudioSource>("SoundSource");
            C<Game_02_TechSound>("Tech").GoodJob_TryAgain_Container = C<AudioSource>("TechSource");
            C<BgSoundManager_02>("Bg").BgSource = C<AudioSource>("BgSource");

            witness = C<Audio_Witness>("Witness");
            witness.NarrativeWitness = C<AudioSource>("Narration");
            // The narration clips last 2 s and the O clips 1 s. The 2 s length is what lets the
            // first fact wait 2.1 s and then see the play button enabled again.
            witness.NarrativeClips = Many(6, i => Clip("N" + i, 2));
            witness.NarrativeClips_O = Many(6, i => Clip("O" + i, 1));
            witness.MyPlayBTN = C<Button>("Play");
            witness.CoverBtn = Obj("Cover", root);

            // The suspects stay in an active panel: Pre_End_To_Game_Play dresses them before it shows Game_Play.
            suspects = C<Suspect_Manager>("Suspects");
            // Each suspect slot carries an Image, which shows the dressed sprite, and a Button,
            // whose interactable flag the facts check.
            suspects.CrimeSceneSuscpect = Many(4, i => { var s = Img("Suspect_" + i); s.AddComponent<Button>(); return s; });
            suspects.Suspect_01_Boys = Set("B1"); suspects.Suspect_01_Girls = Set("G1");
            suspects.Suspect_02_Boys = Set("B2"); suspects.Suspect_02_Girls = Set("G2");
            suspects.Suspect_03_Boys = Set("B3"); suspects.Suspect_03_Girls = Set("G3");
            // There are six witness views, one per case. Each video has two cases, so case n = 2 *
            // video + c.
            suspects.WitnessContainer = Many(6, i => Obj("WitnessView" + i, root, false));
            suspects.Solved_ = Many(6, i => Sprite("Solved" + i));
            suspects.SolvedContainer = Img("Solved");

            logic = C<Game02_GameLogic>("Logic");
            logic.MyColorSlot = Many(4, i => Img("Slot" + i));
            logic.BlueWin = Sprite("Blue"); logic.RedLose = Sprite("Red"); logic.WhiteNormal = Sprite("White");
            // One flag for each of the four suspect slots.
            logic.MyButtonEnables = new bool[4];
            logic.HeartManager = Many(3, i => Obj("Heart" + i, root));
            logic.MyScore = C<Text>("Score");

            nav = C<Navigation_Game_02>("Navigation");
            // Every screen and popup of the scene is an object of its own, hidden at first.
            foreach (var f in typeof(Navigation_Game_02).GetFields().Where(f => f.FieldType == typeof(GameObject)))
                f.SetValue(nav, Obj(f.Name, root, false));
            nav.Panels_.AddComponent<Animator>();
            // Three task buttons, each with an Image and a Button; WatchNextVideo picks the first
            // one still interactable.
            nav.Button_Task = Many(3, i => { var b = Img("Task" + i); b.AddComponent<Button>(); return b; });
            nav.Button_Task_Sprites = Many(3, i => Sprite("Done" + i));
            nav.UIbtns = Many(3, i => C<Button>("Top" + i));
            root.SetActive(true);
            EngineLoop.Frame();
        }

        /// <summary>
        /// Returns the index of the first slot whose sprite does (right) or does not (!right) end
        /// in "_0", or -1 if there is none. Example: slots B1_2, B1_0, B1_3, B1_1 give Slot(true) =
        /// 1 and Slot(false) = 0.
        /// </summary>
        int Slot(bool right) => Array.FindIndex(suspects.CrimeSceneSuscpect, s => s.GetComponent<Image>().sprite.name.EndsWith("_0") == right);
        string Shown(int k) => suspects.CrimeSceneSuscpect[k].GetComponent<Image>().sprite.name;

        /// <summary>The task panel's one open button plays its video, which ends on the suspects.</summary>
        int WatchNextVideo()
        {
            // Asks the task button to open the next choice, then takes the first task button left
            // interactable. The navigation plays that video, and ending it shows the suspects. The
            // index is returned so callers can check that videos open in order 0, 1, 2.
            taskBtn.TaskButton_videoManager();
            int k = Array.FindIndex(nav.Button_Task, b => b.GetComponent<Button>().interactable);
            nav.Navigation_Panel_To_Video(k);
            videos.OnEndVideo();
            return k;
        }

        void WinCase()
        {
            // Picks the right suspect and waits 1.1 s, by which time the Pre_End screen must be
            // up, then continues to the next case.
            logic.MySuspectBtnPressed(Slot(true));
            EngineLoop.Run(1.1f);
            Assert.True(nav.Pre_End.activeSelf);
            logic.ContinueBTN();
        }

        [Fact]
        public void SixSolvedCasesEndOnTheWinScreen()
        {
            // Plays the whole game: three videos with two cases each, six wins in all, and one
            // wrong pick in the very first case.
            Build();
            Assert.True(nav.Task.activeSelf);
            nav.NavigationTaskToPanel();
            for (int v = 0; v < 3; v++)
            {
                Assert.Equal(v, WatchNextVideo());
                // The path is built from the lesson folder and the video index. Index 1 gives
                // .../Lesson10/GameAssets/Game_02/Task_Video/1.mp4.
                if (v == 1) Assert.Equal(MainSettings.Instance.DEFAULT_PATH + "/Lesson10/GameAssets/Game_02/Task_Video/1.mp4", taskPlayer.Path);
                for (int c = 0; c < 2; c++)
                {
                    // Worked example: v = 1, c = 1 is case 3. It expects suspects from set G2_ and
                    // narration clip N3.
                    int n = 2 * v + c;
                    Assert.True(suspects.WitnessContainer[n].activeSelf);
                    Assert.StartsWith((c == 0 ? "B" : "G") + (v + 1) + "_", Shown(0));
                    witness.PlayNarrativeClip();
                    Assert.Equal("N" + n, witness.NarrativeWitness.clip.name);
                    Assert.True(witness.NarrativeWitness.isPlaying);
                    // The play button stays locked while the narration plays.
                    Assert.False(witness.MyPlayBTN.interactable);
                    if (n == 0)
                    {
                        // The first case's four slots hold a shuffle of the whole B1 set.
                        Assert.Equal(new[] { "B1_0", "B1_1", "B1_2", "B1_3" }, Enumerable.Range(0, 4).Select(Shown).OrderBy(s => s));
                        EngineLoop.Run(2.1f);
                        Assert.True(witness.MyPlayBTN.interactable);
                        Assert.False(witness.CoverBtn.activeSelf);
                        int wrong = Slot(false);
                        // A wrong pick turns its slot red and hides the first heart. After 1.6 s
                        // every slot except the wrong one is clickable again.
                        logic.MySuspectBtnPressed(wrong);
                        Assert.Equal("Red", logic.MyColorSlot[wrong].GetComponent<Image>().sprite.name);
                        Assert.False(logic.HeartManager[0].activeSelf);
                        EngineLoop.Run(1.6f);
                        Assert.Equal(Enumerable.Range(0, 4).Select(k => k != wrong),
                            suspects.CrimeSceneSuscpect.Select(s => s.GetComponent<Button>().interactable));
                    }
                    WinCase();
                }
                // After video v the score reads v + 2 out of 3, e.g. "2/3" after the first video.
                // The last video ends on the win screen instead.
                if (v < 2) Assert.Equal(v + 2 + "/3", logic.MyScore.text);
            }
            Assert.True(nav.WinEndScreen.activeSelf);
            // Only the first case's wrong pick cost a heart, so hearts 1 and 2 remain.
            Assert.True(logic.HeartManager[1].activeSelf && logic.HeartManager[2].activeSelf);
        }

        [Fact]
        public void ThePanelsChoicePlaysThatVideoAndItsSuspects()
        {
            // Choosing the third task directly plays video 2. When it ends, the player stops and
            // the suspects come from set B3.
            Build();
            nav.NavigationTaskToPanel();
            nav.Navigation_Panel_To_Video(2);
            Assert.Equal(MainSettings.Instance.DEFAULT_PATH + "/Lesson10/GameAssets/Game_02/Task_Video/2.mp4", taskPlayer.Path);
            Assert.True(taskPlayer.IsPlaying);
            videos.OnEndVideo();
            Assert.False(taskPlayer.IsPlaying);
            Assert.True(nav.Game_Play.activeSelf);
            Assert.StartsWith("B3_", Shown(0));
        }

        [Fact]
        public void TheTaskBubbleLightsTheRoomForTheNarrationThenComesBack()
        {
            Build();
            nav.NavigationTaskToPanel();
            WatchNextVideo();
            nav.BubbleButton.SetActive(true); // the scene's button that asks for the task
            // ShowTask swaps the bubble button for the light and the task bubble. After 2.1 s the
            // fact expects them swapped back.
            witness.ShowTask();
            Assert.True(nav.Light_.activeSelf && nav.BubbleTak.activeSelf);
            Assert.False(nav.BubbleButton.activeSelf);
            EngineLoop.Run(2.1f);
            Assert.False(nav.Light_.activeSelf || nav.BubbleTak.activeSelf);
            Assert.True(nav.BubbleButton.activeSelf);
        }

        [Fact]
        public void ThreeWrongPicksLoseAndTheRestartGoesBackToTheFirstCase()
        {
            // Wins both cases of the first video, then, in the second video, picks each of the
            // three wrong suspects 1.6 s apart. That empties the hearts and ends on the lose
            // screen.
            Build();
            nav.NavigationTaskToPanel();
            WatchNextVideo();
            WinCase();
            WinCase();
            WatchNextVideo();
            Assert.Equal("2/3", logic.MyScore.text);
            foreach (int k in Enumerable.Range(0, 4).Where(k => k != Slot(true)))
            {
                logic.MySuspectBtnPressed(k);
                EngineLoop.Run(1.6f);
            }
            Assert.True(nav.LoseEndScreen.activeSelf);
            Assert.False(nav.Game_Play.activeSelf);
            Assert.DoesNotContain(logic.HeartManager, h => h.activeSelf);

            nav.NavigationToStart();
            Assert.Equal("file:///Intro.mp4", introPlayer.Path);
            Assert.True(introPlayer.IsPlaying);
            Assert.Equal(0, videos.VidIndex);
            Assert.Equal("1/3", logic.MyScore.text);
            Assert.All(logic.HeartManager, h => Assert.True(h.activeSelf));
            Assert.All(logic.MyColorSlot, s => Assert.Equal("White", s.GetComponent<Image>().sprite.name));
            Assert.True(nav.Intro.activeSelf);
            Assert.False(nav.LoseEndScreen.activeSelf);
            EngineLoop.Frame();
            Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        }

        [Fact]
        public void PopupsLockTheTopButtonsExitAndRestartLoadTheirScenes()
        {
            Build();
            // ShowInfo toggles the info panel; while it is open, all top buttons are locked.
            nav.ShowInfo();
            Assert.True(nav.infoPanel.activeSelf);
            Assert.DoesNotContain(nav.UIbtns, b => b.interactable);
            nav.ShowInfo();
            Assert.False(nav.infoPanel.activeSelf);
            Assert.All(nav.UIbtns, b => Assert.True(b.interactable));
            nav.ShowExit();
            Assert.True(nav.eXitPanel.activeSelf);
            // Exit_YES loads LessonMenu and leaves time running at scale 1.
            nav.Exit_YES();
            EngineLoop.Frame();
            Assert.Equal("LessonMenu", SceneManager.GetActiveScene().name);
            Assert.Equal(1, Time.timeScale);

            // Build again, because the previous scene load replaced the objects. ReStart then
            // reloads Game_02 itself.
            Build();
            nav.ReStart();
            EngineLoop.Frame();
            Assert.Equal("Game_02", SceneManager.GetActiveScene().name);
        }
    }
}
