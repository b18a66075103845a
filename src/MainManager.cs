/*
 * Sets up a fill-in-the-blank multiple choice activity and restores its saved progress. Start
 * reads the questions and their '#'-separated answer options, and loads the save keyed by lesson
 * and scene. It then builds per-question word arrays, with each blank widened to fit the longest
 * answer, and shuffles the options. checkGameState then either plays the intro with player
 * selection or resumes straight into gameplay. The public arrays, lists and Save are shared state
 * that ResultsManager and StartManager read and change, and OnDestroy writes them back into Save.
 */
using System.Collections;
using System.Collections.Generic;
using lib;
using UMP;
using UnityEngine;
using UnityEngine.UI;

public class MainManager : MonoBehaviour
{
    //Canvas var.
    public GameObject CanvasIntro;
    public GameObject CanvasStart;
    public GameObject CanvasGamePlay;
    public GameObject CanvasResults;

    //Var.for video
    public string introVideoPath;

    //Var.for question sheets
    public Text QuestionText;
    /// <summary>
    /// Per question, the question split into words, with each blank word replaced by an underscore
    /// placeholder sized to the widest answer part.
    /// </summary>
    public string[][] wordArray;
    /// <summary>
    /// Per question, the answer options in shuffled order. CreateSubArrays fills it and
    /// RandomizeAnswersArray reshuffles it.
    /// </summary>
    public string[][] splitAnswersArray;

    [HideInInspector]
    public List<int> notAnsweredQuestionsList = new List<int>();
    [HideInInspector]
    public string [] questionArray;
    [HideInInspector]
    public string [] answersArray;
    [HideInInspector]
    public string[] givenAnswersArray;
    [HideInInspector]
    public int totalQuestions;

    //Var.for wrong answers
    [HideInInspector]
    public List<int> wrongAnswersGiven = new List<int>();

    public MultipleChoiceData Data;

    [HideInInspector]
    public SoccerSave Save = new SoccerSave();

    [HideInInspector]
    public SceneData SD;
    [HideInInspector]
    public ActivityData activityData;

    //Start scene object
    public GameObject StartSceneCamera;

    //GamePlay scene objects
    public GameObject GamePlaySceneCamera;
    public GameObject[] SelectionPlayers;
    public GameObject[] GamePlayPlayers;

    private NextActivityEvent nextActivityEvent = new NextActivityEvent();

    void Start()
    {
        //Get scriptable object with questions and answers for current scene.
        Data = FindObjectOfType(typeof(MultipleChoiceData)) as MultipleChoiceData;
        //Activate canvases (storyboard can't be placed only one it its structure so all childs (which are here sorted to make storyboard flow), activate at once.
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(true);
        }
        //Store questions from scriptable object into variable.
        questionArray = Data.questions;
        //Store answers from scriptable object into variable.
        answersArray = Data.answers;
                
        //Go throw an array and replace "\n" combined stuff so when question array is split into words, everything will be combined  in correct way.
        for (int i = 0; i < questionArray.Length; i++)
        {
            if (questionArray[i].Contains("\n"))
            {
                // Puts a space before each line break so that Split(' ') keeps the break at the
                // start of the next word: "first\nsecond" becomes the tokens "first" and
                // "\nsecond".
                questionArray[i] = questionArray[i].Replace("\n", " \n");
            }
        }
        //Take how many questions there are, for future usage
        totalQuestions = questionArray.Length;


        givenAnswersArray = new  string[totalQuestions];

        wordArray = new string[totalQuestions][];
        splitAnswersArray = new string[totalQuestions][];

        SD = FindObjectOfType(typeof(SceneData)) as SceneData;
        activityData = SD.activityData;

        // Loads saved progress into Save under a key built from SD.lessonID + SD.sceneID;
        // OnDestroy writes it back under the same key.
        SaveLoadManager.Instance.Load(SD.lessonID + SD.sceneID, Save);

        // Runs after the arrays are allocated and before saved values are applied, so a save that
        // holds data overrides the fresh defaults set here.
        Initialize();
        if (Save.givenAnswersArray.Length != 0)
        {
            givenAnswersArray = Save.givenAnswersArray;
        }

        // The saved list of open questions is taken only when this is not the first load of the
        // save.
        if (Save.notAnsweredQuestionsList != null && Save.isFirst == false)
        {
            notAnsweredQuestionsList = new List<int>(Save.notAnsweredQuestionsList);
        }

        Save.isFirst = false;

