/*
 * Reveals fullText1 one character at a time in the Text component on the same object, waiting
 * delay seconds between steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Game_04_TypeWriter : MonoBehaviour {

    public string fullText1;

    public float delay = 0.1f;
    private string currentText = "";


    // Use this for initialization
    void Start () {

        print(fullText1);
        print(fullText1.Length);
        StartCoroutine(TextWriter());
	}
	
    IEnumerator TextWriter()
    {
        // The inclusive bound makes the last step the whole string: "Hi" shows "", then "H", then
        // "Hi".
        for (int i = 0; i <= fullText1.Length; i++)
        {
            currentText = fullText1.Substring(0, i);
            this.gameObject.GetComponent<Text>().text = currentText;
            yield return new WaitForSeconds(delay);
        }
    }
}
