/*
 * On start, hides one heart per life already lost, reading LifeCounter from the game logic's
 * shared instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HeartInfo_Game_03 : MonoBehaviour
{
    public GameObject[] HeartManager;
    void Start()
    {
        for(int i=0;i< Game_03_Game_Logic.MyVars.LifeCounter;i++)
        {
            HeartManager[i].SetActive(false);
        }
    }

    void Update()
    {
    }
}
