using UnityEngine;
using UnityEngine.UI;

public class FinalScore : MonoBehaviour
{
    public GameObject TextScore;


    // Start is called before the first frame update
    void Start()
    {
        // Below 6 the shown score is index + 1, e.g. 2 becomes "3/6". At 6 or more the index is
        // shown as is.
        if (Game04_GameLogic.MyVars.MyIndexing < 6)
        {
            TextScore.GetComponent<Text>().text = (Game04_GameLogic.MyVars.MyIndexing + 1) + "/6";
        }
        else
        {
            TextScore.GetComponent<Text>().text = Game04_GameLogic.MyVars.MyIndexing + "/6";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
