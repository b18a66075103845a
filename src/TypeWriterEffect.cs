/*
 * Reveals fullText one character at a time in the Text component on the same object, waiting delay
 * seconds between steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TypeWriterEffect : MonoBehaviour
{
    public string fullText;
    public float delay = 0.1f;
    private string currentText = "";

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(TextWriter());
    }

    IEnumerator TextWriter()
    {
        // Runs Length+1 steps from empty to full; for "Hi" it shows "", "H", "Hi".
        for (int i = 0; i <= fullText.Length; i++)
        {
            currentText = fullText.Substring(0, i);
            this.GetComponent<Text>().text = currentText;
            yield return new WaitForSeconds(delay);

        }
    }
}
