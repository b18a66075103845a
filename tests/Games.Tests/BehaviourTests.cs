/*
 * Runs the game's small behaviours one at a time on the stub engine. Each test starts a fresh
 * scene with NewScene, builds the objects and references the behaviour's scene would give it,
 * advances game time with EngineLoop, and asserts on text, transforms, active flags, animator
 * states and component fields. Behaviours that exist in several copies run as a Theory over their
 * types. Set and CallMyVars reach their same-named fields, and the method on their static MyVars,
 * by reflection, so one body checks every copy. Most tests wire references before the first
 * EngineLoop.Frame, so the behaviour finds them on its first frame.
 */
using System;
using System.Linq;
using UMP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    /// <summary>The small behaviours, each set up as its scene holds it.</summary>
    public class BehaviourTests
    {
        // Copies of one behaviour share a test: their same-named members are reached by name.
        static void Set(object o, string field, object value) => o.GetType().GetField(field).SetValue(o, value);
        /// <summary>
        /// Reads the public static field MyVars (the null target means static) and invokes the
        /// named public parameterless method on it. GetField and GetMethod give null for a name
        /// that does not exist, so such a name fails with a NullReferenceException rather than a
        /// clear message.
        /// </summary>
        static void CallMyVars(Type t, string method) { var o = t.GetField("MyVars").GetValue(null); t.GetMethod(method).Invoke(o, null); }
        /// <summary>
        /// Compares by the distance between the vectors, not per component. With the default 0.01,
        /// an expected (1.05,1.05,1.05) against an actual (1.055,1.05,1.05) passes, since the
        /// distance is 0.005.
        /// </summary>
        static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f) =>
            Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, got {actual}");
        /// <summary>
        /// Asks only about the current state of layer 0, so a call is judged by what the animator
        /// reports right after it.
        /// </summary>
        static bool Plays(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);

        // Text and fades
        [Theory]
        [InlineData(typeof(TypeWriterEffect), "fullText")]
        [InlineData(typeof(TypeWriterEffect1), "fullText1")]
        [InlineData(typeof(Game_04_TypeWriter), "fullText1")]
        public void TypeWriterAddsOneLetterPerDelay(Type writer, string field)
        {
            NewScene();
            var go = Obj("Caption", active: false);
            var text = go.AddComponent<Text>();
            // Set goes by field name, so each writer type in the InlineData must have a public
            // field with the name given beside it; the name differs between the copies.
            Set(go.AddComponent(writer), field, "Hi");
            go.SetActive(true);
            // One frame after activation the caption must still be empty, so no letter appears
            // before the first delay.
            EngineLoop.Frame();
            Assert.Equal("", text.text);
            // After 0.15 s exactly one letter shows, and 0.1 s later both, so letters are added
            // over time and not all at once.
            EngineLoop.Run(0.15f);
            Assert.Equal("H", text.text);
            EngineLoop.Run(0.1f);
            Assert.Equal("Hi", text.text);
        }

        [Fact]
        public void UIFaderFadesInOverOneSecondAndOut()
        {
            NewScene();
            var fader = Obj<UIFader>("Canvas");
            // The same CanvasGroup is both the fader's uiElement and the value checked, starting
            // at alpha 0.
            var group = fader.uiElement = fader.gameObject.AddComponent<CanvasGroup>();
            group.alpha = 0;
            fader.uiTask = Obj("Task");
            fader.uiStart = Obj("Start");
            // Half a second in, alpha is about 0.5, which from a start of 0 fits a steady fade
            // over about one second; at 1.05 s in total it is exactly 1.
            EngineLoop.Run(0.5f);
            Assert.InRange(group.alpha, 0.45f, 0.55f);
            EngineLoop.Run(0.55f);
            Assert.Equal(1f, group.alpha);
            // The fade-out is started through the static UIFader.MyVars, not the local fader; the
            // group reaching 0 after 1.05 s shows that MyVars drives this same group.
            UIFader.MyVars.FadeOut();
            EngineLoop.Run(1.05f);
            Assert.Equal(0f, group.alpha);
            UIFader.MyVars.DisableUiTaskAndStart();
            Assert.False(fader.uiTask.activeSelf || fader.uiStart.activeSelf);
        }

        [Fact]
        public void ButtonAlivePulsesByFiveHundredths()
        {
            NewScene();
            var button = Obj<ButtonAliveScript>("PlayBtn").transform;
            // At 0.85 s every axis of the scale is 1.05, and 0.8 s later it is back to 1, the two
            // ends of the pulse.
            EngineLoop.Run(0.85f);
            Near(Vector3.one * 1.05f, button.localScale);
            EngineLoop.Run(0.8f);
            Near(Vector3.one, button.localScale);
        }

        // Camera and motion
        [Fact]
        public void FollowTargetClosesOnTheOffsetAndLooksAtTarget()
        {
            NewScene();
            var cam = Obj<FollowTarget>("Camera");
            cam.Target = Obj("Ball").transform;
            // A target at z=10 with offset (0,2,-5) gives a goal of (0,2,5). After 2 s the camera
            // must be within 0.01 of it, and its forward is (0,-2,5) normalised, the direction
            // from (0,2,5) to (0,0,10).
            cam.Target.position = new Vector3(0, 0, 10);
            cam.offset = new Vector3(0, 2, -5);
            EngineLoop.Run(2);
            Near(new Vector3(0, 2, 5), cam.transform.position);
            Near(new Vector3(0, -2, 5).normalized, cam.transform.forward);
            // With FollowTarg cleared, the camera keeps its place for a frame although the target
            // moved to the origin.
            FollowTarget.MyVars.FollowTarg = false;
            cam.Target.position = Vector3.zero;
            EngineLoop.Frame();
            Near(new Vector3(0, 2, 5), cam.transform.position);
        }

        [Fact]
        public void FollowCameraEasesRoundToTheTargetsYaw()
        {
            NewScene();
            var cam = Obj<FollowCamera_New>("Camera");
            cam.transform.position = new Vector3(0, 2, -5);
            cam.damping = 6;
            cam.target = Obj("Player");
            // The target faces yaw 90. After one frame the camera yaw is near 9, a tenth of the
            // way round. After one second the camera stands at (-5,2,0), its start (0,2,-5) turned
            // 90 degrees about the y axis.
            cam.target.transform.rotation = Quaternion.Euler(0, 90, 0);
            EngineLoop.Frame();
            Assert.InRange(cam.transform.eulerAngles.y, 8.9f, 9.1f);
            EngineLoop.Run(1);
            Near(new Vector3(-5, 2, 0), cam.transform.position, 0.05f);
        }

        [Fact]
        public void MouseTurnsTheTargetAndTheCameraOrbits()
        {
            NewScene();
            var cam = Obj<MouseAimCamera>("Camera");
            cam.transform.position = new Vector3(0, 0, -10);
            cam.target = Obj("Player");
            // Mouse X held at 1 for 0.3 s turns the target to yaw 90. The camera, started at
            // (0,0,-10), orbits to (-10,0,0) and faces +x, toward the origin.
            EngineLoop.SetAxis("Mouse X", 1);
            EngineLoop.Run(0.3f);
            EngineLoop.SetAxis("Mouse X", 0);
            Assert.InRange(cam.target.transform.eulerAngles.y, 89.9f, 90.1f);
            Near(new Vector3(-10, 0, 0), cam.transform.position);
            Near(new Vector3(1, 0, 0), cam.transform.forward);
        }

        [Fact]
        public void AimingBehavioursTurnTheirObjects()
        {
            NewScene();
            var look = Obj<LookAtExample>("Look");
            look.transform.position = new Vector3(5, 0, 0);
            look.target = Obj("Target").transform;
            look.target.position = new Vector3(5, 0, 3);
            var fire = Obj<BillboardFire>("Fire");
            fire.camTransformDaniel = Obj("Daniel").transform;
            fire.camTransformDaniel.rotation = Quaternion.Euler(0, 30, 0);
            fire.camTransformVicky = Obj("Vicky").transform;
            var spin = Obj<RotationCylinder>("Cylinder");
            // Ten frame times. LookAtExample at (5,0,0) must face its target at (5,0,3), so its
            // forward is +z. The fire must share Daniel's forward at yaw 30. The cylinder's yaw
            // must reach 40.
            EngineLoop.Run(10 * EngineLoop.FrameTime);
            Near(new Vector3(0, 0, 1), look.transform.forward);
            Near(fire.camTransformDaniel.forward, fire.transform.forward);
            Assert.InRange(spin.transform.eulerAngles.y, 39.9f, 40.1f);
        }

        [Fact]
        public void ArrowKeysSpinTheWheelAndDriveTheMotionAmount()
        {
            NewScene();
            var wheel = Obj<ExampleWheelController>("Wheel");
            wheel.gameObject.AddComponent<Rigidbody>();
            wheel.acceleration = 600;
            wheel.motionVectorRenderer = Obj<Renderer>("Blur");
            // Reads the _MotionAmount float from the blur renderer's material, where the
            // controller writes the motion amount.
            float Amount() => wheel.motionVectorRenderer.material.GetFloat(Shader.PropertyToID("_MotionAmount"));
            EngineLoop.Hold(KeyCode.UpArrow, true);
            EngineLoop.Frame();
            // One frame of Up gives a value between 0.01 and 0.2. After 0.1 s more it stays at
            // exactly 0.25, and 0.2 s of Down brings it to exactly -0.25.
            Assert.InRange(Amount(), 0.01f, 0.2f);
            EngineLoop.Run(0.1f);
            Assert.Equal(0.25f, Amount());
            EngineLoop.Hold(KeyCode.UpArrow, false);
            EngineLoop.Hold(KeyCode.DownArrow, true);
            EngineLoop.Run(0.2f);
            EngineLoop.Hold(KeyCode.DownArrow, false);
            Assert.Equal(-0.25f, Amount());
        }

        [Fact]
        public void AizWalksToWithinOneUnitOfItsTarget()
        {
            NewScene();
            var aiz = Obj<Aiz>("Aiz");
            aiz.target = Obj("Goal").transform;
            aiz.target.position = new Vector3(10, 0, 0);
            EngineLoop.Run(1);
            // After 1 s the walker is at x=3 on the line toward x=10, three units a second from
            // the origin. After 5 s in total it has stopped between 9 and 9.06, just inside one
            // unit of the goal.
            Near(new Vector3(3, 0, 0), aiz.transform.position);
            EngineLoop.Run(4);
            Assert.InRange(aiz.transform.position.x, 9f, 9.06f);
        }

        // Triggers and clicks
        [Fact]
        public void TriggerZonesShowAndHideTheirMarks()
        {
            NewScene();
            var orb = Obj<OrbAndCollider>("OrbZone");
            orb.MyOrb = Obj("Orb", active: false);
            orb.MyCollider = Obj<BoxCollider>("Item");
            orb.MyCollider.enabled = false;
            var place = Obj<PlaceTrigger>("Place");
            place.Arrow = Obj("Arrow");
            var player = Obj<BoxCollider>("Player");
            EngineLoop.Frame();
            // Triggers are raised with SendMessage, passing the player collider. Entering shows
            // the orb, enables the item collider and hides the place arrow; exiting reverses all
            // three.
            orb.gameObject.SendMessage("OnTriggerEnter", player);
            place.gameObject.SendMessage("OnTriggerEnter", player);
            Assert.True(orb.MyOrb.activeSelf && orb.MyCollider.enabled && !place.Arrow.activeSelf);
            orb.gameObject.SendMessage("OnTriggerExit", player);
            place.gameObject.SendMessage("OnTriggerExit", player);
            Assert.True(!orb.MyOrb.activeSelf && !orb.MyCollider.enabled && place.Arrow.activeSelf);
        }

        [Fact]
        public void PickupAndTimedDestroyRemoveTheirObjectsLater()
        {
            NewScene();
            var pick = Obj<vPickupItem>("Coin");
            var source = pick.gameObject.AddComponent<AudioSource>();
            pick._audioClip = Clip("Pick", 0.5f);
            var mesh = Obj<Renderer>("Mesh", pick.gameObject);
            var fx = Obj<vDestroyGameObject>("Fx").gameObject;
            fx.GetComponent<vDestroyGameObject>().delay = 1;
            var other = Obj<BoxCollider>("Enemy");
            EngineLoop.Frame();
            // An untagged collider changes nothing; only once its tag is Player does the mesh hide
            // and the sound start.
            pick.gameObject.SendMessage("OnTriggerEnter", other);
            Assert.True(mesh.enabled && !source.isPlaying);
            other.tag = "Player";
            pick.gameObject.SendMessage("OnTriggerEnter", other);
            Assert.True(!mesh.enabled && source.isPlaying);
            // The coin still exists at 0.4 s and is gone by 0.6 s, around its 0.5 s clip. The Fx
            // object, with delay 1, is still there at 0.6 s and gone by 1.1 s; a destroyed object
            // compares equal to null.
            EngineLoop.Run(0.4f);
            Assert.True(pick != null);
            EngineLoop.Run(0.2f);
            Assert.True(pick == null && fx != null);
            EngineLoop.Run(0.5f);
            Assert.True(fx == null);
        }

        [Theory]
        [InlineData(typeof(Game_04_MouseDown))]
        [InlineData(typeof(Game_05_MouseDown))]
        public void ClickedItemIsRemoved(Type t)
        {
            NewScene();
            var item = Obj("Item");
            item.AddComponent(t);
            EngineLoop.Frame();
            // OnMouseDown is sent by name. A further Frame is needed before the item compares
            // equal to null, since Destroy only queues the object.
            item.SendMessage("OnMouseDown");
            EngineLoop.Frame();
            Assert.True(item == null);
        }

        [Fact]
        public void DragCountShowsTheCountFromTwoChildren()
        {
            NewScene();
            var stack = Obj<DragCount>("Stack");
            stack.textCount = Obj<Text>("Count");
            // With one child the count text stays empty; with three children it reads 3x.
            Obj("A", stack.gameObject);
            EngineLoop.Frame();
            Assert.Equal("", stack.textCount.text);
            Obj("B", stack.gameObject);
            Obj("C", stack.gameObject);
            EngineLoop.Frame();
            Assert.Equal("3x", stack.textCount.text);
        }

        // Scene helpers
        [Fact]
        public void SceneHelpersPlayTheirStatesAndWhitenHearts()
        {
            NewScene();
            var anim = Obj<Animator>("Animator");
            var kaggela = Obj<KaggelaController>("Kaggela");
            var solved = Obj<SolvedSuspectController>("Solved");
            var bars = Obj<ActivationControl>("Bars");
            // One animator serves all three helpers, so each call is checked by the state the
            // animator is in right after it.
            kaggela.kaggela = solved.SolvedSuspect = bars.Panels = anim;
            bars.Hearts = Many(3, i => Obj<RawImage>("Heart" + i).gameObject);
            // The hearts start grey, so LivesColor's change to white can be seen.
            foreach (var h in bars.Hearts) h.GetComponent<RawImage>().color = new Color(0.3f, 0.3f, 0.3f);
            EngineLoop.Frame();
            var steps = new (Action call, string state)[] {
                (kaggela.KaggelaAnevasma, "Kaggela_Anevasma"), (kaggela.KaggelaKatevasma, "Kaggela_Katevasma"),
                (solved.EntranceSolved, "SolvedCaseEntrance"), (solved.SolvedSuspectAnim, "SolvedSuspects"),
                (bars.PanelsEnter, "PanelsTopBotEntrance"), (bars.EnterScorePanel, "ScorePanelAnim") };
            foreach (var (call, state) in steps)
            {
                call();
                Assert.True(Plays(anim, state), state);
            }
            bars.LivesColor();
            Assert.All(bars.Hearts, h => Assert.Equal(Color.white, h.GetComponent<RawImage>().color));
        }

        [Theory]
        [InlineData(typeof(DisableAnimator))]
        [InlineData(typeof(DisableAnimator1))]
        public void PlayButtonIsLockedUntilTheAnimationFreesIt(Type t)
        {
            NewScene();
            var play = Obj<Button>("Play");
            Set(Obj("Intro").AddComponent(t), "PlayBtn", play);
            // After one frame the play button is not interactable; calling DisableAnimatorG on
            // MyVars makes it interactable again.
            EngineLoop.Frame();
            Assert.False(play.interactable);
            CallMyVars(t, "DisableAnimatorG");
            Assert.True(play.interactable);
        }

        [Theory]
        [InlineData(typeof(SkipIntro))]
        [InlineData(typeof(SkipVideo))]
        public void OnlyTheFirstClickSkipsTheIntro(Type t)
        {
            NewScene();
            var skip = Obj("Skip").AddComponent(t);
            var video = Obj("IntroVideo");
            var task = Obj("IntroTask", active: false);
            Set(skip, "IntroVideo", video);
            Set(skip, "IntroTask", task);
            EngineLoop.Frame();
            Assert.True(video.activeSelf);
            // Press(0) is the first mouse button. The first click hides the video and shows the
            // task. The objects are then put back, and a second click must leave them as they are.
            EngineLoop.Press(0);
            EngineLoop.Frame();
            Assert.True(!video.activeSelf && task.activeSelf);
            video.SetActive(true);
            task.SetActive(false);
            EngineLoop.Press(0);
            EngineLoop.Frame();
            Assert.True(video.activeSelf && !task.activeSelf);
        }

        [Theory]
        [InlineData(typeof(NewPathScript), "/Lesson2/GameAssets/Intro.mp4")]
        [InlineData(typeof(game2.NewPathScript), "file:///Intro.mp4")]
        [InlineData(typeof(game3.NewPathScript), "file:///Intro.mp4")]
        [InlineData(typeof(game4.NewPathScript), "file:///Intro.mp4")]
        public void IntroPlayerIsPointedAtTheIntro(Type t, string path)
        {
            NewScene();
            var player = Obj<UniversalMediaPlayer>("UMP");
            Set(Obj("Intro").AddComponent(t), "UMP", player.gameObject);
            EngineLoop.Frame();
            // For the global script the expected path gets MainSettings.Instance.DEFAULT_PATH in
            // front, and Path stays empty until SetPathString is called. The namespaced copies
            // must have set it after the first frame, and calling SetPathString again keeps it and
            // leaves the player playing.
            bool global = t == typeof(NewPathScript); // the global one waits for its caller
            if (global) path = MainSettings.Instance.DEFAULT_PATH + path;
            Assert.Equal(global ? "" : path, player.Path);
            CallMyVars(t, "SetPathString");
            Assert.Equal(path, player.Path);
            Assert.True(player.IsPlaying);
        }

        [Theory]
        [InlineData(typeof(ObjectsManager))]
        [InlineData(typeof(game2.ObjectsManager))]
        [InlineData(typeof(game4.ObjectsManager))]
        public void ObjectsPanelSlidesInAndOutInTurn(Type t)
        {
            NewScene();
            var anim = Obj<Animator>("Panel");
            Set(Obj("Objects").AddComponent(t), "Obj_PanelAnimator", anim);
            EngineLoop.Frame();
            // Three calls in a row must alternate the panel between in, out and in again.
            foreach (var state in new[] { "Objects_InMove", "Objects_OutMove", "Objects_InMove" })
            {
                CallMyVars(t, "Obj_Panel_Move");
                Assert.True(Plays(anim, state), state);
            }
        }

        [Fact]
        public void LightsComeOnAfterTwoSecondsAndGateTheBubble()
        {
            NewScene();
            var gm = Obj<game2.GamePlayManager>("GamePlay");
            gm.Light = Obj("Light");
            gm.Bubble = Obj("Bubble", active: false);
            EngineLoop.Frame();
            // Before 2 s BubbleOn leaves the bubble hidden. After 2 s the light is off and
            // BubbleOn shows the bubble. After lightsOff the light object is active again, and
            // BubbleOn leaves the bubble hidden.
            gm.BubbleOn();
            Assert.False(gm.Bubble.activeSelf);
            EngineLoop.Run(2);
            Assert.False(gm.Light.activeSelf);
            gm.BubbleOn();
            Assert.True(gm.Bubble.activeSelf);
            gm.BubbleOff();
            Assert.False(gm.Bubble.activeSelf);
            gm.lightsOff();
            gm.BubbleOn();
            Assert.True(gm.Light.activeSelf && !gm.Bubble.activeSelf);
        }

        [Fact]
        public void TaskButtonFollowsTheRound()
        {
            NewScene();
            // Everything is built under an inactive root and activated together, so every
            // behaviour first runs with its references already set.
            var root = Obj("Game02", active: false);
            var nav = Obj<Navigation_Game_02>("Navigation", root);
            nav.Button_Task = Many(3, i => { var b = Obj<Button>("Task" + i, root).gameObject; b.AddComponent<Image>(); return b; });
            nav.Button_Task_Sprites = Many(3, i => Sprite("Done" + i));
            nav.Intro = nav.IntroPlayer = nav.Task = nav.Panels_ = Obj<Animator>("Panels", root).gameObject;
            Obj<game2.NewPathScript>("Intro", root).UMP = Obj<UniversalMediaPlayer>("IntroPlayer", root).gameObject;
            var video = Obj<VideoManager_Task>("TaskVideo", root);
            // With VidIndex 1, TaskButton_videoManager must leave only button 1 interactable.
            // Button 0 must show the Done0 sprite and have white as its disabled colour.
            video.VidIndex = 1;
            var sound = Obj<Game_02_SoundManager>("Sound", root);
            sound.AudioContainer = sound.gameObject.AddComponent<AudioSource>();
            sound.Task_Sound = Clip("Task");
            var button = Obj<TaskButton>("TaskButton", root);
            root.SetActive(true);
            EngineLoop.Frame();
            button.TaskButton_videoManager();
            Assert.Equal(new[] { false, true, false }, nav.Button_Task.Select(b => b.GetComponent<Button>().interactable));
            Assert.Equal("Done0", nav.Button_Task[0].GetComponent<Image>().sprite.name);
            Assert.Equal(Color.white, nav.Button_Task[0].GetComponent<Button>().colors.disabledColor);
            button.TaskSound_Play();
            Assert.True(sound.AudioContainer.clip == sound.Task_Sound && sound.AudioContainer.isPlaying);
        }

        [Fact]
        public void ShaderCheckShowsTheGraphicsDeviceFigures()
        {
            NewScene();
            var check = Obj<ShaderCheck>("Info");
            var labels = Many(4, i => Obj<Text>("Label" + i));
            (check.GraphName, check.MemSizeName, check.SupportShadows, check.ShaderModel) = (labels[0], labels[1], labels[2], labels[3]);
            EngineLoop.Frame();
            Assert.Equal(new[] {
                "Graphic Card Name: " + SystemInfo.graphicsDeviceName, "Memory Size: " + SystemInfo.systemMemorySize,
                "Are Shadows Supported: " + SystemInfo.supportsShadows, "Shader Model: " + SystemInfo.graphicsShaderLevel },
                labels.Select(l => l.text));
        }
    }
}
