/*
 * Builds the quiz scene in code from the project's managers, steps the engine with EngineLoop and
 * lets a person play it in the terminal. Build must run first, because it fills the static main,
 * play and results fields that everything else reads. Main switches between asking questions
 * through Ask and printing results once the results canvas holds rows. Buttons are pressed by
 * invoking their onClick, so the managers' own listeners do the work.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using lib;
using UMP;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of the multiple-choice quiz scene: builds it from the project's classes, runs
/// its frames, and lets a person play it from the terminal.
/// </summary>
static class Program
{
    static MainManager main;
    static GamePlayManager play;
    static ResultsManager results;

    static void Main()
    {
        Build();
        EngineLoop.Frame();
        EngineLoop.Frame();
        EngineLoop.Run(1.1f);
        Console.WriteLine("Intro: " + main.CanvasIntro.GetComponentInChildren<UniversalMediaPlayer>().Path);
        main.CanvasStart.GetComponent<StartManager>().startBtn.onClick.Invoke();
        EngineLoop.Run(2.1f);

        while (true)
        {
            // GetComponentsInChildren skips inactive objects, so neither the hidden template row
            // nor anything under the still-hidden results canvas is counted; an empty array means
            // the quiz is still running.
            var rows = results.GetComponentsInChildren<QuestionContainer>();
            if (rows.Length == 0)
            {
                if (!Ask()) break;
                continue;
            }
            Console.WriteLine("\nResults: " + results.finalScoreText.text);
            foreach (var row in rows)
                Console.WriteLine(row.number.text + " " + Fill(row.questionText.text.TrimEnd(), row.questionText.GetComponentsInChildren<Text>().Skip(1))
                    + (row.correctSign.activeSelf ? "  right" : "  wrong (you chose: " + row.dropdown.captionText.text + ")"));
            string label = results.restartBtn.GetComponentInChildren<Text>().text;
            Console.WriteLine("[" + label + "]");
            // Choose also returns 0 at the end of input, which quits.
            if (Choose("1 = " + label + ", 0 = quit", 1) != 1) break;
            results.restartBtn.onClick.Invoke();
            // With the RESTART label the scene goes back to its intro and the loop ends; any other
            // label returns to the top of the loop, which asks questions until result rows show
            // again.
            EngineLoop.Run(label == "RESTART" ? 1.1f : 2.1f);
            if (label == "RESTART")
            {
                Console.WriteLine("Back to the intro: " + main.CanvasIntro.GetComponentInChildren<UniversalMediaPlayer>().Path);
                break;
            }
        }
        Console.WriteLine("Bye.");
    }

    /// <summary>Shows the current question, presses the chosen answer and the check button, then continue.</summary>
    static bool Ask()
    {
        // Only active buttons are offered, since a question with fewer options hides the rest; the
        // numbers typed start at 1, so k maps to buttons[k - 1].
        var buttons = play.answerBtns.Where(b => b.gameObject.activeSelf).ToArray();
        Console.WriteLine("\n" + main.QuestionText.text);
        for (int i = 0; i < buttons.Length; i++)
            Console.WriteLine("  " + (i + 1) + ") " + buttons[i].GetComponentInChildren<Text>().text);
        int k = Choose("Your answer (1-" + buttons.Length + ", 0 = quit)", buttons.Length);
        if (k < 1) return false;
        // The answer button is pressed before check, so its listeners have run by the time the
        // check compares the answer.
        buttons[k - 1].onClick.Invoke();
        play.checkBtn.onClick.Invoke();
        EngineLoop.Run(1.1f);
        var blanks = play.AnswersTextList.Select(t => t.GetComponent<Text>());
        // Check colours every blank red on a wrong pick and green otherwise, so the first blank's
        // colour tells the outcome.
        Console.WriteLine(Fill(main.QuestionText.text, blanks) + (blanks.First().color == Color.red ? "  Wrong: the right answer is shown." : "  Right!"));
        play.continueButton.onClick.Invoke();
        EngineLoop.Run(1.2f);
        return true;
    }

    /// <summary>Reads a number from 0 to max; 0 at the end of input.</summary>
    static int Choose(string prompt, int max)
    {
        while (true)
        {
            Console.Write(prompt + ": ");
            string line = Console.ReadLine();
            // ReadLine gives null at the end of input, which counts as 0, the quit choice.
            if (line == null) { Console.WriteLine(); return 0; }
            // Redirected input is not echoed by the terminal, so the line is written out to keep
            // the transcript readable.
            if (Console.IsInputRedirected) Console.WriteLine(line);
            // Anything that is not a whole number from 0 to max asks again; with max 3, "4"
            // prompts again and " 2 " returns 2.
            if (int.TryParse(line.Trim(), out int k) && k >= 0 && k <= max) return k;
        }
    }

    /// <summary>The text with each run of underscores replaced by the next blank's text.</summary>
    static string Fill(string text, System.Collections.Generic.IEnumerable<Text> blanks)
    {
        var parts = blanks.Select(t => t.text).ToArray();
        int n = 0;
        // Each run of underscores gets the next text in brackets, and runs beyond the texts get
        // "[]"; "A ___ chased a ___ up the tree." with dog and cat gives "A [dog] chased a [cat]
        // up the tree."
        return Regex.Replace(text, "_+", m => "[" + (n < parts.Length ? parts[n++] : "") + "]");
    }

    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        // Activeness is set before parenting, so an object made inactive here keeps its
        // components' Awake from running until it is activated.
        go.SetActive(active);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component => Obj(name, parent, active).AddComponent<T>();

    static Button Labelled(string name, GameObject parent)
    {
        var b = Add<Button>(name, parent);
        Add<Text>("Text", b.gameObject);
        return b;
    }

    /// <summary>What the quiz scene holds: its data, its canvases and their fields.</summary>
    static void Build()
    {
        var data = ScriptableObject.CreateInstance<MultipleChoiceData>();
        // The second question has two blanks; its correct option, the first one in answers, splits
        // at " ... " into dog and cat, one for each blank.
        data.questions = new[] { "The cat ___ on the mat.", "A ___ chased a ___ up the tree.", "Birds can ___." };
        data.answers = new[] { "sat#sit#sits", "dog ... cat#cat ... dog#fish ... bird", "fly#swim#read" };
        // Created inactive so that SceneData.Awake, which loads under lessonID plus sceneID, runs
        // only once both IDs are set, at the SetActive below.
        var sd = Add<SceneData>("SceneData", null, false);
        sd.lessonID = "Example";
        sd.sceneID = "Quiz";
        sd.enableSave = false;
        sd.gameObject.SetActive(true);

        // The root stays inactive until the end of Build, so GamePlayManager.Awake, which hooks
        // the check and continue buttons, runs only after those fields are filled.
        var root = Obj("Main", null, false);
        main = root.AddComponent<MainManager>();
        main.introVideoPath = "Quiz/intro.mp4";
        main.StartSceneCamera = Obj("StartCamera", root);
        main.GamePlaySceneCamera = Obj("GamePlayCamera", root);
        main.SelectionPlayers = new[] { Obj("Selection0", root), Obj("Selection1", root) };
        main.GamePlayPlayers = new[] { Add<Animator>("Player0", root).gameObject, Add<Animator>("Player1", root).gameObject };
        main.CanvasIntro = Obj("CanvasIntro", root, false);
        Add<UniversalMediaPlayer>("Video", main.CanvasIntro);

        main.CanvasStart = Obj("CanvasStart", root, false);
        var start = main.CanvasStart.AddComponent<StartManager>();
        start.startBtn = Add<Button>("Start", main.CanvasStart);
        start.Ball = Add<Animator>("Ball", main.CanvasStart).gameObject;
        start.playerSelectionBtns = new[] { Add<Button>("Choose0", main.CanvasStart).gameObject, Add<Button>("Choose1", main.CanvasStart).gameObject };

        var gp = main.CanvasGamePlay = Obj("CanvasGamePlay", root, false);
        play = gp.AddComponent<GamePlayManager>();
        main.QuestionText = Add<Text>("QuestionText", gp);
        play.panels = new[] { Add<CanvasGroup>("Panel", gp) };
        play.checkBtn = Add<Button>("Check", gp);
        play.continueButton = Add<Button>("Continue", gp);
        play.continueButton.gameObject.AddComponent<Animator>();
        play.answerTextPrefab = Add<Text>("AnswerText", gp, false);
        play.answerBtns = Enumerable.Range(0, 4).Select(i => Labelled("Answer" + i, gp)).ToArray();
        foreach (var b in play.answerBtns) b.gameObject.AddComponent<OnAnswerClickScript>().checkAnswer = play.checkBtn.gameObject;

        var cr = main.CanvasResults = Obj("CanvasResults", root, false);
        results = cr.AddComponent<ResultsManager>();
        results.restartBtn = Labelled("Restart", cr);
        results.checkAllBtn = Add<Button>("CheckAll", cr);
        results.finalScoreText = Add<Text>("FinalScore", cr);
        results.Scrollbar = Add<Scrollbar>("Scrollbar", cr);
        // Inactive template row for the results panel; its Dropdown caption is what Main prints as
        // the chosen answer.
        var row = Add<QuestionContainer>("Row", Obj("Content", cr), false);
        row.number = Add<Text>("Number", row.gameObject);
        row.questionText = Add<Text>("QuestionText", row.gameObject);
        row.correctSign = Obj("Correct", row.gameObject, false);
        row.wrongSign = Obj("Wrong", row.gameObject, false);
        row.dropdown = Add<Dropdown>("Dropdown", row.gameObject);
        row.dropdown.captionText = Add<Text>("Caption", row.dropdown.gameObject);
        results.finalPanelQuestionContainer = row.gameObject;

        root.SetActive(true);
    }
}
