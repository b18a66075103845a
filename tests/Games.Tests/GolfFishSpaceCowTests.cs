/*
 * Tests the quiz-based Golf, Fish and SpaceCow games and their helper scripts. Quiz builds a
 * MainManager resumed mid-game with a chosen player and four questions, plus a GamePlayManager
 * subclass of the caller's choosing; Golf adds two players' cameras around a ball. The facts
 * answer through StoreGivenAnswer and the check button, treating "a" as right and "b" as wrong.
 * They then step the engine loop and read Animator states, active cameras and question text. The
 * SpaceCow fact builds its objects directly.
 */
using System;
using System.IO;
using System.Linq;
using lib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    public class GolfFishSpaceCowTests
    {
        /// <summary>The quiz scene resumed into gameplay (four questions "Qi ___", answers "a#b") with its
        /// GamePlayManager T; the root is left inactive for the caller to finish and activate.</summary>
        static (MainManager mm, T gp, GameObject root) Quiz<T>(int player) where T : GamePlayManager
        {
            // Each call saves into a new temporary folder, so one fact's saved progress is not
            // mixed with another's.
            SaveLoadManager.Instance.SaveFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var data = ScriptableObject.CreateInstance<MultipleChoiceData>();
            // Questions Q0 to Q3, each with a "___" blank. The facts tell which question is shown
            // by its prefix, e.g. "Q1 ".
            data.questions = Many(4, i => "Q" + i + " ___");
            data.answers = Many(4, i => "a#b");
            Obj<SceneData>("SD");
            var root = Obj("Main", null, false);
            var mm = root.AddComponent<MainManager>();
            mm.QuestionText = Obj<Text>("Question", root);
            // All four canvas and camera fields share one object; no fact needs to tell them
            // apart.
            mm.StartSceneCamera = mm.GamePlaySceneCamera = mm.CanvasGamePlay = mm.CanvasIntro = Obj("Canvas", root);
            // Two players, each with an Animator; playerSelected picks which one the facts watch.
            mm.GamePlayPlayers = Many(2, i => Obj<Animator>("Player" + i, root).gameObject);
            mm.Save.playerSelected = player;
            mm.Save.gamePlayState = true;
            var gp = Obj<T>("GamePlay", root);
            gp.checkBtn = Obj<Button>("Check", root);
            gp.continueButton = Obj<Button>("Continue", root);
            gp.continueButton.gameObject.AddComponent<Animator>();
            gp.answerTextPrefab = Obj<Text>("Answer", root, false);
            // Empty button and panel arrays, so these quizzes run without them.
            gp.answerBtns = new Button[0];
            gp.panels = new CanvasGroup[0];
            return (mm, gp, root);
        }

        /// <summary>
        /// True when layer 0 of c's Animator is currently in the named state.
        /// </summary>
        static bool Plays(Component c, string state) => c.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);

        /// <summary>Two players' cameras; the follow cameras sit at (0, 1, -2) under a rig moved to x = 10
        /// and follow the ball at (0, 0, 10).</summary>
        static Transform Golf(GolfGamePlayManager gp)
        {
            // The ball sits at (0, 0, 10) and the rig at x = 10, so each follow camera starts at
            // world position (10, 1, -2). The follow, win and lose cameras start hidden, and the
            // idle cameras start shown.
            var ball = Obj("Ball").transform;
            ball.position = new Vector3(0, 0, 10);
            var rig = Obj("Rig");
            rig.transform.position = new Vector3(10, 0, 0);
            gp.MyFollowCameras = Many(2, i =>
            {
                var f = Obj<FollowTarget>("Follow" + i, rig, false);
                f.Target = ball;
                f.transform.localPosition = new Vector3(0, 1, -2);
                return f.gameObject;
            });
            gp.MyIdleCameras = Many(2, i => Obj("Idle" + i));
            gp.MyWinCameras = Many(2, i => Obj("Win" + i, null, false));
            gp.MyLoseCameras = Many(2, i => Obj("Lose" + i, null, false));
            return ball;
        }

        [Fact]
        public void RightShotPlaysShotWinEndsOnWinCameraWithOneHoleEffectAndSound()
        {
            NewScene();
            var (mm, gp, root) = Quiz<GolfGamePlayManager>(0);
            var ball = Golf(gp);
            ball.gameObject.AddComponent<BallVFX>().HolePrefab = Obj("HoleFx");
            var audio = Obj<AudioManagerGolf>("Audio");
            audio.AudioContainer = audio.gameObject.AddComponent<AudioSource>();
            audio.Ball_In_Sound = Clip("in", 0.8f);
            var hole = Obj("Hole");
            hole.tag = "Hole";
            root.SetActive(true);
            EngineLoop.Frame();

            var player = mm.GamePlayPlayers[0];
            // With the animation number left as built, a right answer plays Shot_Win_1, and the
            // follow camera replaces the idle one.
            gp.StoreGivenAnswer("a");
            gp.checkBtn.onClick.Invoke();
            Assert.True(Plays(player.transform, "Shot_Win_1"));
            Assert.True(gp.MyFollowCameras[0].activeSelf);
            Assert.False(gp.MyIdleCameras[0].activeSelf);

            // Two hole contacts half a second apart: the 0.8 s sound plays once and is over by 1 s.
            var contact = new Collision(hole, new ContactPoint(ball.position, Vector3.up));
            // SendMessage calls the ball's OnCollisionEnter handlers directly with a contact
            // against an object tagged Hole.
            ball.gameObject.SendMessage("OnCollisionEnter", contact);
            Assert.True(audio.AudioContainer.isPlaying);
            Assert.Same(audio.Ball_In_Sound, audio.AudioContainer.clip);
            EngineLoop.Run(0.5f);
            ball.gameObject.SendMessage("OnCollisionEnter", contact);
            EngineLoop.Run(0.5f);
            Assert.False(audio.AudioContainer.isPlaying);
            // Despite the two contacts, only one hole effect clone exists.
            Assert.Single(UnityEngine.Object.FindObjectsOfType<GameObject>(), g => g.name == "HoleFx(Clone)");

            // 1.2 s after the shot, the win camera has replaced the follow camera and the player
            // plays Win.
            EngineLoop.Run(0.2f);
            Assert.True(gp.MyWinCameras[0].activeSelf);
            Assert.False(gp.MyFollowCameras[0].activeSelf);
            Assert.True(Plays(player.transform, "Win"));
            // The given answer fills the first answer text.
            Assert.Equal("a", gp.AnswersTextList[0].GetComponent<Text>().text);
            EngineLoop.Run(1.2f);
            // 1.2 s later, the continue button plays ContinueCome.
            Assert.True(Plays(gp.continueButton, "ContinueCome"));
        }

        [Fact]
        public void GolfWrongShotThenContinuePutsFollowCameraBackAtItsLocalPosition()
        {
            NewScene();
            var (mm, gp, root) = Quiz<GolfGamePlayManager>(1);
            Golf(gp);
            // With the animation number set to 2, a wrong answer from player 1 plays Shot_Lose_2.
            gp.CurrentPlayingAnimationNumber = 2;
            root.SetActive(true);
            EngineLoop.Frame();

            var player = mm.GamePlayPlayers[1].transform;
            var follow = gp.MyFollowCameras[1].transform;
            gp.StoreGivenAnswer("b");
            gp.checkBtn.onClick.Invoke();
            Assert.True(Plays(player, "Shot_Lose_2"));
            EngineLoop.Run(1.2f);
            Assert.True(gp.MyLoseCameras[1].activeSelf);
            Assert.False(follow.gameObject.activeSelf);
            // After 1.2 s the lose camera replaces the follow camera, and the follow camera has
            // moved away from its built local position.
            Assert.NotEqual(new Vector3(0, 1, -2), follow.localPosition);

            EngineLoop.Run(4);
            // After a 4 s wait and a continue, the fact allows 1.1 s. By then the follow camera
            // must be back at local (0, 1, -2), the player idle, the idle camera shown and
            // question Q1 displayed.
            gp.continueButton.onClick.Invoke();
            EngineLoop.Run(1.1f);
            Assert.Equal(new Vector3(0, 1, -2), follow.localPosition);
            Assert.True(Plays(player, "idle"));
            Assert.True(gp.MyIdleCameras[1].activeSelf);
            Assert.False(gp.MyLoseCameras[1].activeSelf);
            Assert.StartsWith("Q1 ", mm.QuestionText.text);
        }

        [Fact]
        public void PressedButtonLookForPlayer1AndReset()
        {
            NewScene();
            var mm = Obj<MainManager>("Main");
            mm.SD = mm.gameObject.AddComponent<SceneData>();
            mm.Save.playerSelected = 1;
            // With player 1 selected, only the second button switches to its pressed sprite.
            // player1 is hidden and player2 is shown, and a reset restores the normal sprite.
            var look = Obj<CrazyGolfEnablePressedButton>("Look");
            look.PlayerSelectionButtons = Many(2, i =>
            {
                var b = Obj<Button>("Button" + i);
                b.gameObject.AddComponent<Image>().sprite = Sprite("normal" + i);
                b.spriteState = new SpriteState { pressedSprite = Sprite("pressed" + i) };
                return b;
            });
            look.player1 = Obj("player1");
            look.player2 = Obj("player2", null, false);
            var image = look.PlayerSelectionButtons[1].GetComponent<Image>();

            look.ChangeImageSpriteToPressedSprite();
            Assert.Equal("pressed1", image.sprite.name);
            Assert.Equal("normal0", look.PlayerSelectionButtons[0].GetComponent<Image>().sprite.name);
            Assert.False(look.player1.activeSelf);
            Assert.True(look.player2.activeSelf);
            look.ResetButtonSpriteToInitial();
            Assert.Equal("normal1", image.sprite.name);
        }

        [Fact]
        public void FishContinuesTravel1To3ThenWrapAndShowPlayerAndSkin()
        {
            NewScene();
            var (mm, gp, root) = Quiz<FishGameSceneScript>(1);
            gp.ModeImagesPlayer = Many(2, i => Sprite("mode" + i));
            var fishGo = Obj("Fish", null, false);
            // The fish manager's object starts inactive. Activating it alone already puts the boat
            // in BoatGoToSpot_0, before the quiz root is active.
            var fish = fishGo.AddComponent<Fish_GameManager>();
            fish.Fisher_Boat = Obj<Animator>("Boat").gameObject;
            fish.Fish_Player = Obj<Animator>("FishPlayer").gameObject;
            var bg = Obj<BgTravelChecl>("Bg");
            fish.MyBoatAnimator = bg.gameObject.AddComponent<Animator>();
            var playerImage = Obj<Image>("PlayerImage");
            playerImage.gameObject.AddComponent<DynamicPlayer>();
            var skins = Many(3, i => Sprite("skin" + i));
            var body = Obj("Body");
            // Each of the eight skin parts gets an Image and an Animator. Its Sprite[] fields get
            // the three skins, and any GameObject field gets a new Image named Cover, so every
            // Image under body should show the current skin.
            foreach (var t in new[] { typeof(FishEye_Skin), typeof(FishEye_Skin_1), typeof(CurrentFishSkinDownMouth), typeof(CurrentFishSkinOura),
                typeof(CurrentFishSkinFtero), typeof(CurrentFishSkinBody), typeof(CurrentFishSkinDownRightLeg), typeof(CurrentFishSkinDownFteroLeft) })
            {
                var go = Obj<Image>(t.Name, body).gameObject;
                go.AddComponent<Animator>();
                var part = go.AddComponent(t);
                foreach (var f in t.GetFields())
                    if (f.FieldType == typeof(Sprite[])) f.SetValue(part, skins);
                    else if (f.FieldType == typeof(GameObject)) f.SetValue(part, Obj<Image>("Cover", body).gameObject);
            }
            fishGo.SetActive(true);
            Assert.True(Plays(fish.Fisher_Boat.transform, "BoatGoToSpot_0"));
            root.SetActive(true);
            EngineLoop.Frame();
            // Two frames pass before the first question, Q0, shows.
            EngineLoop.Frame();
            Assert.StartsWith("Q0 ", mm.QuestionText.text);

            // Three rounds, the second answered wrong. The boat hooks right or wrong, and the
            // continue button comes in after 1.1 s. Continuing plays background travel k with the
            // boat travelling, and CheckBgTravelEnd idles the boat and shows question Qk.
            for (int k = 1; k <= 3; k++)
            {
                gp.StoreGivenAnswer(k == 2 ? "b" : "a");
                gp.checkBtn.onClick.Invoke();
                Assert.True(Plays(fish.Fisher_Boat.transform, k == 2 ? "BoatGoHook_Wrong" : "BoatGoHook_Correct"));
                EngineLoop.Run(1.1f);
                Assert.True(Plays(gp.continueButton, "ContinueCome"));
                gp.continueButton.onClick.Invoke();
                Assert.True(Plays(bg, k.ToString()));
                Assert.True(Plays(fish.Fisher_Boat.transform, "BoatTravelling"));
                bg.CheckBgTravelEnd();
                Assert.True(Plays(fish.Fisher_Boat.transform, "Boat_Idle"));
                Assert.StartsWith("Q" + k + " ", mm.QuestionText.text);
            }
            // The tenth travel is "10", and the one after starts again at "1".
            for (int k = 4; k <= 11; k++) fish.WhateverDoContinueBtn();
            Assert.True(Plays(bg, "1"));

            // SetPlayer with player 1 shows the mode1 image. The parts start on skin0, and
            // SkinFishChange(2) moves every part to skin2.
            DynamicPlayer.Instance.SetPlayer();
            Assert.Equal("mode1", playerImage.sprite.name);
            Assert.All(body.GetComponentsInChildren<Image>(), i => Assert.Equal("skin0", i.sprite.name));
            fish.SkinFishChange(2);
            Assert.All(body.GetComponentsInChildren<Image>(), i => Assert.Equal("skin2", i.sprite.name));
        }

        [Fact]
        public void SpaceCowChoiceCanvasShipsDoorsAndResultRows()
        {
            NewScene();
            var start = Obj<StartMainGame>("Start");
            start.Canvas_PlayerChoice = Obj("PlayerChoice");
            start.Canvas_GamePlay = Obj("GamePlay", null, false);
            start.PlayerContent = Obj("PlayerContent", null, false);
            start.DoorManager = Obj<Animator>("Doors");
            var check = Obj<EnableDisableCheck>("Ships");
            // Ship 1 starts hidden and ship 2 starts non-interactable. Disabling the choice canvas
            // must leave all three ships shown and clickable.
            check.SpaceShips = Many(3, i => Obj<Button>("Ship" + i, check.gameObject, i != 1).gameObject);
            check.SpaceShips[2].GetComponent<Button>().interactable = false;
            EngineLoop.Frame();

            start.Canvas_PlayerChoiceDisable();
            Assert.All(check.SpaceShips, s => Assert.True(s.activeSelf && s.GetComponent<Button>().interactable));
            Assert.False(start.Canvas_PlayerChoice.activeSelf);
            Assert.True(start.PlayerContent.activeSelf);
            // CloseDoors plays door_close. StartMainGameFunction then hides the player content and
            // shows the gameplay canvas.
            start.CloseDoors();
            Assert.True(Plays(start.DoorManager, "door_close"));
            start.StartMainGameFunction();
            Assert.False(start.PlayerContent.activeSelf);
            Assert.True(start.Canvas_GamePlay.activeSelf);

            // A result row's dropdown puts each " ... " part of the picked option in its blank;
            // the list jumps back to the top each time it is shown.
            var row = Obj<SpaceCowQuestionContainer>("Row");
            row.questionText = Obj<Text>("Question", row.gameObject);
            // Two blanks sit under the question text and are filled in child order.
            var blanks = Many(2, i => Obj<Text>("Blank" + i, row.questionText.gameObject));
            row.dropdown = Obj<Dropdown>("Dropdown", row.gameObject);
            // The only Text under the dropdown holds "cat ... dog". The change handler splits it
            // into "cat" and "dog", one for each blank.
            Obj<Text>("Caption", row.dropdown.gameObject).text = "cat ... dog";
            row.OnDropDownValueChange();
            Assert.Equal(new[] { "cat", "dog" }, blanks.Select(b => b.text));
            // The scrollbar starts inactive with value 0.2. Activating it must reset the value to
            // 1.
            var bar = Obj<Scrollbar>("Scrollbar", null, false);
            bar.gameObject.AddComponent<SpaceCowScrollbarScript>();
            bar.value = 0.2f;
            bar.gameObject.SetActive(true);
            Assert.Equal(1f, bar.value);
        }
    }
}
