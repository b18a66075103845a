/*
 * Builds the Game_01 video quiz scene for the global copy or a namespaced one, adding each manager
 * type by name and filling its public fields through reflection or dynamic calls. The tests then
 * play it by pressing buttons and advancing engine time. Build returns a Quiz holding every
 * manager, player and button. Open, Pick and WinLevel chain the steps of one level, so the tests
 * can walk through wins, wrong answers, the level wall, replay and full view, and the pause
 * popups. A separate test checks the three boot loaders' window, quality and delayed scene load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UMP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    /// <summary>
    /// The six-level video quiz of Game_01 and its standalone copies, all through one scene: the
    /// copy is named by its namespace ("" global, "game3.", "game4.", "game5.").
    /// </summary>
    public class VideoQuizTests
    {
        /// <summary>
        /// The empty prefix selects the global types; Build joins each prefix to a type name, as in
        /// "game3." + "Navigation".
        /// </summary>
        public static TheoryData<string> Copies => new TheoryData<string> { "", "game3.", "game4.", "game5." };

        /// <summary>
        /// Handles to one built scene. The managers are dynamic because each copy's types come from
        /// a different namespace, so their members are resolved at run time.
        /// </summary>
        class Quiz
        {
            public dynamic Nav, Logic, Main, Full, Half, Win;
            public string Root; // where the copy finds its videos
            public GameObject Task, Next, Replay, MinMax;
            public GameObject[] Answers, Hearts, Wall, Done;
            public Button[] Top;
            public Sprite[] Solved;
            public UniversalMediaPlayer PFull, PHalf, PFinal;
            /// <summary>
            /// Counted from 0, so on level 0 the score text reads "1/6".
            /// </summary>
            public int Level => (int)Logic.MyIndexing;
            /// <summary>
            /// Reads a Navigation panel field by name and reports that panel's own active flag, not
            /// whether its parents are active.
            /// </summary>
            public bool Shown(string panel) => ((GameObject)Nav.GetType().GetField(panel).GetValue(Nav)).activeSelf;
        }

        /// <summary>
        /// Creates a pressable object with an Image and a Button. The click action runs at press
        /// time, so lambdas that read q see its fields as they are by then.
        /// </summary>
        static GameObject Btn(string name, GameObject parent, Action click)
        {
            var go = Obj(name, parent);
            go.AddComponent<Image>();
            go.AddComponent<Button>().onClick.AddListener(() => click());
            return go;
        }

        /// <summary>A player can press only a shown, unlocked button.</summary>
        static void Click(GameObject b)
        {
            // Fails with the button's name when it is hidden in the hierarchy or not interactable,
            // instead of invoking onClick regardless.
            Assert.True(b.activeInHierarchy && b.GetComponent<Button>().interactable, b.name + " can't be pressed");
            b.GetComponent<Button>().onClick.Invoke();
        }

        /// <summary>The copy's Game_01 scene, one frame in, on the task panel.</summary>
        static Quiz Build(string ns)
        {
            NewScene();
            var q = new Quiz { Root = ns == "" ? MainSettings.Instance.DEFAULT_PATH + "/Lesson2/GameAssets/" : "file:///" };
            // The root stays inactive while its fields are filled, so the components' Awake,
            // OnEnable and Start run only after activation, with every reference set.
            var root = Obj("Game_01", null, false);
            var m = Obj("Managers", root);
            // Looks the type up as ns + name in GameLogic's assembly and adds it, so "game4." with
            // "GameLogic" gives game4.GameLogic; the result is dynamic for the same reason as
            // Quiz's fields.
            dynamic Add(GameObject go, string type) => go.AddComponent(typeof(GameLogic).Assembly.GetType(ns + type));
            // Writes a field by name and throws if the copy's type lacks it.
            void Set(object c, string field, object v) => c.GetType().GetField(field).SetValue(c, v);
            var audio = Obj<AudioManager>("Audio", root);
            // The AudioManager gets its source before the scene starts.
            audio.AudioContainer = audio.gameObject.AddComponent<AudioSource>();

            var nav = q.Nav = Add(m, "Navigation");
            // Each panel object is named after the field it fills; only START_Intro starts active.
            foreach (var f in "START_Intro START_Task START_Wall_Panel MAIN_Full MAIN_MD MAIN_MD_ML MAIN_MD_MR MAIN_FINAL END_WIN END_LOSE eXitPanel infoPanel SoundPanel TransitionZtoHalf".Split(' '))
                Set(nav, f, Obj(f, root, f == "START_Intro"));
            // Each player goes on its own object and into the Navigation field of the same name.
            UniversalMediaPlayer Player(string f) { var p = Obj<UniversalMediaPlayer>(f, root); Set(nav, f, p.gameObject); return p; }
            Player("UMP_Intro");
            q.PFull = Player("UMP_Video_Full"); q.PHalf = Player("UMP_Video_Half"); q.PFinal = Player("UMP_Video_Final");
            nav.TopBottom = Many(2, i => Obj("TopBottom" + i, root, false));
            // Exit, Info and Sound open their popups. Top keeps their Button components in that
            // order, which the popup test indexes.
            nav.UIbtns = q.Top = new[] { Btn("Exit", root, () => q.Nav.ShowExit()), Btn("Info", root, () => q.Nav.ShowInfo()),
                Btn("Sound", root, () => q.Nav.ShowSound()) }.Select(b => b.GetComponent<Button>()).ToArray();
            GameObject wall = nav.START_Wall_Panel, task = nav.START_Task;
            q.Task = Btn("TaskBtn", task, () => q.Nav.Task_goto_WallPanel());

            wall.AddComponent<Animator>();
            var wm = Add(wall, "WButtonManager");
            // All six level buttons call the same handler, so the level that opens comes from
            // GameLogic's index, not from the button pressed.
            wm.wButtons = q.Wall = Many(6, i => Btn("Level" + i, wall, () => q.Nav.Wall_Panel_btn_goto_main()));
            // Each level has a lock-down object that starts shown, and a lock-up object and a done
            // marker that start hidden.
            wm.LocksDown = Many(6, i => Obj("Down" + i, wall));
            wm.LocksUp = Many(6, i => Obj("Up" + i, wall, false));
            wm.LocksDone = q.Done = Many(6, i => Obj("Done" + i, wall, false));
            wm.Images_Solved = q.Solved = Many(6, i => Sprite("Solved" + i));
            wm.ScoreDown = Obj("ScoreDown", wall, false);

            var rs = Add(m, "RandomSceneManager");
            rs.MyRandomArray = new int[3];
            rs.MyCorrectArray = new string[6];
            // Each level's answer list is right, wrong and other with its level number, so Pick
            // can tell the right answer by its label, for example "right0" on level 0.
            for (int k = 0; k < 6; k++) Set(rs, "Answers_0" + k, new List<string> { "right" + k, "wrong" + k, "other" + k });

            var gl = q.Logic = Add(m, "GameLogic");
            // Each answer button has a child Text label and passes its own index i to
            // ButtonFunction.
            gl.Buttons = q.Answers = Many(3, i => { var b = Btn("Answer" + i, root, () => q.Logic.ButtonFunction(i)); Obj<Text>("Label", b); return b; });
            gl.abc = Many(3, i => Obj<Text>("abc" + i, root).gameObject);
            gl.HeartManager = q.Hearts = Many(3, i => Obj("Heart" + i, root));
            gl.ScreenMDL = Obj<Image>("ScreenMDL", root).gameObject;
            gl.MyScore = Obj<Text>("Score", root);
            // Three answer flags and three answer strings, one for each answer button.
            gl.MyButtonEnables = new bool[3];
            gl.Temp_Answers_00 = new List<string> { "", "", "" };
            gl.GreenSprite = Sprite("Green");
            gl.RedSprite = Sprite("Red");

            // Three video manager objects, in the order Full, Half, win, which Main_Manager
            // receives as one array.
            var vms = Many(3, i => Obj("VideoManager" + i, root));
            q.Full = Add(vms[0], "VideoManager_Full");
            q.Half = Add(vms[1], "Video_Manager_Half");
            q.Win = Add(vms[2], "VideoManager_win");
            var mm = q.Main = Add(m, "Main_Manager");
            mm.VideoManagerScripts = vms;
            mm.ReplayBtn = q.Replay = Btn("Replay", root, () => q.Main.OnReplayPress());
            mm.MinMaxBtn = q.MinMax = Btn("MinMax", root, () => q.Main.MaxMinButton());
            mm.Doors_ = Obj<Animator>("Doors", root);
            q.Half.Doors_ = Obj<Animator>("HalfDoors", root);
            q.Win.NextBtn_ = q.Next = Btn("Next", root, () => q.Logic.OnNextBtnPressed());
            // Next starts hidden and stays so until a level's final view.
            q.Next.SetActive(false);

            root.SetActive(true);
            EngineLoop.Frame();
            Assert.Equal(ns == "", q.Shown("START_Task")); // the global Navigation.Start leaves the intro
            if (ns != "") q.Nav.Intro_goto_Task(); // the copies' intro end
            return q;
        }

        /// <summary>The player opens the open level of the wall and watches its clip full size, then beside the answers.</summary>
        static void Open(Quiz q)
        {
            // Presses the wall button at the current level; the waits between steps give the scene
            // engine time before the next handler is called.
            Click(q.Wall[q.Level]);
            EngineLoop.Run(3);
            q.Full.FirstEnterViewVideoEnded(); // the full-size clip ends
            EngineLoop.Run(3);
        }

        /// <summary>
        /// Takes the first interactable answer whose label is, or is not, "right" + Level. Answers
        /// locked after a wrong press are skipped, so a second wrong pick finds the other wrong
        /// one.
        /// </summary>
        static GameObject Pick(Quiz q, bool right) => q.Answers.First(b =>
            b.GetComponent<Button>().interactable && (b.GetComponentInChildren<Text>().text == "right" + q.Level) == right);

        /// <summary>The right answer, its happy clip and the level's final clip to their ends.</summary>
        static void WinLevel(Quiz q)
        {
            Click(Pick(q, true));
            EngineLoop.Run(3);
            q.Half.ActionWhenMDvideoEnded(); // the happy clip ends
            EngineLoop.Run(2.5f);
            q.PFinal.Stop();
            q.Win.OnEndWinVideo(); // the final clip ends
        }

        [Theory, MemberData(nameof(Copies))]
        public void LevelWonOpensTheNextAndSixEndOnWin(string ns)
        {
            // After level 0 is won, Next returns to the wall with only level 1 pressable and level
            // 0 showing its solved sprite. The loop then wins levels 1 to 5, and the sixth win
            // ends on END_WIN instead of the wall.
            var q = Build(ns);
            Click(q.Task);
            Open(q);
            Assert.Equal("1/6", q.Logic.MyScore.text);
            Assert.Equal(q.Root + "Mimavideo/Mima_01.mp4", q.PHalf.Path);
            var right = Pick(q, true);
            WinLevel(q);
            Assert.True(q.Logic.CorrectCheck[0]);
            Assert.Equal("Green", right.GetComponent<Image>().sprite.name);
            Assert.Equal(q.Root + "Emotion/Happy.mp4", q.PHalf.Path);
            Assert.Equal(q.Root + "FinalVideo/Final_01.mp4", q.PFinal.Path);
            Assert.True(q.Shown("MAIN_FINAL"));
            Click(q.Next);
            Assert.True(q.Shown("START_Wall_Panel"));
            Assert.Equal(new[] { false, true, false, false, false, false }, q.Wall.Select(b => b.GetComponent<Button>().interactable));
            Assert.Same(q.Solved[0], q.Wall[0].GetComponent<Image>().sprite);
            for (int k = 1; k < 6; k++)
            {
                Open(q);
                WinLevel(q);
                Click(q.Next);
            }
            Assert.Equal(q.Root + "FinalVideo/Final_06.mp4", q.PFinal.Path);
            Assert.True(q.Shown("END_WIN"));
            Assert.False(q.Shown("END_LOSE") || q.Shown("MAIN_FINAL") || q.Shown("START_Wall_Panel"));
        }

        [Theory, MemberData(nameof(Copies))]
        public void ThreeWrongAnswersOverTheRoundEndOnLose(string ns)
        {
            // Hearts carry across levels. Two wrong answers on level 0 take hearts 0 and 1, yet
            // the level is still won, and one wrong answer on level 1 takes the last heart and
            // ends the round on END_LOSE.
            var q = Build(ns);
            Click(q.Task);
            Open(q);
            q.Half.ActionWhenMDvideoEnded(); // the question clip ends: the doors close, replay opens
            Assert.True(q.Replay.GetComponent<Button>().interactable);
            var wrong = Pick(q, false);
            Click(wrong);
            // The first wrong answer takes heart 0, turns that button red and plays the sad clip
            // beside the answers.
            Assert.False(q.Hearts[0].activeSelf);
            Assert.Equal("Red", wrong.GetComponent<Image>().sprite.name);
            Assert.Equal(q.Root + "Emotion/Sad.mp4", q.PHalf.Path);
            EngineLoop.Run(2.2f); // after an ended clip the sad one needs no door change
            Assert.Equal(2, q.Answers.Count(b => b.GetComponent<Button>().interactable)); // the wrong one stays locked
            Assert.False(wrong.GetComponent<Button>().interactable);
            Click(Pick(q, false));
            Assert.False(q.Hearts[1].activeSelf);
            EngineLoop.Run(2.2f);
            WinLevel(q);
            Click(q.Next);
            Open(q);
            Assert.Equal("2/6", q.Logic.MyScore.text);
            Assert.All(q.Answers, b => Assert.True(b.GetComponent<Button>().interactable)); // a new level unlocks all
            Click(Pick(q, false));
            // After the third wrong answer, END_LOSE shows after only a short wait.
            EngineLoop.Run(1.1f);
            Assert.False(q.Hearts[2].activeSelf);
            Assert.True(q.Shown("END_LOSE"));
            Assert.False(q.Shown("END_WIN") || q.Shown("MAIN_MD"));
            Assert.Equal(q.Root + "Mimavideo/Mima_02.mp4", q.PHalf.Path); // no sad clip the third time
        }

        [Theory, MemberData(nameof(Copies))]
        public void TheWallOpensOnlyTheCurrentLevel(string ns)
        {
            var q = Build(ns);
            // Starts at level 2 with levels 0 and 1 marked correct but never played, so the wall's
            // state can come only from these values.
            q.Logic.MyIndexing = 2;
            q.Logic.CorrectCheck[0] = q.Logic.CorrectCheck[1] = true;
            Click(q.Task);
            // Only level 2 is pressable, levels 0 and 1 show their solved sprites and done
            // markers, and level 2's image has no sprite.
            Assert.Equal(new[] { false, false, true, false, false, false }, q.Wall.Select(b => b.GetComponent<Button>().interactable));
            Assert.Equal(q.Solved.Take(2), q.Wall.Take(2).Select(b => b.GetComponent<Image>().sprite));
            Assert.Null(q.Wall[2].GetComponent<Image>().sprite);
            Assert.Equal(new[] { true, true, false, false, false, false }, q.Done.Select(d => d.activeSelf));
        }

        [Theory, MemberData(nameof(Copies))]
        public void ReplayAndFullView(string ns)
        {
            // The test picks a wrong answer while the question clip plays, presses Replay beside
            // the answers, goes to full view with MinMax and back, and finally presses Replay on
            // the final view.
            var q = Build(ns);
            Click(q.Task);
            Open(q);
            Click(Pick(q, false));
            EngineLoop.Run(4); // the sad clip, while the question clip was playing
            Click(q.Replay); // beside the answers: the question clip again, not the sad one
            Assert.Equal(q.Root + "Mimavideo/Mima_01.mp4", q.PHalf.Path);
            Assert.True(q.PHalf.IsPlaying);
            // MinMax switches to the full panel and mode, and half a second later the full player
            // is playing the same question clip.
            Click(q.MinMax);
            Assert.True(q.Shown("MAIN_Full"));
            Assert.False(q.Shown("MAIN_MD"));
            Assert.Equal("Full_Mode", q.Main.current_Mode.ToString());
            EngineLoop.Run(0.5f);
            Assert.Equal(q.Root + "Mimavideo/Mima_01.mp4", q.PFull.Path);
            Assert.True(q.PFull.IsPlaying);
            // Stopping the full player and calling its end handler brings the scene back to the
            // answers panel.
            q.PFull.Stop();
            q.Full.FirstEnterViewVideoEnded();
            EngineLoop.Run(3);
            Assert.True(q.Shown("MAIN_MD"));
            WinLevel(q);
            Assert.True(q.Next.activeSelf);
            Click(q.Replay); // the final view: its clip again, Next hidden until it ends
            Assert.Equal(q.Root + "FinalVideo/Final_01.mp4", q.PFinal.Path);
            Assert.True(q.PFinal.IsPlaying);
            Assert.False(q.Next.activeSelf);
        }

        [Theory]
        [InlineData(typeof(ExampleClass), 5f, "Game_01")]
        [InlineData(typeof(game2.ExampleClass), 2f, "Game_02")]
        [InlineData(typeof(game3.ExampleClass), 2f, "Game_03")]
        public void BootLoadersSetTheWindowAndLoadTheirSceneAfterTheirDelay(Type loader, float delay, string scene)
        {
            // The window and quality start at values the loaders must change: 800x600 full screen
            // and level 0. Game_01's loader has a 5 s delay, so it is checked at 4.9 s, still on
            // the test scene but already 1280x720 windowed, and again at 5.1 s on Game_01. Only
            // game3's loader also sets quality 6.
            NewScene();
            Screen.SetResolution(800, 600, true);
            QualitySettings.SetQualityLevel(0);
            Obj("Boot").AddComponent(loader);
            EngineLoop.Run(delay - 0.1f);
            Assert.Equal("Test", SceneManager.GetActiveScene().name);
            Assert.Equal((1280, 720, false), (Screen.width, Screen.height, Screen.fullScreen));
            Assert.Equal(loader == typeof(game3.ExampleClass) ? 6 : 0, QualitySettings.GetQualityLevel());
            EngineLoop.Run(0.2f);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }

        [Theory, MemberData(nameof(Copies))]
        public void PopupsPauseAndLockExitResumesTimeRestartReloads(string ns)
        {
            // The Info button pauses time and locks all three top buttons; calling ShowInfo again
            // closes the panel and undoes both.
            var q = Build(ns);
            Click(q.Top[1].gameObject);
            Assert.True(q.Shown("infoPanel"));
            Assert.Equal(0f, Time.timeScale);
            Assert.DoesNotContain(q.Top, b => b.interactable);
            q.Nav.ShowInfo(); // the panel's close button
            Assert.False(q.Shown("infoPanel"));
            Assert.Equal(1f, Time.timeScale);
            Assert.All(q.Top, b => Assert.True(b.interactable));
            // ReStart loads Game_01 for the global copy and Main_App for the others.
            q.Nav.ReStart();
            EngineLoop.Frame();
            Assert.Equal(ns == "" ? "Game_01" : "Main_App", SceneManager.GetActiveScene().name);

            // The scene is built again because the restart replaced it.
            q = Build(ns);
            Click(q.Top[0].gameObject);
            Assert.True(q.Shown("eXitPanel"));
            Assert.Equal(0f, Time.timeScale);
            // Exit_YES quits in the game4 and game5 copies; in the others it restores time and
            // loads LessonMenu.
            q.Nav.Exit_YES();
            EngineLoop.Frame();
            if (ns == "game4." || ns == "game5.")
                Assert.True(Application.isQuitting); // the standalone builds quit
            else
            {
                Assert.Equal(1f, Time.timeScale);
                Assert.Equal("LessonMenu", SceneManager.GetActiveScene().name);
            }
        }
    }
}
