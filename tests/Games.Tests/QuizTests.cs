/*
 * Drives the quiz scene end to end without loading a real scene. Build assembles MainManager and
 * its four canvases while everything is inactive, fills every field, then activates the root and
 * steps EngineLoop so Awake and Start run on a complete hierarchy. The nested Quiz wraps the
 * presses and timed waits a player would make, and tests assert on scene objects,
 * SceneData.activityData and saved progress. Each test starts from a fresh scene with its own
 * temporary save folder, which Dispose removes; Return seeds a save under "L1Quiz" before
 * building.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using lib;
using UMP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Games.Tests.Host;

namespace Games.Tests
{
    /// <summary>The multiple-choice quiz scene (MainManager and its four canvases).</summary>
    public class QuizTests : IDisposable
    {
        /// <summary>
        /// Answers are '#'-separated options, and the tests treat the first as correct: "sat"
        /// scores, and a wrong pick shows "sat".
        /// </summary>
        const string Cat = "The cat ___ on the mat.", CatAnswers = "sat#sit#sits";
        /// <summary>
        /// A two-question quiz in the layout Build expects: question, answers, question, answers.
        /// </summary>
        static readonly string[] Two = { Cat, "sat#sit", "Pick ___ now.", "y#x" };
        /// <summary>
        /// A unique folder per test instance, so saves from one test never reach another.
        /// </summary>
        readonly string saves = Path.Combine(Path.GetTempPath(), "quiz-saves-" + Guid.NewGuid());

        public QuizTests()
        {
            // The scene is reset first; only then is this test's folder given to the save manager.
            NewScene();
            SaveLoadManager.Instance.SaveFolder = saves;
        }

        public void Dispose()
        {
            NewScene(); // leaving the scene may still save into this test's folder
            // A test that never saved leaves no folder, hence the check before the recursive
            // delete.
            if (Directory.Exists(saves)) Directory.Delete(saves, true);
        }

        /// <summary>
        /// Holds every manager Build wires, plus the intro video player, so tests reach them
        /// without searching the hierarchy.
        /// </summary>
        sealed class Quiz
        {
            public MainManager M; public StartManager S; public GamePlayManager G; public ResultsManager R;
            public SceneData SD; public UniversalMediaPlayer Video;
            /// <summary>
            /// Read at call time from the results canvas. GetComponentsInChildren skips inactive
            /// objects, so the inactive template row is never counted.
            /// </summary>
            public QuestionContainer[] Rows => R.GetComponentsInChildren<QuestionContainer>();
            /// <summary>
            /// The texts of the blanks in order, e.g. ["cat", "dog"] after picking "cat ... dog".
            /// </summary>
            public string[] Blanks => G.AnswersTextList.Select(t => t.GetComponent<Text>().text).ToArray();
            public string Label(Button b) => b.GetComponentInChildren<Text>().text;

            /// <summary>
            /// Waits out the intro, chooses a player, presses start, then waits for the transition
            /// into gameplay.
            /// </summary>
            public void Start(int player = 0)
            {
                EngineLoop.Run(1.1f); // the intro
                S.ModeSelection(player);
                S.startBtn.onClick.Invoke();
                EngineLoop.Run(1.1f);
            }

            /// <summary>
            /// Only active buttons are searched, because a question with fewer than four options
            /// leaves the spare buttons hidden. First throws if no visible button carries that
            /// label.
            /// </summary>
            public void Pick(string option) => G.answerBtns.First(b => b.gameObject.activeSelf && Label(b) == option).onClick.Invoke();

            /// <summary>
            /// With next set to false it stops on the win or lose state, so feedback can be
            /// inspected before continuing.
            /// </summary>
            public void Answer(string option, bool next = true)
            {
                Pick(option);
                G.checkBtn.onClick.Invoke();
                EngineLoop.Run(1.1f); // the player's win or lose state
                if (!next) return;
                G.continueButton.onClick.Invoke();
                EngineLoop.Run(1.1f);
            }
        }

        /// <summary>The scene as the quiz's scene holds it; qa alternates question and answers.</summary>
        static Quiz Build(bool enableSave, params string[] qa)
        {
            // Even indices become questions and odd indices answers; Two gives questions [Cat,
            // "Pick ___ now."] and answers ["sat#sit", "y#x"].
            var data = ScriptableObject.CreateInstance<MultipleChoiceData>();
            data.questions = qa.Where((s, i) => i % 2 == 0).ToArray();
            data.answers = qa.Where((s, i) => i % 2 == 1).ToArray();
            var q = new Quiz { SD = Obj<SceneData>("SceneData", null, false) };
            // lessonID and sceneID joined make "L1Quiz", the key that Return saves under.
            q.SD.lessonID = "L1"; q.SD.sceneID = "Quiz"; q.SD.enableSave = enableSave;
            q.SD.gameObject.SetActive(true); // its fields are filled before its Awake, as a scene loads
            // The root stays inactive until every reference is set, so no lifecycle method runs
            // against half-wired fields.
            var root = Obj("Main", null, false);
            var m = q.M = root.AddComponent<MainManager>();
            m.introVideoPath = "Quiz/intro.mp4";
            m.StartSceneCamera = Obj("StartCamera", root);
            m.GamePlaySceneCamera = Obj("GamePlayCamera", root);
            m.SelectionPlayers = Many(2, i => Obj("Selection" + i, root));
            // Two of each, indexed by the number passed to ModeSelection.
            m.GamePlayPlayers = Many(2, i => Obj<Animator>("Player" + i, root).gameObject);
            m.CanvasIntro = Obj("CanvasIntro", root, false);
            // The video player sits under the intro canvas; tests check its path and whether it is
            // playing.
            q.Video = Obj<UniversalMediaPlayer>("Video", m.CanvasIntro);

            m.CanvasStart = Obj("CanvasStart", root, false);
            var s = q.S = m.CanvasStart.AddComponent<StartManager>();
            s.startBtn = Obj<Button>("Start", m.CanvasStart);
            s.Ball = Obj<Animator>("Ball", m.CanvasStart).gameObject;
            s.playerSelectionBtns = Many(2, i => Obj<Button>("Choose" + i, m.CanvasStart).gameObject);

            var gp = m.CanvasGamePlay = Obj("CanvasGamePlay", root, false);
            var g = q.G = gp.AddComponent<GamePlayManager>();
            m.QuestionText = Obj<Text>("QuestionText", gp);
            // A single panel; the start test expects its alpha to reach 1 after the fade.
            g.panels = new[] { Obj<CanvasGroup>("Panel", gp) };
            g.checkBtn = Obj<Button>("Check", gp);
            g.continueButton = Obj<Button>("Continue", gp);
            g.continueButton.gameObject.AddComponent<Animator>();
            g.answerTextPrefab = Obj<Text>("AnswerText", gp, false);
            // Four buttons. A question with three options leaves one of them hidden.
            g.answerBtns = Many(4, i => Labelled("Answer" + i, gp));
            // Each answer button gets the check button, which becomes interactable once an answer
            // is picked.
            foreach (var b in g.answerBtns) b.gameObject.AddComponent<OnAnswerClickScript>().checkAnswer = g.checkBtn.gameObject;

            var cr = m.CanvasResults = Obj("CanvasResults", root, false);
            var r = q.R = cr.AddComponent<ResultsManager>();
            r.restartBtn = Labelled("Restart", cr);
            r.checkAllBtn = Obj<Button>("CheckAll", cr);
            r.finalScoreText = Obj<Text>("FinalScore", cr);
            r.Scrollbar = Obj<Scrollbar>("Scrollbar", cr);
            // The one inactive template row under Content. The results manager creates visible
            // rows from it.
            var row = Obj<QuestionContainer>("Row", Obj("Content", cr), false);
            row.number = Obj<Text>("Number", row.gameObject);
            row.questionText = Obj<Text>("QuestionText", row.gameObject);
            row.correctSign = Obj("Correct", row.gameObject, false);
            row.wrongSign = Obj("Wrong", row.gameObject, false);
            row.dropdown = Obj<Dropdown>("Dropdown", row.gameObject);
            row.dropdown.captionText = Obj<Text>("Caption", row.dropdown.gameObject);
            r.finalPanelQuestionContainer = row.gameObject;

            // Activation triggers Awake across the hierarchy.
            root.SetActive(true);
            EngineLoop.Frame(); // MainManager.Start
            EngineLoop.Frame(); // the canvases' Start
            return q;
        }

        /// <summary>
        /// A button with a child Text, so Label can read its caption.
        /// </summary>
        static Button Labelled(string name, GameObject parent)
        {
            var b = Obj<Button>(name, parent);
            Obj<Text>("Text", b.gameObject);
            return b;
        }

        [Fact]
        public void SetsUpFreshThenResumesFromTheSaveLeftOnLeaving()
        {
            var q = Build(true, Cat, CatAnswers, Two[2], Two[3]);
            // Word 2 of "The cat ___ on the mat." is the blank, rewritten as underscores wider
            // than the longest option, "sits".
            var blank = q.M.wordArray[0][2];
            Assert.Matches("^_+$", blank);
            Assert.True(blank.Length > "sits".Length);
            // Both sides are sorted, so the order of the options is not part of the check.
            Assert.Equal(CatAnswers.Split('#').OrderBy(x => x), q.M.splitAnswersArray[0].OrderBy(x => x));
            EngineLoop.Run(1.1f);
            // The intro path is DEFAULT_PATH + "/Assets/" + introVideoPath.
            Assert.Equal(MainSettings.Instance.DEFAULT_PATH + "/Assets/Quiz/intro.mp4", q.Video.Path);
            Assert.True(q.Video.IsPlaying);
            Assert.False(q.M.CanvasGamePlay.activeSelf);

            q.S.ModeSelection(1);
            q.S.startBtn.onClick.Invoke();
            EngineLoop.Run(1.1f);
            q.Answer("sat");
            NewScene(); // leaving the scene: OnDestroy saves

            // The same quiz rebuilt with saving on resumes on question 2 with player 1, skipping
            // the intro.
            q = Build(true, Cat, CatAnswers, Two[2], Two[3]);
            Assert.False(q.M.CanvasIntro.activeSelf);
            Assert.True(q.M.CanvasGamePlay.activeSelf && q.M.GamePlaySceneCamera.activeSelf);
            Assert.Equal(new[] { false, true }, q.M.GamePlayPlayers.Select(p => p.activeSelf));
            Assert.StartsWith("Pick ___", q.M.QuestionText.text);
            Assert.Equal(1, q.SD.activityData.score);
            q.Answer("y");
            // All answers right gives "2 / 2" and a RESTART label.
            Assert.Equal("2 / 2", q.R.finalScoreText.text);
            Assert.Equal("RESTART", q.Label(q.R.restartBtn));
        }

        [Fact]
        public void ChoosingAPlayerAndStartingCountsTheFirstPlay()
        {
            // Saving is off, so nothing outlives this test.
            var q = Build(false, Cat, CatAnswers);
            EngineLoop.Run(1.1f);
            q.S.ModeSelection(1);
            Assert.Equal(new[] { false, true }, q.M.SelectionPlayers.Select(p => p.activeSelf));
            // The chosen player's button is disabled and the other stays interactable.
            Assert.Equal(new[] { true, false }, q.S.playerSelectionBtns.Select(b => b.GetComponent<Button>().interactable));

            q.S.startBtn.onClick.Invoke();
            EngineLoop.Run(2.1f); // the ball, then the panels fade in
            Assert.True(q.S.Ball.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Ball_Transition"));
            Assert.False(q.M.CanvasStart.activeSelf);
            Assert.Equal(new[] { false, true }, q.M.GamePlayPlayers.Select(p => p.activeSelf));
            Assert.All(q.M.SelectionPlayers, p => Assert.False(p.activeSelf));
            // The first start counts one attempt.
            Assert.Equal(1, q.SD.activityData.attempts);
            Assert.Equal(1f, q.G.panels[0].alpha);
        }

        [Fact]
        public void RightAnswerFillsBothBlanksAndScoresWrongOneShowsTheCorrectParts()
        {
            // The options join their parts with " ... ", one part per blank: "cat ... dog" fills
            // both blanks.
            var q = Build(false, "The ___ chased the ___.", "cat ... dog#dog ... cat#cow ... hen", Cat, CatAnswers);
            q.Start();
            Assert.Equal(3, q.G.answerBtns.Count(b => b.gameObject.activeSelf));
            Assert.False(q.G.checkBtn.interactable);
            q.Pick("cat ... dog");
            Assert.Equal(new[] { "cat", "dog" }, q.Blanks);
            Assert.True(q.G.checkBtn.interactable);
            q.Answer("cat ... dog", next: false);
            Assert.Equal(1, q.SD.activityData.score);
            // A right answer removes question 0, leaving only index 1 unanswered.
            Assert.Equal(new[] { 1 }, q.M.notAnsweredQuestionsList);
            Assert.True(q.G.continueButton.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("ContinueCome"));

            q.G.continueButton.onClick.Invoke();
            EngineLoop.Run(1.1f);
            Assert.StartsWith("The cat ___", q.M.QuestionText.text);
            q.Pick("sits");
            Assert.Equal(new[] { "sits" }, q.Blanks);
            q.Answer("sits", next: false);
            Assert.Equal(1, q.SD.activityData.score);
            // A wrong answer leaves the score at 1 and replaces the blank with the correct part,
            // shown in red.
            Assert.Equal(new[] { "sat" }, q.Blanks);
            Assert.Equal(Color.red, q.G.AnswersTextList[0].GetComponent<Text>().color);
        }

        [Fact]
        public void ResultsTryAgainAsksTheWrongOneThenRestartGoesBackToTheIntro()
        {
            var q = Build(false, Two);
            q.Start();
            q.Answer("sat");
            q.Answer("x");
            Assert.True(q.M.CanvasResults.activeSelf);
            // Any wrong answer gives "1 / 2" and a TRY AGAIN label.
            Assert.Equal("1 / 2", q.R.finalScoreText.text);
            Assert.Equal("TRY AGAIN", q.Label(q.R.restartBtn));
            var rows = q.Rows;
            Assert.Equal(new[] { "1.", "2." }, rows.Select(r => r.number.text));
            Assert.True(rows[0].correctSign.activeSelf && rows[1].wrongSign.activeSelf && !rows[1].correctSign.activeSelf);
            Assert.Equal("x", rows[1].dropdown.captionText.text);
            // Child [0] is questionText itself; child [1] holds the correct answer, "y".
            Assert.Equal("y", rows[1].questionText.GetComponentsInChildren<Text>()[1].text);
            // No row was left unanswered, so there is nothing for Check All to do.
            Assert.False(q.R.checkAllBtn.interactable);

            // Try Again asks only the wrong question and counts a second attempt.
            q.R.restartBtn.onClick.Invoke();
            EngineLoop.Run(1.1f);
            Assert.False(q.M.CanvasResults.activeSelf);
            Assert.StartsWith("Pick ___", q.M.QuestionText.text);
            Assert.Equal(2, q.SD.activityData.attempts);
            q.Answer("y");
            Assert.Equal("2 / 2", q.R.finalScoreText.text);
            Assert.Equal("RESTART", q.Label(q.R.restartBtn));

            // Restart after a full score goes back to the intro with score 0, both questions
            // unanswered, players hidden and the result rows cleared.
            q.R.restartBtn.onClick.Invoke();
            EngineLoop.Run(1.1f);
            Assert.True(q.M.CanvasIntro.activeSelf);
            Assert.False(q.M.CanvasGamePlay.activeSelf);
            Assert.True(q.Video.IsPlaying);
            Assert.Equal(0, q.SD.activityData.score);
            Assert.Equal(new[] { 0, 1 }, q.M.notAnsweredQuestionsList);
            Assert.All(q.M.GamePlayPlayers, p => Assert.False(p.activeSelf));
            Assert.Empty(q.Rows);
        }

        /// <summary>A returning player: the two-question quiz opens on what an earlier visit saved.</summary>
        static Quiz Return(SoccerSave save)
        {
            // The save is written before Build, so the scene finds it on startup even though
            // enableSave is false here.
            SaveLoadManager.Instance.Save("L1Quiz", save);
            return Build(false, Two);
        }

        /// <summary>Question 2 left unanswered and none left to ask: the quiz opens on the results.</summary>
        static SoccerSave RowTwoOpen => new SoccerSave
        {
            gamePlayState = true, isFirst = false, notAnsweredQuestionsList = new List<int>(), givenAnswersArray = new[] { "sat", "" }
        };

        [Fact]
        public void CheckAllScoresTheRowPickedInItsDropdown()
        {
            var q = Return(RowTwoOpen);
            // A short run lets the results canvas appear.
            EngineLoop.Run(0.1f);
            var row = q.Rows[1];
            Assert.True(q.R.checkAllBtn.interactable && row.dropdown.interactable);
            // The unanswered row shows "..." and its dropdown is enabled.
            Assert.Equal("...", row.dropdown.captionText.text);
            row.dropdown.value = row.dropdown.options.IndexOf("y");
            // The change handler is called directly; the test does not rely on the dropdown's own
            // event.
            row.OnDropDownValueChange();
            Assert.Equal("y", row.questionText.GetComponentsInChildren<Text>()[1].text);

            // Check All marks the row correct, locks the dropdown and the button, stores "y" in
            // givenAnswersArray and sets isChecked.
            q.R.checkAllBtn.onClick.Invoke();
            Assert.True(row.correctSign.activeSelf);
            Assert.False(row.dropdown.interactable || q.R.checkAllBtn.interactable);
            Assert.Equal("1 / 2", q.R.finalScoreText.text);
            Assert.Equal("y", q.M.givenAnswersArray[1]);
            Assert.True(q.SD.activityData.isChecked);
        }

        [Fact]
        public void BlankIsSizedToTheWidestPartForItAndKeepsItsTrailingCharacter()
        {
            // 14-point text: a character is 7 wide; a blank is 20 wider than its widest part.
            var q = Build(false, "The ___ and the ___.", "elephant ... cat#ox ... dog");
            // "elephant" is 8 × 7 + 20 = 76 wide, and 76 / 7 rounds up to 11 underscores. "dog"
            // gives 41 / 7, rounding up to 6, and the "." after the blank is kept.
            Assert.Equal(new[] { "The", new string('_', 11), "and", "the", new string('_', 6) + "." }, q.M.wordArray[0]);
        }

        [Fact]
        public void ProgressSurvivesLeavingOnlyWhenTheSceneSaves()
        {
            var q = Build(false, Two);
            q.Start();
            q.Answer("sat");
            // Saving was off, so leaving the scene stores nothing.
            NewScene(); // not saved

            q = Build(true, Two);
            // Even with saving on, the rebuild starts at the intro with no score and both
            // questions unanswered.
            Assert.True(q.M.CanvasIntro.activeSelf);
            Assert.Equal(new[] { 0, 1 }, q.M.notAnsweredQuestionsList);
            Assert.Equal(0, q.SD.activityData.score);
        }

        [Fact]
        public void AttemptIsNotCountedByALaterFirstStartNorByARetryWithRowsLeftToCheck()
        {
            var q = Return(RowTwoOpen);
            EngineLoop.Run(0.1f);
            // Try Again while the unanswered row is still open to Check All does not count an
            // attempt.
            q.R.restartBtn.onClick.Invoke(); // Check All still open
            EngineLoop.Run(1.1f);
            Assert.StartsWith("Pick ___", q.M.QuestionText.text);
            Assert.Equal(0, q.SD.activityData.attempts);
            NewScene();

            // firstPlay is false in this save, so starting afresh does not count an attempt
            // either.
            q = Return(new SoccerSave { firstPlay = false });
            q.Start();
            Assert.True(q.M.CanvasGamePlay.activeSelf);
            Assert.Equal(0, q.SD.activityData.attempts);
        }
    }
}
