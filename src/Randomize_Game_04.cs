/*
 * Fills MyRandomArray_6 with a random order of 0 through 5 at start. Awake turns vsync off and
 * targets 60 frames per second.
 */
using System.Collections.Generic;
using UnityEngine;

public class Randomize_Game_04 : MonoBehaviour {


    public static Randomize_Game_04 MyVars;
    //six keys generator
    int maxNumbers_6 = 6;
    int finishedNumbers_6 = 0;
    public int[] MyRandomArray_6;
    List<int> uniqueNumbers_6;
    List<int> finishedList_6;
    // Use this for initialization
    void Start () {
        Generate_6();
    }
    public void Generate_6()
    {
        // Fresh lists on each call keep an earlier shuffle from leaking into the next.
        uniqueNumbers_6 = new List<int>();
        finishedList_6 = new List<int>();
        GenerateRandomList_6();
    }
    public void GenerateRandomList_6()
    {
        for (int i = 0; i < maxNumbers_6; i++)
        {
            uniqueNumbers_6.Add(i);
        }

        // Each draw removes its value from the pool, so nothing repeats. Drawing 3 from {0..5}
        // leaves five values. The array needs at least six slots.
        for (int j = 0; j < maxNumbers_6; j++)
        {
            int randomNumber = uniqueNumbers_6[Random.Range(0, uniqueNumbers_6.Count)];
            finishedList_6.Add(randomNumber);
            uniqueNumbers_6.Remove(randomNumber);

            MyRandomArray_6[j] = finishedList_6[j];
        }
    }
    void Update () {
        MyVars = this;
    }
    private void Awake()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;
    }
}
