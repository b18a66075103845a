/*
 * Builds and runs the results panel of the fill-in-the-blank activity. BuildFinalPanel clones a
 * template row per question and rebuilds the question text word by word, placing a Text overlay
 * over each blank, then fills a dropdown with the shuffled options. Answered questions are marked
 * right or wrong and locked. The check button grades the rows still open and updates the score.
 * Restart either sends only the wrong questions back to gameplay or, after a full score, resets
 * the whole activity. All answer data is read from and written to the parent MainManager.
 */
using System.Collections;
using System.Collections.Generic;
using lib;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ResultsManager : MonoBehaviour
{
    //Results menu buttons
    public Button restartBtn;
    public Button checkAllBtn;

    //Results panel texts
    public Text finalScoreText;

    public Scrollbar Scrollbar;

    //Question container
    public GameObject finalPanelQuestionContainer;

    private GameObject newFinalPanelQuestionContainer;
    private Text finalPanelText;

    private Text placeAnswer;

    List<GameObject> finalPanelQuestionContainerList = new List<GameObject>();

    /// <summary>
    /// Width of the template question text, used as the line length when placing answer overlays.
    /// </summary>
    float maxFinalPanelLineWidth;
    private NextActivityEvent nextActivityEvent = new NextActivityEvent();

    Text newFinalPanelText;

    MainManager mainManager;

    void Start()
    {
        finalPanelText = finalPanelQuestionContainer.GetComponent<QuestionContainer>().questionText;

        maxFinalPanelLineWidth = finalPanelText.rectTransform.rect.width;

        checkAllBtn.onClick.AddListener(CheckAllBtnClick);
        restartBtn.onClick.AddListener(RestartClick);

        mainManager = GetComponentInParent<MainManager>();
    }

    void CheckAllBtnClick()
    {
        mainManager.activityData.isChecked = true;

        nextActivityEvent.isEnabled = true;

        EventManager.Instance.Dispatch(nextActivityEvent);

        checkAllBtn.interactable = false;

        // Grades only the rows whose question is still unanswered; answered rows already got their
        // signs in BuildFinalPanel.
        for (int i = 0; i < finalPanelQuestionContainerList.Count; i++)
        {
            // Rows in finalPanelQuestionContainerList are in question order, so index i pairs a
            // row with question i.
            if (mainManager.givenAnswersArray[i] == "")
            {
                // The dropdown caption becomes the given answer and is compared with the first '#'
                // part, which is the correct option.
                mainManager.givenAnswersArray[i] = finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().dropdown.captionText.text;
                if (finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().dropdown.captionText.text == mainManager.answersArray[i].Split('#')[0])
                {
                    finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().correctSign.SetActive(true);
                    mainManager.activityData.score++;
                    UpdateScore();
                }
                else
                {
                    finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().wrongSign.gameObject.SetActive(true);
                    for (int j = 0; j < finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().questionText.transform.childCount; j++)
                    {
                        // For a wrong answer, each blank overlay shows the matching " ... " part
                        // of the correct option instead.
                        finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().questionText.transform.GetChild(j).GetComponent<Text>().text = mainManager.answersArray[i].Split('#')[0].Split(new string[] { " ... " }, System.StringSplitOptions.None)[j];
                    }

                }
                finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().dropdown.interactable = false;
            }
        }

        if (mainManager.activityData.score == mainManager.activityData.totalScore)
        {
            mainManager.activityData.isCompleted = true;
        }
    }

    public IEnumerator BuildFinalPanel()
    {
        // Waits a frame before building, then starts with the check button disabled; any
        // unanswered question turns it back on below.
        yield return new WaitForEndOfFrame();
        UpdateScore();
        checkAllBtn.interactable = false;

        mainManager.CanvasResults.SetActive(true);

        // Hidden clone of the question text, used only to measure word widths and destroyed at the
        // end.
        Text countWidthText = Instantiate(finalPanelText, finalPanelQuestionContainer.transform.parent);
        countWidthText.gameObject.SetActive(false);

        for (int i = 0; i < mainManager.totalQuestions; i++)
        {
            float removeWidth = 0;
            newFinalPanelQuestionContainer = Instantiate(finalPanelQuestionContainer, finalPanelQuestionContainer.transform.parent);
            // Sibling index i keeps the rows in question order ahead of the template container.
            newFinalPanelQuestionContainer.transform.SetSiblingIndex(i);
            newFinalPanelQuestionContainer.SetActive(true);
            newFinalPanelQuestionContainer.name = "Question" + (i + 1).ToString();
            newFinalPanelQuestionContainer.GetComponent<QuestionContainer>().number.text = (i + 1).ToString() + ".";
            finalPanelQuestionContainerList.Add(newFinalPanelQuestionContainer);

            newFinalPanelText = newFinalPanelQuestionContainer.GetComponent<QuestionContainer>().questionText;

            int placeAnswerPos = 0;
            for (int j = 0; j < mainManager.wordArray[i].Length; j++)
            {
                countWidthText.text = mainManager.wordArray[i][j];

                // removeWidth tracks the x offset of the current word on its line. It resets on a
                // line break, or when the word would overflow the template width, to follow how
                // the text wraps. Example: with a 400-wide line, an offset of 380 and a 30-wide
                // word, the word starts a new line at 0.
                if (mainManager.wordArray[i][j].Contains("\n") || removeWidth + countWidthText.preferredWidth > maxFinalPanelLineWidth)
                {
                    removeWidth = 0;
                }

                newFinalPanelText.text = newFinalPanelText.text + mainManager.wordArray[i][j] + " ";

                if (mainManager.wordArray[i][j].Contains("_"))
                {
                    // Each blank gets an overlay Text child, anchored top-left with free overflow
                    // and named by question and blank number.
                    placeAnswer = Instantiate(finalPanelText, newFinalPanelText.transform);
                    placeAnswer.name = "Answer" + (i + 1).ToString() + "_" + (placeAnswerPos + 1).ToString();
                    placeAnswer.alignment = TextAnchor.LowerCenter;
                    placeAnswer.rectTransform.anchorMax = new Vector2(0, 1);
                    placeAnswer.rectTransform.anchorMin = new Vector2(0, 1);
                    placeAnswer.GetComponent<Text>().horizontalOverflow = HorizontalWrapMode.Overflow;
                    placeAnswer.GetComponent<Text>().verticalOverflow = VerticalWrapMode.Overflow;

                    // Drops the trailing character kept after the underscores, so the overlay is
                    // sized to the placeholder alone.
                    if (mainManager.wordArray[i][j][mainManager.wordArray[i][j].Length-1] != '_')
                    {                        
                        placeAnswer.text = mainManager.wordArray[i][j].Remove(mainManager.wordArray[i][j].Length - 1);
                    }
                    else
                    {
                        placeAnswer.text = mainManager.wordArray[i][j];
                    }

                    // The y offset uses the height of the question text written so far, which puts
                    // the overlay on the line just written.
                    placeAnswer.transform.localPosition = new Vector3(removeWidth, placeAnswer.preferredHeight - newFinalPanelText.preferredHeight, 0);
                    placeAnswer.rectTransform.sizeDelta = new Vector2(placeAnswer.preferredWidth, placeAnswer.preferredHeight);
                    if (mainManager.givenAnswersArray[i] != "")
                    {
                        // Answered questions show the correct option's part in each blank,
                        // whichever option was given; the given option appears in the dropdown
                        // caption below.
                        placeAnswer.text = mainManager.answersArray[i].Split('#')[0].Split(new string[] { " ... " }, System.StringSplitOptions.None)[placeAnswerPos];
                    }
                    else
                    {
                        placeAnswer.text = "";
                    }

                    placeAnswerPos++;
                }
                countWidthText.text = mainManager.wordArray[i][j] + " ";
                // Advances the offset by the word plus its trailing space.
                removeWidth += countWidthText.preferredWidth;
            }

            // Dropdown options follow the shuffled order in splitAnswersArray.
            var dropdownAnswerList = new List<string>(mainManager.splitAnswersArray[i]);

            newFinalPanelQuestionContainer.GetComponent<QuestionContainer>().dropdown.AddOptions(dropdownAnswerList);

            if (mainManager.givenAnswersArray[i] != "")
            {
                if (mainManager.givenAnswersArray[i] == mainManager.answersArray[i].Split('#')[0])
                {
                    newFinalPanelQuestionContainer.GetComponent<QuestionContainer>().correctSign.SetActive(true);
                }
                else
                {
                    newFinalPanelQuestionContainer.GetComponent<QuestionContainer>().wrongSign.gameObject.SetActive(true);
                }
                newFinalPanelQuestionContainer.GetComponent<QuestionContainer>().dropdown.interactable = false;
            }
            else
            {
                checkAllBtn.interactable = true;
            }
        }

        yield return new WaitForEndOfFrame();

        Scrollbar.value = 1;

        for (int i = 0; i < finalPanelQuestionContainerList.Count; i++)
        {
            if (mainManager.givenAnswersArray[i] != "")
            {
                // Captions are set after the second frame wait: the given answer for answered
                // rows, and "..." for open ones.
                finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().dropdown.captionText.text = mainManager.givenAnswersArray[i];
            }
            else
            {
                finalPanelQuestionContainerList[i].GetComponent<QuestionContainer>().dropdown.captionText.text = "...";
            }
        }

        Destroy(countWidthText.gameObject);
    }

    void RestartClick()
    {

        foreach (var item in finalPanelQuestionContainerList)
        {
            Destroy(item.gameObject);
        }
        finalPanelQuestionContainerList.Clear();

        mainManager.CanvasResults.SetActive(false);

        // The check button is disabled when every row was answered or after checking, and only
        // then does a restart count as a new attempt.
        if (!checkAllBtn.interactable)
        {
            mainManager.activityData.attempts++;
        }

        // Below a full score, only questions answered wrongly or left empty are cleared and
        // offered again. wrongAnswersGiven is assigned by reference, so both names then refer to
        // the same list.
        if (mainManager.activityData.score != mainManager.totalQuestions)
        {
            FindWrongAnswers();
            mainManager.notAnsweredQuestionsList = mainManager.wrongAnswersGiven;
        }
        else
        {
            // With a full score, the activity is reset: the next-activity event is disabled, the
            // gameplay state and saved open list are cleared, and the score is zeroed.
            // checkGameState then returns to the intro and player selection.
            mainManager.activityData.isChecked = false;

            nextActivityEvent.isEnabled = false;

            EventManager.Instance.Dispatch(nextActivityEvent);

            mainManager.activityData.isCompleted = false;

            mainManager.Save.gamePlayState = false;
            mainManager.Save.notAnsweredQuestionsList = null;

            mainManager.activityData.score = 0;
            mainManager.Initialize();
            mainManager.checkGameState();

            foreach (var item in mainManager.GamePlayPlayers)
            {
                item.SetActive(false);
            }
        }

        // Options are reshuffled before the gameplay panels fade in again.
        mainManager.RandomizeAnswersArray();

        FindObjectOfType<GamePlayManager>().FadeInPanels();

    }

    /// <summary>
    /// Any answer that differs from the correct option, including an empty one, is cleared and its
    /// index appended to wrongAnswersGiven.
    /// </summary>
    void FindWrongAnswers()
    {

        for (int i = 0; i < mainManager.totalQuestions; i++)
        {
            if (mainManager.givenAnswersArray[i] != mainManager.answersArray[i].Split('#')[0])
            {
                mainManager.givenAnswersArray[i] = "";
                mainManager.wrongAnswersGiven.Add(i);
            }
        }
    }

    void UpdateScore()
    {
        // Example: a score of 3 with 5 questions shows "3 / 5", and the button reads TRY AGAIN.
        finalScoreText.text = mainManager.activityData.score.ToString() + " / " + mainManager.totalQuestions.ToString();

        if (mainManager.activityData.score == mainManager.totalQuestions)
        {
            restartBtn.GetComponentInChildren<Text>().text = "RESTART";
        }
        else
        {
            restartBtn.GetComponentInChildren<Text>().text = "TRY AGAIN";
        }
    }

}
