/*
 * Tests the lesson games Game_03 to Game_06. Nav builds any of their navigations the same way: it
 * gives each public GameObject field its own object, shows only START_Intro with a playing intro
 * video inside it, and sets an audio mixer where the type declares one. A theory runs every
 * navigation through task start, popups, restart, exit and the older restart coroutine. The
 * remaining facts play one game round each, wiring the logic component by hand and stepping time
 * with EngineLoop.Run. Each builder activates its inactive root last, so start-up code sees every
 * reference set.
 */
using System;
using System.Linq;
using System.Reflection;
using Assets.JNMTouchControls.Scripts;
using lib;
using UMP;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    /// <summary>The lesson games Game_03 to Game_06 and their navigations.</summary>
    public class LessonGamesTests
    {
        // A game's navigation as its scene holds it: an object for each of its GameObject fields, the intro
        // (with its playing video) the only screen shown, and the mixer.
        static MonoBehaviour Nav(Type type, GameObject root)
        {
            var nav = (MonoBehaviour)Obj("Navigation", root).AddComponent(type);
            // START_Intro is the only screen active at start; every other field's object starts
            // hidden.
            foreach (var f in type.GetFields().Where(f => f.FieldType == typeof(GameObject)))
                f.SetValue(nav, Obj(f.Name, root, f.Name == "START_Intro"));
            var intro = (GameObject)type.GetField("UMP_Intro").GetValue(nav);
            // UMP_Intro is moved under START_Intro and given a playing player. The theory expects
            // the first frame to hide the intro and stop this video.
            intro.transform.SetParent(((GameObject)type.GetField("START_Intro").GetValue(nav)).transform);
            intro.SetActive(true);
            intro.AddComponent<UniversalMediaPlayer>().Play();
            // GetField returns null for navigations without a public audioMixer field, and the
            // null-conditional then skips the assignment.
            type.GetField("audioMixer")?.SetValue(nav, new AudioMixer());
            return nav;
        }

        static T Nav<T>(GameObject root) where T : MonoBehaviour => (T)Nav(typeof(T), root);

        /// <summary>
        /// A button that also carries an Image and a Text. Shown reads the Text, and the answer and
        /// item lookups match on it or on the Image sprite.
        /// </summary>
        static GameObject Btn(string name, GameObject root)
        {
            var b = Obj<Button>(name, root).gameObject;
            b.AddComponent<Image>();
            b.AddComponent<Text>();
            return b;
        }

        static string Shown(GameObject o) => o.GetComponent<Text>().text;

        /// <summary>
        /// The music argument is the MusicVolume level each game's MyRestart is expected to leave
        /// in the mixer; Game_03 has no mixer, so its value is never read.
        /// </summary>
        [Theory]
        [InlineData(typeof(Game_03_Navigation), "Game_03", "Lesson15/lesson15", 0f)]
        [InlineData(typeof(Game_04_Navigation), "Game_04", "Lesson19/lesson19", -11f)]
        [InlineData(typeof(Game_05_Navigation), "Game_05", "Lesson27/lesson27", -11f)]
        [InlineData(typeof(Game_06_Navigation), "Game_06", "Lesson34/lesson34", -13f)]
        public void Navigation_ShowsTaskTogglesPopupsRestartsAndExits(Type type, string scene, string bundle, float music)
        {
            MonoBehaviour nav = null;
            // Load rebuilds a fresh scene, because every scene load in the theory replaces the
            // objects.
            void Load()
            {
                NewScene();
                var root = Obj("Game", null, false);
                nav = Nav(type, root);
                root.SetActive(true);
                EngineLoop.Frame();
            }
            // Fields and methods are reached by reflection, because the four navigation types
            // share no base type here.
            GameObject F(string name) => (GameObject)type.GetField(name).GetValue(nav);
            void Call(string method) => type.GetMethod(method).Invoke(nav, null);

            Load();
            Assert.False(F("START_Intro").activeSelf);
            Assert.True(F("START_Task").activeSelf);
            Assert.False(F("UMP_Intro").GetComponent<UniversalMediaPlayer>().IsPlaying);
            // Each existing popup method toggles its panel: the first call shows it, the second
            // hides it. Methods a type lacks are skipped.
            foreach (var (show, panel) in new[] { ("ShowExit", "eXitPanel"), ("ShowInfo", "infoPanel"), ("ShowSound", "SoundPanel") })
                if (type.GetMethod(show) != null) // Game_06 has no popups of its own
                {
                    Call(show);
                    Assert.True(F(panel).activeSelf);
                    Call(show);
                    Assert.False(F(panel).activeSelf);
                }

            // ReStart reloads the game's own scene one frame later.
            Call("ReStart");
            EngineLoop.Frame();
            Assert.Equal(scene, SceneManager.GetActiveScene().name);

            Load();
            // Exit_YES loads LessonMenu and records the lesson's bundle path, e.g.
            // "Lesson19/lesson19" for Game_04.
            Call("Exit_YES");
            EngineLoop.Frame();
            Assert.Equal("LessonMenu", SceneManager.GetActiveScene().name);
            Assert.Equal(bundle, AssetBundleLoader.Instance.LessonBundlePath);

            // The older restart, run by name as the engine would: it also resets the mixer.
            Load();
            var mixer = (AudioMixer)type.GetField("audioMixer")?.GetValue(nav);
            // SFXVolume is first pushed to -30, so the reset to 0 can be seen.
            mixer?.SetFloat("SFXVolume", -30);
            // Starts the coroutine by name. Without a mixer it reloads the game's scene; with one
            // it loads build index 0 and resets all three volumes.
            nav.StartCoroutine("MyRestart");
            EngineLoop.Frame();
            if (mixer == null)
                Assert.Equal(scene, SceneManager.GetActiveScene().name);
            else
            {
                Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
                foreach (var (name, value) in new[] { ("SFXVolume", 0f), ("MasterVolume", 0f), ("MusicVolume", music) })
                {
                    Assert.True(mixer.GetFloat(name, out var v), name);
                    Assert.Equal(value, v);
                }
            }
        }

        // ---- Game_03: the doctor round (Lesson 15) ----

        static (Game_03_Navigation nav, Game_03_Game_Logic g, SoundManager_Game3 snd, GameObject[] mirrored) Doctor(int question)
        {
            NewScene();
            var root = Obj("Game", null, false);
            var nav = Nav<Game_03_Navigation>(root);
            var r = Obj<Randomize_Game_03>("Random", root);
            // The random arrays are sized to the eight questions, the three answer buttons and the
            // seven drag items, plus one three-long array.
            r.MyCorrectArray = new string[8];
            r.MyRandomArray = new int[3];
            r.MyRandomArray_6 = new int[7];
            var snd = Obj<SoundManager_Game3>("Sounds", root);
            snd.AudioContainer = Obj<AudioSource>("Fx", root);
            snd.Wrong_Sound = Clip("wrong");
            snd.Correct_Sound = Clip("correct");
            snd.Drag_Sound = Clip("drag");
            // A second heart row under END_LOSE; the first fact expects it fully hidden when the
            // round is lost.
            var info = Obj<HeartInfo_Game_03>("LoseHearts", nav.END_LOSE);
            info.HeartManager = Many(3, i => Obj("LoseHeart" + i, info.gameObject));

            // The logic sits under MAIN_Doctor, which starts hidden. Its start-up therefore runs
            // only after Task_To_Doctor shows that screen and a frame passes.
            var g = Obj<Game_03_Game_Logic>("Logic", nav.MAIN_Doctor);
            Animator A(string n) => Obj<Animator>(n, root);
            // question is the zero-based question index. The pair is question / 2 and ModeChar is
            // the pair modulo 2, e.g. question 5 gives pair 2 and ModeChar 0, while question 7
            // gives pair 3 and ModeChar 1.
            g.MyIndexing = question;
            g.MyIndexing_main = question / 2;
            g.ModeChar = question / 2 % 2;
            g.MyScore = Obj<Text>("Score", root);
            g.MyQuestion = Obj<Text>("Question", root);
            g.Buttons = Many(3, i => Btn("Answer" + i, root).GetComponent<Button>());
            g.MyButtonEnables = new bool[3];
            g.Drags = Many(7, i => Btn("Item" + i, root).GetComponent<Button>());
            // Drag sprites x_0 to x_6. Item finds a drag by sprite name, so the shuffled positions
            // don't matter.
            g.DragSprites = Many(7, i => Sprite("x_" + i));
            g.QuestionPrepare = A("QuestionPanel");
            g.AnswerPrepare = A("AnswerPanel");
            g.Doors_Cross = A("Doors");
            g.Next_Btn = A("NextAnim");
            g.EXternalTransition = A("Transition");
            g.CameraControl = A("Camera");
            g.HeartManager = Many(3, i => Obj("Heart" + i, root));
            g.Next_Btn_ = Obj<Button>("Next", root);
            g.CharContainer = Many(2, i => A("Character" + i).gameObject);
            // Eight solution items and eight solution panels, one of each for every question, all
            // hidden at first.
            g.SolutionItems = Many(8, i => Obj("Solution" + i, root, false));
            g.SolutionUI = Many(8, i => Obj("SolutionUI" + i, root, false));
            g.Daniel_Vicky_Audio = Obj<AudioSource>("Voice", root);
            g.DV_Action_Clips = Many(8, i => Clip("action" + i));
            g.DV_Correct_Clips = Many(8, i => Clip("correct" + i));
            g.rendVickyPantaloni = Obj<Renderer>("Trousers", root);
            g.NormalSprite = Sprite("normal");
            g.RedSprite = Sprite("red");
            g.GreenSprite = Sprite("green");

            root.SetActive(true);
            EngineLoop.Frame();
            nav.Task_To_Doctor();
            EngineLoop.Frame();
            return (nav, g, snd, info.HeartManager);
        }

        /// <summary>
        /// The index of the button whose text matches exactly, or -1 if none does; Item does the
        /// same by sprite name.
        /// </summary>
        static int Answer(Game_03_Game_Logic g, string text) => Array.FindIndex(g.Buttons, b => Shown(b.gameObject) == text);
        static int Item(Game_03_Game_Logic g, string sprite) => Array.FindIndex(g.Drags, d => d.GetComponent<Image>().sprite.name == sprite);

        [Fact]
        public void DoctorRound_RightAnswerAndItemGoOn_ThreeMissesLose()
        {
            var (nav, g, snd, mirrored) = Doctor(0);
            // The score counts pairs: question 0 shows "1/4" and question 7 shows "4/4".
            Assert.Equal("1/4", g.MyScore.text);
            Assert.EndsWith("I may have a fever. What should I do?", g.MyQuestion.text);
            // The fact waits 9 s before using the answer buttons.
            EngineLoop.Run(9);

            int plaster = Answer(g, "I should use a plaster."), cotton = Answer(g, "I should use some cotton wool.");
            int thermometer = Answer(g, "I should use a thermometer.");
            // A wrong answer hides the first heart, turns the button red and plays the wrong
            // sound. After 1.1 s that button stays locked while the others remain clickable.
            g.ButtonFunction(plaster);
            Assert.False(g.HeartManager[0].activeSelf);
            Assert.Same(g.RedSprite, g.Buttons[plaster].GetComponent<Image>().sprite);
            Assert.Same(snd.Wrong_Sound, snd.AudioContainer.clip);
            EngineLoop.Run(1.1f);
            Assert.False(g.Buttons[plaster].interactable);
            Assert.True(g.Buttons[cotton].interactable);
            g.ButtonFunction(cotton);
            EngineLoop.Run(1.1f);
            Assert.False(g.HeartManager[1].activeSelf);

            // The right answer turns green. After 3.2 s the drag items are used.
            g.ButtonFunction(thermometer);
            Assert.Same(g.GreenSprite, g.Buttons[thermometer].GetComponent<Image>().sprite);
            EngineLoop.Run(3.2f);
            // wrong is the next index, wrapping at 7, e.g. right = 6 gives wrong = 0. A wrong item
            // only locks itself; the right one shows solution item 0, plays the correct sound, and
            // 2.1 s later shows its panel and enables Next.
            int right = Item(g, "x_0"), wrong = (right + 1) % 7;
            g.OnAnyDragPressed(wrong);
            Assert.False(g.Drags[wrong].interactable);
            Assert.True(g.Drags[right].interactable);
            Assert.False(g.SolutionItems[0].activeSelf);
            g.OnAnyDragPressed(right);
            Assert.True(g.SolutionItems[0].activeSelf);
            Assert.Same(snd.Correct_Sound, snd.AudioContainer.clip);
            EngineLoop.Run(2.1f);
            Assert.True(g.SolutionUI[0].activeSelf);
            Assert.True(g.Next_Btn_.interactable);

            // Next moves to question 1, whose wrong answer is the third miss. After 1.3 s the lose
            // screen replaces the doctor screen and the mirrored hearts are all off.
            g.ContinueGamePlay();
            EngineLoop.Run(9);
            Assert.Equal("I have a fever. Now what should I do?", g.MyQuestion.text);
            Assert.False(g.SolutionItems[0].activeSelf);
            g.ButtonFunction(Answer(g, "I should use a bandage."));
            EngineLoop.Run(1.3f);
            Assert.True(nav.END_LOSE.activeSelf);
            Assert.False(nav.MAIN_Doctor.activeSelf);
            Assert.All(mirrored, h => Assert.False(h.activeSelf));
        }

        [Fact]
        public void DoctorRound_LastQuestionTakesItemFive_NextWins()
        {
            // Question 7, the last one, expects item x_5; x_6 leaves its solution hidden.
            // Continuing after it ends on the win screen.
            var (nav, g, _, _) = Doctor(7);
            Assert.Equal("4/4", g.MyScore.text);
            EngineLoop.Run(9);
            g.ButtonFunction(Answer(g, "I should take a pill."));
            EngineLoop.Run(3.2f);
            g.OnAnyDragPressed(Item(g, "x_6"));
            Assert.False(g.SolutionItems[7].activeSelf);
            g.OnAnyDragPressed(Item(g, "x_5"));
            Assert.True(g.SolutionItems[7].activeSelf);
            EngineLoop.Run(2.1f);
            g.ContinueGamePlay();
            Assert.True(nav.END_WIN.activeSelf);
            Assert.False(nav.MAIN_Doctor.activeSelf);
        }

        [Fact]
        public void DoctorRound_QuestionFivesSolutionPanelLeavesOnNext()
        {
            // Question 4 expects item x_4, and Next hides that question's solution panel.
            var (_, g, _, _) = Doctor(4);
            EngineLoop.Run(9);
            g.ButtonFunction(Answer(g, "I should cover the wound with a bandage."));
            EngineLoop.Run(3.2f);
            g.OnAnyDragPressed(Item(g, "x_4"));
            EngineLoop.Run(2.1f);
            Assert.True(g.SolutionUI[4].activeSelf);
            g.ContinueGamePlay();
            Assert.False(g.SolutionUI[4].activeSelf);
        }

        // ---- Game_04: the riddle hunt (Lesson 19) ----

        [Fact]
        public void RiddleHunt_LitItemAdvances_WrongOnesCostHearts_SixWin()
        {
            NewScene();
            var root = Obj("Game", null, false);
            var nav = Nav<Game_04_Navigation>(root);
            var rnd = Obj<Randomize_Game_04>("Random", root);
            // Six riddle slots. The fact reads the order back through Randomize_Game_04.MyVars and
            // picks items in that order.
            rnd.MyRandomArray_6 = new int[6];
            var snd = Obj<SoundManager_Game_04>("Sounds", root);
            snd.AudioContainer = Obj<AudioSource>("Fx", root);
            snd.Wrong_Sound = Clip("wrong");
            var sel = Obj<SelectedPlayer>("Choice", root);
            sel.DanielBtn = Btn("Daniel", root);
            sel.VickyBtn = Btn("Vicky", root);
            sel.StartBtn = Btn("Start", root);
            sel.First_img = Obj("First", root);
            sel.Avatar_img = Obj("Avatar", root, false);
            sel.MyPlayersAvatar = Many(2, i => Sprite("avatar" + i));
            sel.MyPlayersAvatar_InGame = Many(2, i => Sprite("inGame" + i));
            sel.CurrentSprite = Many(2, i => Obj<Image>("Current" + i, root));
            // The papyrus switch is pointed at the logic's papyrus button further down.
            var papyrus = Obj<PapyrusTrueFalse>("PapyrusSwitch", root);
            var final = Obj<FinalScore>("FinalScore", nav.END_WIN);
            final.TextScore = Obj<Text>("FinalText", root).gameObject;
            // The fact clicks this object twice. With no item lit the click costs nothing; with
            // item 7 lit it costs a heart.
            var destructor = Obj<DestructorScript>("Destructor_7", root).gameObject;

            // The logic sits under Main_Castle and starts only when Task_To_Castle shows it.
            var g = Obj<Game04_GameLogic>("Logic", nav.Main_Castle);
            GameObject O(string n, bool active = false) => Obj(n, root, active);
            g.CameraControler = O("Camera");
            // PanelWakeUp shows the chosen player only.
            g.PlayerControler = Obj<Animator>("Daniel3D", root, false).gameObject;
            g.PlayerControler_Vicky = Obj<Animator>("Vicky3D", root, false).gameObject;
            g.Ui_Score = Obj<Text>("Score", root).gameObject;
            g.PanelAnimator = Obj<Animator>("Panel", root, false).gameObject;
            g.TextPanel = Obj<Text>("Riddle", root);
            g.MyPanels = Many(6, i => Sprite("panel" + i));
            g.MyPanelIcon = Many(9, i => Sprite("icon" + i));
            g.PanelIcon = Many(6, i => Obj<Image>("Icon" + i, root).gameObject);
            g.PanelImage = Obj<Image>("PanelImage", root).gameObject;
            g.MyAudioSrc = Obj<AudioSource>("Voice", root);
            g.MyClips = Many(6, i => Clip("riddle" + i));
            g.MyClips_items = Many(6, i => Clip("item" + i));
            g.MyEndClip = Clip("end");
            // Nine items, each with a light check and a click handler; MyLightText, LightItem,
            // MagicItem and Colliders_ are indexed the same way.
            g.MyItems = Many(9, i =>
            {
                var item = Obj<Renderer>("Item_" + i, root).gameObject;
                item.AddComponent<CheckItemLight>();
                item.AddComponent<ItemClicked>();
                return item;
            });
            g.PapyrusBtn = Btn("Papyrus", root);
            papyrus.Papyrus_btn = g.PapyrusBtn.GetComponent<Button>();
            g.MyHearts = Many(2, i => O("Heart" + i, true));
            g.Colliders_ = Many(9, i => O("Collider" + i, true));
            g.AnimatedCamera = O("AnimatedCamera");
            g.MyLightText = Many(9, i => new Texture());
            g.MyLightTextDefault = Many(9, i => new Texture());
            g.LightItem = Many(9, i => O("Light" + i));
            g.MagicItem = Many(9, i => O("Magic" + i));
            g.ButtonPlay = Btn("Play", root);
            var stick = Obj<StickPlayerController>("TouchControl", root);
            g.TouchControl = stick.gameObject;

            root.SetActive(true);
            EngineLoop.Frame();
            // Choosing Vicky puts her avatar sprites (index 1) in both Current images, locks her
            // button and enables Start.
            sel.VickyChoiceFunction();
            Assert.Same(sel.MyPlayersAvatar[1], sel.CurrentSprite[0].sprite);
            Assert.Same(sel.MyPlayersAvatar_InGame[1], sel.CurrentSprite[1].sprite);
            Assert.False(sel.VickyBtn.GetComponent<Button>().interactable);
            Assert.True(sel.StartBtn.GetComponent<Button>().interactable);
            // Entering the castle shows the animated camera and disables the stick. After 10.1 s
            // the panel shows score 1/6 and plays the first riddle's clip.
            nav.Task_To_Castle();
            EngineLoop.Frame();
            Assert.True(g.AnimatedCamera.activeSelf);
            Assert.False(stick.enabled);

            EngineLoop.Run(10.1f);
            var order = Randomize_Game_04.MyVars.MyRandomArray_6;
            Assert.False(g.AnimatedCamera.activeSelf);
            Assert.True(g.PanelAnimator.activeSelf);
            Assert.Equal("1/6", Shown(g.Ui_Score));
            Assert.Same(g.MyClips[order[0]], g.MyAudioSrc.clip);
            // Sending the panel away re-enables the stick within 0.6 s and shows the papyrus
            // button, which the switch then locks and unlocks.
            g.PanelGoAway();
            EngineLoop.Run(0.6f);
            Assert.True(stick.enabled);
            Assert.True(g.PapyrusBtn.activeSelf);
            papyrus.Papyrus_btn_Disable();
            Assert.False(papyrus.Papyrus_btn.interactable);
            papyrus.Papyr_btn_Enable();
            Assert.True(papyrus.Papyrus_btn.interactable);

            // Items 6 to 8 answer no riddle; clicks count only on a lit item.
            var item6 = g.MyItems[6];
            // A click without a lit item costs no heart.
            item6.SendMessage("OnMouseDown");
            destructor.SendMessage("OnMouseDown");
            EngineLoop.Frame();
            Assert.True(g.MyHearts[0].activeSelf);
            // Hovering lights item 6 and sets its default texture; leaving puts out the light and
            // sets its light texture.
            item6.SendMessage("OnTriggerEnter");
            Assert.True(g.LightItem[6].activeSelf);
            Assert.Same(g.MyLightTextDefault[6], item6.GetComponent<Renderer>().material.mainTexture);
            item6.SendMessage("OnTriggerExit");
            Assert.False(g.LightItem[6].activeSelf);
            Assert.Same(g.MyLightText[6], item6.GetComponent<Renderer>().material.mainTexture);
            // Pick hovers an item and then clicks it, which is the order a real pick has.
            void Pick(GameObject item)
            {
                item.SendMessage("OnTriggerEnter");
                item.SendMessage("OnMouseDown");
            }
            // Picking decoy item 6 costs the first heart, switches off its collider and plays the
            // wrong sound.
            Pick(item6);
            EngineLoop.Frame();
            Assert.False(g.MyHearts[0].activeSelf);
            Assert.False(g.Colliders_[6].activeSelf);
            Assert.Same(snd.Wrong_Sound, snd.AudioContainer.clip);
            g.MyItems[7].SendMessage("OnTriggerEnter");
            destructor.SendMessage("OnMouseDown");
            Assert.False(g.MyHearts[1].activeSelf);

            // Six rounds in riddle order, each after the first starting by closing the panel.
            // Worked example for i = 0: 3.1 s after the pick the score reads 2/6, the panel and
            // icon 0 show riddle order[0], and the clip moves to order[1].
            for (int i = 0; i < 6; i++)
            {
                if (i > 0)
                {
                    g.PanelGoAway();
                    EngineLoop.Run(0.6f);
                }
                Pick(g.MyItems[order[i]]);
                EngineLoop.Run(3.1f);
                if (i == 0)
                {
                    Assert.Equal("2/6", Shown(g.Ui_Score));
                    Assert.Same(g.MyPanels[order[0]], g.PanelImage.GetComponent<Image>().sprite);
                    Assert.Same(g.MyPanelIcon[order[0]], g.PanelIcon[0].GetComponent<Image>().sprite);
                    Assert.Same(g.MyClips[order[1]], g.MyAudioSrc.clip);
                }
            }
            // After the sixth item, the end text shows with 6/6. Sending the panel away then ends
            // on the win screen, and the final score repeats 6/6.
            Assert.Equal("Well done! Tech is free now!", g.TextPanel.text);
            Assert.Equal("6/6", Shown(g.Ui_Score));
            g.PanelGoAway();
            EngineLoop.Run(0.6f);
            Assert.True(nav.END_WIN.activeSelf);
            Assert.False(nav.Main_Castle.activeSelf);
            Assert.Equal("6/6", Shown(final.TextScore));
        }

        [Fact]
        public void CloseTouchControl_HidesAndShowsThePadOnlyInTheCastleWithNoPopup()
        {
            NewScene();
            // The fact sets no fields on CloseTouchControl. It builds Castle with children C0 to
            // C5 and Canvas with P0 to P5, and P5 starts hidden. C5 is expected to hide on close,
            // to come back on open only while P5 is hidden, and to stay shown on close once C2 is
            // hidden.
            GameObject castle = Obj("Castle"), canvas = Obj("Canvas");
            var inCastle = Many(6, i => Obj("C" + i, castle));
            var onCanvas = Many(6, i => Obj("P" + i, canvas, i != 5));
            var touch = Obj<CloseTouchControl>("Touch");
            touch.CloseControl();
            Assert.False(inCastle[5].activeSelf);
            onCanvas[5].SetActive(true);
            touch.OpenControl();
            Assert.False(inCastle[5].activeSelf);
            onCanvas[5].SetActive(false);
            touch.OpenControl();
            Assert.True(inCastle[5].activeSelf);
            inCastle[2].SetActive(false);
            touch.CloseControl();
            Assert.True(inCastle[5].activeSelf);
        }

        // ---- Game_05: the survival round (Lesson 27) ----

        static (Game_05_Navigation nav, Game_05_GameLogic g, SelectedPlayer_5 sel) Island()
        {
            NewScene();
            var root = Obj("Game", null, false);
            var nav = Nav<Game_05_Navigation>(root);
            var snd = Obj<SoundManager_Game_05>("Sounds", root);
            snd.AudioContainer = Obj<AudioSource>("Fx", root);
            var sel = Obj<SelectedPlayer_5>("Choice", root);
            sel.DanielBtn = Btn("Daniel", root);
            sel.VickyBtn = Btn("Vicky", root);
            sel.StartBtn = Btn("Start", root);
            sel.Avatar_img = Obj("Avatar", root, false);
            sel.MyPlayersAvatar = Many(2, i => Sprite("avatar" + i));
            sel.CurrentSprite = Many(2, i => Obj<Image>("Current" + i, root));

            // The logic sits under Main_Castle_Out_UI_3D, hidden until Task_To_Castle shows it.
            var g = Obj<Game_05_GameLogic>("Logic", nav.Main_Castle_Out_UI_3D);
            GameObject O(string n, bool active = false) => Obj(n, root, active);
            g.Ui_Score = Obj<Text>("Score", root).gameObject;
            g.CameraControler = O("Camera");
            g.PlayerControler = O("Daniel3D");
            g.PlayerControler_Vicky = O("Vicky3D");
            g.Checked_Ticks = Many(4, i => O("Tick" + i));
            g.Hearts_UI = Many(3, i => O("Heart" + i, true));
            g.Task_UI_Bottom = Many(4, i => Btn("Bottom" + i, root));
            g.Task_UI_Panel = Many(4, i => O("Panel" + i));
            g.Task_3D = Many(4, i => O("Task3D" + i));
            g.TaskInfo = Many(4, i => Clip("task" + i));
            g.CorrectSound = Clip("correct");
            g.WrongSound = Clip("wrong");
            g.MyAudioSource = Obj<AudioSource>("Voice", root);
            g.TouchControler = Obj<StickPlayerController>("TouchControl", root).gameObject;
            // Field names are built per task. For example, q = 3 sets FishingItems_3D,
            // FishingItems_3D_Animated, FishingAfterAction_3D and FishingAnimTime, plus
            // Options_FishTask, Options_FishText, Options_FishTask_Solved and Audio_FishTask.
            void Set(string field, object value) => typeof(Game_05_GameLogic).GetField(field).SetValue(g, value);
            string[] tasks = { "Coco", "Fire", "Shelter", "Fishing" }, options = { "Coco", "Fire", "Shelter", "Fish" };
            for (int q = 0; q < 4; q++)
            {
                string t = tasks[q], o = options[q];
                // Each task has three clickable items, each with a BoxCollider, a click handler
                // and a sibling named after the item plus "MyOrb".
                Set(t + "Items_3D", Many(3, k =>
                {
                    var item = O(t + "_" + k, true);
                    item.AddComponent<BoxCollider>();
                    item.AddComponent<Game5_ItemClicked>();
                    O(item.name + "MyOrb", true);
                    return item;
                }));
                Set(t + "Items_3D_Animated", Many(3, k => O(t + "Anim" + k)));
                Set(t + "AfterAction_3D", Many(3, k => O(t + "After" + k)));
                // Every item animation lasts 1 s, so the 1.7 s waits below pass it.
                Set(t + "AnimTime", new float[] { 1, 1, 1 });
                Set("Options_" + o + "Task", Many(3, k => Btn(o + "Option" + k, root)));
                Set("Options_" + o + "Text", Many(3, k => Btn(o + "Text" + k, root)));
                Set("Options_" + o + "Task_Solved", Many(3, k => O(o + "Solved" + k)));
                Set("Audio_" + o + "Task", Many(3, k => Clip(o + k)));
            }
            root.SetActive(true);
            EngineLoop.Frame();
            return (nav, g, sel);
        }

        [Fact]
        public void Survival_ItemsInOrderSolveTheFourTasks_Win()
        {
            var (nav, g, sel) = Island();
            var stick = g.TouchControler.GetComponent<StickPlayerController>();
            sel.VickyChoiceFunction();
            Assert.Same(sel.MyPlayersAvatar[1], sel.CurrentSprite[1].sprite);
            Assert.False(sel.VickyBtn.GetComponent<Button>().interactable);
            Assert.True(sel.StartBtn.GetComponent<Button>().interactable);
            nav.Task_To_Castle();
            EngineLoop.Frame();

            // For each of the four tasks, after 0.2 s the score reads q + 1 out of 4. The task
            // panel is open, the pad is hidden and the task's info clip is loaded.
            for (int q = 0; q < 4; q++)
            {
                EngineLoop.Run(0.2f);
                Assert.Equal(q + 1 + "/4", Shown(g.Ui_Score));
                Assert.True(g.Task_UI_Panel[q].activeSelf);
                Assert.False(g.TouchControler.activeSelf);
                Assert.Same(g.TaskInfo[q], g.MyAudioSource.clip);
                if (q == 0)
                {
                    Assert.True(g.PlayerControler_Vicky.activeSelf);
                    Assert.False(g.PlayerControler.activeSelf);
                    g.dictionary_3D[0][0].SendMessage("OnMouseDown"); // the panel is open: no click
                    Assert.False(g.dictionary_Solved[0][0].activeSelf);
                    g.Open_Task_panel(); // a bottom task button, with the pad already hidden
                    Assert.False(stick.enabled);
                }
                // Closing the panel shows the pad again and enables its stick.
                g.Close_Task_panel();
                Assert.True(g.TouchControler.activeSelf);
                Assert.True(stick.enabled);
                // The items are clicked in order. Each click shows its solved option, and after
                // 1.7 s its after-action object. The clip moves to the next item's audio, e.g. k =
                // 0 gives dictionary_Audio[q][1], and after the third item it is the correct
                // sound.
                for (int k = 0; k < 3; k++)
                {
                    g.dictionary_3D[q][k].SendMessage("OnMouseDown");
                    Assert.True(g.dictionary_Solved[q][k].activeSelf);
                    EngineLoop.Run(1.7f);
                    Assert.True(g.dictionary_3D_After_Action[q][k].activeSelf);
                    Assert.Same(k < 2 ? g.dictionary_Audio[q][k + 1] : g.CorrectSound, g.MyAudioSource.clip);
                    g.Close_Task_panel();
                }
                Assert.True(g.Checked_Ticks[q].activeSelf);
            }
            // After the fourth task the win screen replaces the castle, and the first after-action
            // object of the last task and Vicky are hidden.
            Assert.False(g.dictionary_3D_After_Action[3][0].activeSelf);
            Assert.True(nav.END_WIN.activeSelf);
            Assert.False(nav.Main_Castle.activeSelf);
            Assert.False(g.PlayerControler_Vicky.activeSelf);
        }

        [Fact]
        public void Survival_ItemsOutOfOrderCostHearts_ThirdLoses()
        {
            var (nav, g, _) = Island();
            nav.Task_To_Castle();
            EngineLoop.Run(0.2f);
            g.Close_Task_panel();
            // None of these three items is first in its task's order. Each costs a heart, loses
            // its collider and plays the wrong sound, and the third ends on the lose screen.
            var items = new[] { g.dictionary_3D[0][1], g.dictionary_3D[0][2], g.dictionary_3D[1][2] };
            items[0].SendMessage("OnMouseDown");
            Assert.False(g.Hearts_UI[0].activeSelf);
            Assert.True(g.Hearts_UI[1].activeSelf);
            Assert.False(items[0].GetComponent<BoxCollider>().enabled);
            Assert.Same(g.WrongSound, g.MyAudioSource.clip);
            items[1].SendMessage("OnMouseDown");
            Assert.False(nav.END_LOSE.activeSelf);
            items[2].SendMessage("OnMouseDown");
            Assert.All(g.Hearts_UI, h => Assert.False(h.activeSelf));
            Assert.True(nav.END_LOSE.activeSelf);
            Assert.False(nav.Main_Castle.activeSelf);
        }

        // ---- Game_06: the eco quiz (Lesson 34) ----

        [Fact]
        public void EcoQuiz_AnswerPlaysTreeAndVideoAtSliderVolume_ThreeWrongLose()
        {
            NewScene();
            var root = Obj("Game", null, false);
            var nav = Nav<Game_06_Navigation>(root);
            var settings = Obj<SettingsManager_Game06>("Settings", root);
            settings.Slider_01 = Obj<Slider>("MasterSlider", root);
            settings.UMP_Player = nav.UMP_Intro;
            // The logic sits under Main_Echo, hidden until Task_To_Echo shows it.
            var g = Obj<Game_06_GameLogic>("Logic", nav.Main_Echo);
            GameObject O(string n, bool active = false) => Obj(n, root, active);
            Animator A(string n, bool active = true) => Obj<Animator>(n, root, active);
            g.MyAudioContainer = Obj<AudioSource>("Voice", root);
            g.AudioQuestions = Many(6, i => Clip("question" + i));
            g.TreeStateS = O("Tree", true);
            g.MenuBtns = Many(6, i => Btn("Room" + i, root));
            g.MenuEcho_Buttons = A("Menu").gameObject;
            g.Btn_Container = Many(6, i => O("Answers" + i));
            g.Btns_0 = Many(6, i => Obj<Button>("First" + i, root));
            g.Btns_1 = Many(6, i => Obj<Button>("Second" + i, root));
            g.MyMainBg = A("Bg");
            g.MyRoom = A("RoomAnim");
            g.QuestionCont = A("QuestionAnim");
            g.TreeAnimator = A("TreeAnim");
            g.PanelTree = A("PanelTree");
            g.VideoPanel = A("VideoPanel", false).gameObject;
            g.MyRoomBG = Obj<Image>("RoomBg", root, false).gameObject;
            g.MyRooms = Many(6, i => Sprite("room" + i));
            g.Xticks = Many(6, i => O("X" + i));
            g.Replay_Video = Btn("Replay", root);
            g.VideoContainer = Obj<UniversalMediaPlayer>("Video", root).gameObject;
            g.MainTicks = Many(6, i => O("Tick" + i));
            g.MainTicksX = Many(6, i => O("Cross" + i));
            g.RoomTick = O("RoomTick");
            g.RoomTickX = O("RoomTickX");
            g.ScoreText = Obj<Text>("Score", root).gameObject;
            g.Hearts_ = Many(3, i => O("Heart" + i, true));
            g.QuestionText = Obj<Text>("QuestionText", root).gameObject;
            var video = g.VideoContainer.GetComponent<UniversalMediaPlayer>();
            // A room counts as open when its menu button is interactable.
            bool Open(int room) => g.MenuBtns[room].GetComponent<Button>().interactable;
            void Round(int answer)
            {
                // One round: zoom into the open room, wait 1.1 s, answer, then wait 4.7 s for the
                // tree and video.
                g.ZoomToRoom();
                EngineLoop.Run(1.1f);
                g.ButtonPressed(answer);
                EngineLoop.Run(4.7f);
            }

            root.SetActive(true);
            EngineLoop.Frame();
            // The slider is set before the round starts; a value of -20 is expected to give video
            // volume 60.
            settings.Slider_01.value = -20;
            nav.Task_To_Echo();
            EngineLoop.Frame();
            // At the start the score reads 1/6, and only room 0 is open.
            Assert.Equal("1/6", Shown(g.ScoreText));
            Assert.True(Open(0));
            Assert.False(Open(1));

            // Answer 0 is right for the first question. It locks the other answer, plays tree
            // state C0, counts one point in Scoraki and plays Video_01 at volume 60. The end of
            // the video enables replay.
            Round(0);
            Assert.Equal("What should you take to school with you? A lunchbox or a plastic bag?", Shown(g.QuestionText));
            Assert.Same(g.MyRooms[0], g.MyRoomBG.GetComponent<Image>().sprite);
            Assert.False(g.Btns_1[0].interactable);
            Assert.True(g.TreeAnimator.GetCurrentAnimatorStateInfo(0).IsName("C0"));
            Assert.Equal(1, nav.Scoraki);
            Assert.Equal(MainSettings.Instance.DEFAULT_PATH + "/Lesson34/GameAssets/App_06/Video_01.mp4", video.Path);
            Assert.Equal(60f, video.Volume);
            Assert.True(video.IsPlaying);
            g.OnEndReachedVideo();
            Assert.True(g.Replay_Video.GetComponent<Button>().interactable);

            // Each pair is a question index and the wrong answer given to it. After OK_Continue
            // and 1.1 s, room q opens, room q - 1 locks, and question q - 1 gets a tick if it was
            // right or a cross if it was wrong. Each wrong answer hides heart q - 1.
            foreach (var (q, wrong) in new[] { (1, 0), (2, 0), (3, 1) })
            {
                g.OK_Continue();
                EngineLoop.Run(1.1f);
                Assert.Equal(q + 1 + "/6", Shown(g.ScoreText));
                Assert.True(Open(q));
                Assert.False(Open(q - 1));
                Assert.True((q == 1 ? g.MainTicks : g.MainTicksX)[q - 1].activeSelf);
                Round(wrong);
                Assert.False(g.Hearts_[q - 1].activeSelf);
                g.OnEndReachedVideo();
            }
            // After the third wrong answer the tree is in W1, and question index 3 played
            // Video_04. OK_Continue then ends on the lose screen.
            Assert.True(g.TreeAnimator.GetCurrentAnimatorStateInfo(0).IsName("W1"));
            Assert.EndsWith("/Video_04.mp4", video.Path);
            g.OK_Continue();
            Assert.True(nav.END_LOSE.activeSelf);
            Assert.False(nav.Main_Echo.activeSelf);
        }
    }
}
