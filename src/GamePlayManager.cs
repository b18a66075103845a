using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the quiz one question at a time: shows the question with an answer overlay on each blank,
/// fills the answer buttons, checks the pick, plays the outcome and moves on with continue.
/// </summary>
public class GamePlayManager : MonoBehaviour
{
    //Panels faded in and out with each question
    public CanvasGroup[] panels;

    //Buttons
    public Button[] answerBtns;
    public Button checkBtn;
    public Button continueButton;

    //Copied over each blank to show the picked answer
    public Text answerTextPrefab;

    [HideInInspector]
    public List<GameObject> AnswersTextList = new List<GameObject>();

    //Number of the shot animation the player plays (Shot_Win_n / Shot_Lose_n)
    public int CurrentPlayingAnimationNumber = 1;

    protected MainManager mainManager;

    int currentQuestion;
    string givenAnswer;

    void Awake()
    {
        mainManager = GetComponentInParent<MainManager>();
        checkBtn.onClick.AddListener(CheckBtnClick);
        continueButton.onClick.AddListener(ContinueBtnClick);
    }

    /// <summary>
    /// Shows the first question of the not-answered list, or builds the results panel when none is
    /// left.
    /// </summary>
    public void FadeInPanels()
    {
        if (mainManager.notAnsweredQuestionsList.Count == 0)
        {
            // A retry hid the results canvas; it is shown before the panel is built on it.
            mainManager.CanvasResults.SetActive(true);
            StartCoroutine(mainManager.GetComponentInChildren<ResultsManager>().BuildFinalPanel());
            return;
        }
        currentQuestion = mainManager.notAnsweredQuestionsList[0];
        givenAnswer = "";
        mainManager.QuestionText.text = string.Join(" ", mainManager.wordArray[currentQuestion]);
        PlaceAnswerTexts();

        string[] options = mainManager.splitAnswersArray[currentQuestion];
        for (int i = 0; i < answerBtns.Length; i++)
        {
            // Buttons beyond this question's options are hidden.
            answerBtns[i].gameObject.SetActive(i < options.Length);
            if (i < options.Length)
            {
                answerBtns[i].GetComponentInChildren<Text>().text = options[i];
                answerBtns[i].interactable = true;
            }
        }
        ResetAllToInitialState();
        checkBtn.interactable = false;
        continueButton.GetComponent<Animator>().Play("ContinueGo");
        StartCoroutine(FadePanels(0, 1));
    }

    /// <summary>
    /// Puts one overlay Text under QuestionText for each blank, at the blank's offset on its line.
    /// </summary>
    void PlaceAnswerTexts()
    {
        foreach (GameObject answerText in AnswersTextList)
        {
            Destroy(answerText);
        }
        AnswersTextList.Clear();

        string line = "";
        int lineNumber = 0;
        foreach (string word in mainManager.wordArray[currentQuestion])
        {
            // MainManager keeps a newline at the start of the word that begins the next line.
            if (word.Contains("\n"))
            {
                line = "";
                lineNumber += word.Split('\n').Length - 1;
            }
            if (word.Contains("_"))
            {
                Text answerText = Instantiate(answerTextPrefab, mainManager.QuestionText.transform);
                answerText.gameObject.SetActive(true);
                answerText.rectTransform.anchorMax = new Vector2(0, 1);
                answerText.rectTransform.anchorMin = new Vector2(0, 1);
                // Measured with the blank for the line height, then with the line so far for the x.
                answerText.text = word;
                float lineHeight = answerText.preferredHeight;
                answerText.text = line;
                answerText.transform.localPosition = new Vector3(answerText.preferredWidth, -lineNumber * lineHeight, 0);
                answerText.text = "";
                AnswersTextList.Add(answerText.gameObject);
            }
            line += word.TrimStart('\n') + " ";
        }
    }

    /// <summary>
    /// Gives every shown answer button its normal text colour back.
    /// </summary>
    public void ResetAllToInitialState()
    {
        foreach (Button answerBtn in answerBtns)
        {
            if (answerBtn.gameObject.activeInHierarchy)
            {
                answerBtn.GetComponentInChildren<Text>().color = Color.white;
            }
        }
    }

    public void StoreGivenAnswer(string answer)
    {
        givenAnswer = answer;
    }

    /// <summary>
    /// The first '#'-separated option is the correct one; the question leaves the not-answered list
    /// either way.
    /// </summary>
    void CheckBtnClick()
    {
        bool correct = givenAnswer == mainManager.answersArray[currentQuestion].Split('#')[0];
        mainManager.givenAnswersArray[currentQuestion] = givenAnswer;
        if (correct)
        {
            mainManager.activityData.score++;
        }
        // Removed in place: after a retry this list is also MainManager.wrongAnswersGiven.
        mainManager.notAnsweredQuestionsList.Remove(currentQuestion);

        checkBtn.interactable = false;
        foreach (Button answerBtn in answerBtns)
        {
            answerBtn.interactable = false;
        }
        StartCoroutine(correct ? WinCoroutine() : LoseCoroutine());
    }

    protected virtual IEnumerator WinCoroutine()
    {
        return PlayOutcome("Win");
    }

    protected virtual IEnumerator LoseCoroutine()
    {
        return PlayOutcome("Lose");
    }

    /// <summary>
    /// The chosen player plays its win or lose state.
    /// </summary>
    IEnumerator PlayOutcome(string state)
    {
        Animator playerAnimator = mainManager.GamePlayPlayers[mainManager.Save.playerSelected].GetComponent<Animator>();
        playerAnimator.Play(state);
        return ShowOutcomeAfter(playerAnimator);
    }

    /// <summary>
    /// Waits out the animator's clip; then the outcome shows on the question and the continue
    /// button comes.
    /// </summary>
    protected IEnumerator ShowOutcomeAfter(Animator animator)
    {
        // A frame lets the Animator enter the state before its length is read.
        yield return new WaitForEndOfFrame();
        yield return new WaitForSeconds(animator.GetCurrentAnimatorStateInfo(0).length);
        Check();
        continueButton.GetComponent<Animator>().Play("ContinueCome");
    }

    /// <summary>
    /// Shows the correct parts in the blanks: green when the pick was right, red when it was wrong.
    /// </summary>
    protected void Check()
    {
        string correctAnswer = mainManager.answersArray[currentQuestion].Split('#')[0];
        string[] correctParts = correctAnswer.Split(new string[] { " ... " }, System.StringSplitOptions.None);
        for (int i = 0; i < AnswersTextList.Count; i++)
        {
            Text answerText = AnswersTextList[i].GetComponent<Text>();
            answerText.text = correctParts[i];
            answerText.color = givenAnswer == correctAnswer ? (Color)new Color32(0, 160, 0, 255) : Color.red;
        }
    }

    void ContinueBtnClick()
    {
        continueButton.GetComponent<Animator>().Play("ContinueGo");
        StartCoroutine(FadeOutPanels());
    }

    protected virtual IEnumerator FadeOutPanels()
    {
        yield return StartCoroutine(FadePanels(1, 0));
        FadeInPanels();
    }

    /// <summary>
    /// Moves every panel's alpha from start to end over one second, as UIFader does.
    /// </summary>
    IEnumerator FadePanels(float start, float end)
    {
        float timeStartedLerping = Time.time;
        while (true)
        {
            float percentageComplete = Time.time - timeStartedLerping;
            foreach (CanvasGroup panel in panels)
            {
                panel.alpha = Mathf.Lerp(start, end, percentageComplete);
            }
            if (percentageComplete >= 1) break;
            yield return new WaitForEndOfFrame();
        }
    }
}
