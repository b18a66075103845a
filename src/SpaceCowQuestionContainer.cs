/*
 * Splits the dropdown's caption on " ... " and writes piece i into the question text's child label
 * i.
 */
using UnityEngine;
using UnityEngine.UI;
public class SpaceCowQuestionContainer : MonoBehaviour
{
    public Text number;
    public Text questionText;
    public RawImage correctSign;
    public RawImage wrongSign;

    public Dropdown dropdown;

    public void OnDropDownValueChange()
    {
        for(int i=0; i<questionText.transform.childCount; i++)
        {
            // The caption must split into at least as many pieces as there are child labels.
            questionText.transform.GetChild(i).GetComponent<Text>().text = dropdown.GetComponentInChildren<Text>().text.Split(new string [] {" ... "}, System.StringSplitOptions.None)[i];
        }
    }
}
