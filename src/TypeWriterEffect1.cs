/*
 * Types fullText1 into the Text component on the same object, one more character every delay
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TypeWriterEffect1 : MonoBehaviour {

    public string fullText1;

    public float delay = 0.1f;
    private string currentText = "";


    // Use this for initialization
    void Start () {

        print(fullText1);
        StartCoroutine(TextWriter());
	}
	
    IEnumerator TextWriter()
    {
        // The inclusive bound ends on the full text, so n characters take n + 1 updates.
        for (int i = 0; i <= fullText1.Length; i++)
        {
            currentText = fullText1.Substring(0, i);
            this.gameObject.GetComponent<Text>().text = currentText;
            yield return new WaitForSeconds(delay);
        }
    }
}