        //Take each answer and question and add it to new array divided by words.
        CreateSubArrays();
        checkGameState();
    }

    /// <summary>
    /// Appends every question index to notAnsweredQuestionsList without clearing it first, and
    /// empties each given answer; an empty string means unanswered.
    /// </summary>
    public void Initialize()
    {
        for (int i = 0; i < totalQuestions; i++)
        {
            notAnsweredQuestionsList.Add(i);
            givenAnswersArray[i] = "";
        }
    }

    public void checkGameState()
    {
        // With no saved gameplay state, only the selection player at index Save.playerSelected is
        // shown and the intro plays. Otherwise the game resumes directly in the gameplay view.
        if (!Save.gamePlayState)
        {
            for (int i = 0; i < SelectionPlayers.Length; i++)
            {
                SelectionPlayers[i].SetActive(i == Save.playerSelected);
            }
            StartCoroutine(PlayGameIntro());
        }
        else
        {
            for (int i = 0; i < GamePlayPlayers.Length; i++)
            {
                GamePlayPlayers[i].SetActive(i == Save.playerSelected);
            }
            StartSceneCamera.SetActive(false);
            GamePlaySceneCamera.SetActive(true);
            CanvasGamePlay.SetActive(true);
            CanvasIntro.SetActive(false);
            StartCoroutine(FadeInCoroutine());
        }
    }

    IEnumerator PlayGameIntro()
    {
        CanvasIntro.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        StartSceneCamera.SetActive(true);
        // The intro canvas is shown one second before the video path is set and playback starts.
        CanvasIntro.GetComponentInChildren<UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + ("/Assets/" + introVideoPath);
        CanvasIntro.GetComponentInChildren<UniversalMediaPlayer>().Play();
        CanvasGamePlay.SetActive(false);
        GamePlaySceneCamera.SetActive(false);
    }

    IEnumerator FadeInCoroutine()
    {
        // Defers FadeInPanels to the end of the current frame, after the canvas and camera
        // switches made in checkGameState.
        yield return new WaitForEndOfFrame();
        GetComponentInChildren<GamePlayManager>().FadeInPanels();
    }

    void CreateSubArrays()
    {
        TextGenerator textGenerator = new TextGenerator();
        // Measurement uses QuestionText's own generation settings and rect size, so placeholder
        // widths match how the question is rendered.
        TextGenerationSettings settings = QuestionText.GetGenerationSettings(QuestionText.rectTransform.rect.size);

        //Take each string in array (which is question) and divide into words.
        for (int i = 0; i < totalQuestions; i++)
        {
            wordArray[i] = questionArray[i].Split(' ');
            // Options are separated by '#'. Within one option, the parts for successive blanks are
            // separated by " ... ", and each option needs at least as many parts as the question
            // has blanks.
            splitAnswersArray[i] = answersArray[i].Split('#');

            int answerPosition = 0;
            for (int j = 0; j < wordArray[i].Length; j++)
            {
                if (wordArray[i][j].Contains("_"))
                {
                    float maxWidth = 0;
                    // Finds the widest text among all options for the current blank. For example,
                    // parts "cat" and "elephant" for blank 0 give the width of "elephant".
                    foreach (var element in splitAnswersArray[i])
                    {
                        if (textGenerator.GetPreferredWidth(element.Split(new string[] { " ... " }, System.StringSplitOptions.None)[answerPosition], settings) > maxWidth)
                        {
                            maxWidth = textGenerator.GetPreferredWidth(element.Split(new string[] { " ... " }, System.StringSplitOptions.None)[answerPosition], settings);
                        }
                    }

                    string placeHolder = "___";
                    string lastChar = "";

                    // A trailing character that is not an underscore, such as the comma in "___,",
                    // is kept and appended after the new placeholder.
                    if (wordArray[i][j][wordArray[i][j].Length-1] != '_')
                    {
                        lastChar = wordArray[i][j][wordArray[i][j].Length - 1] + "";
                    }

                    // Grows the placeholder one underscore at a time until it is at least 20 units
                    // wider than the widest answer part.
                    while (textGenerator.GetPreferredWidth(placeHolder, settings) < maxWidth + 20)
                    {
                        placeHolder += "_";
                    }
                    wordArray[i][j] = placeHolder+ lastChar;
                    answerPosition++;
                }
            }
        }

        RandomizeAnswersArray();
    }

    /// <summary>
    /// Shuffles each question's options into splitAnswersArray by drawing indices without
    /// replacement; for three options the draws might take 2, then 0, then 1. answersArray keeps
    /// its order, so its first '#' part stays the one compared as correct.
    /// </summary>
    public void RandomizeAnswersArray()
    {
        for (int i = 0; i < totalQuestions; i++)
        {
            string[] answersData = answersArray[i].Split('#');
            List<int> auxIndexList = new List<int>(answersData.Length);
            int[] answersDataIndex = new int[answersData.Length];

            for (int j = 0; j < answersData.Length; j++)
            {
                auxIndexList.Add(j);
            }

            for (int j = 0; j < answersDataIndex.Length; j++)
            {
                int rand = UnityEngine.Random.Range(0, auxIndexList.Count);
                answersDataIndex[j] = auxIndexList[rand];

                // splitAnswersArray[i] must already have one slot per option, as allocated by
                // Split in CreateSubArrays.
                splitAnswersArray[i][j] = answersData[answersDataIndex[j]];

                auxIndexList.RemoveAt(rand);
            }

        }
    }

    void OnDestroy()
    {
        // Copies current progress into Save on destruction. The list is copied, so later changes
        // to notAnsweredQuestionsList don't affect it.
        Save.givenAnswersArray = givenAnswersArray;
        Save.notAnsweredQuestionsList = new List<int>(notAnsweredQuestionsList);

        // Writing to storage happens only when the scene data enables it; Save is updated either
        // way.
        if (SD.enableSave)
        {
            SaveLoadManager.Instance.Save(SD.lessonID + SD.sceneID, Save);
        }
    }
}
