/*
 * Handles a click on one answer option button. It enables the check button, resets the gameplay
 * view and highlights its own label in orange. It then fills each answer slot with the matching "
 * ... "-separated part of its text and stores the whole text as the given answer.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnAnswerClickScript : MonoBehaviour
{
    GamePlayManager gamePlayManager;
    public GameObject checkAnswer;

    void Start()
    {
        gamePlayManager = FindObjectOfType<GamePlayManager>();

        gameObject.GetComponent<Button>().onClick.AddListener(OnBtnClick);
    }

    void OnBtnClick()
    {
        checkAnswer.GetComponent<Button>().interactable = true;
        gamePlayManager.ResetAllToInitialState();
        GetComponentInChildren<Text>().color = new Color32(255, 100, 0, 255);
        for (int i = 0; i < gamePlayManager.AnswersTextList.Count; i++)
        {
            gamePlayManager.AnswersTextList[i].GetComponentInChildren<Text>().text = GetComponentInChildren<Text>().text.Split(new string[] { " ... " }, System.StringSplitOptions.None)[i];
        }

        gamePlayManager.StoreGivenAnswer(GetComponentInChildren<Text>().text);
    }
}
