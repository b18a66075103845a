/*
 * Holds the widgets of one question row on the results panel. When the dropdown changes, each
 * blank's child Text under questionText gets the matching " ... "-separated part of the selected
 * option.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionContainer : MonoBehaviour
{
    public Text number;
    public Text questionText;
    public GameObject correctSign;
    public GameObject wrongSign;
    public Dropdown dropdown;

    public void OnDropDownValueChange()
    {
        for (int i = 0; i < questionText.transform.childCount; i++)
        {
            questionText.transform.GetChild(i).GetComponent<Text>().text = dropdown.GetComponentInChildren<Text>().text.Split(new string[] { " ... " }, System.StringSplitOptions.None)[i];
        }
    }
}
