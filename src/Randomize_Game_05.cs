/*
 * Fills MyRandomArray_3 on Start with 0, 1 and 2 in random order. It draws a random number from
 * the remaining pool, appends it and removes it, so no number repeats. MyVars is reassigned every
 * frame and stays null until the first Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class Randomize_Game_05 : MonoBehaviour
{
    public static Randomize_Game_05 MyVars;
    int maxNumbers_3 = 3;
    private int finishedNumbers_3;
    public int[] MyRandomArray_3;

    List<int> uniqueNumbers_3;
    List<int> finishedList_3;

    void Start()
    {
        Generate_3();
    }

    public void Generate_3()
    {
        // New lists on each call keep a second call from adding to the previous pool and result.
        uniqueNumbers_3 = new List<int>();
        finishedList_3 = new List<int>();
        GenerateRandomList_3();
    }

    public void GenerateRandomList_3()
    {
        for (int i = 0; i < maxNumbers_3; i++)
        {
            uniqueNumbers_3.Add(i);
        }

        for (int i = 0; i < maxNumbers_3; i++)
        {
            // Random.Range with int arguments excludes the upper bound, so the index always falls
            // inside the shrinking pool. The picks are out of 3, then 2, then 1.
            int randomNumber = uniqueNumbers_3[Random.Range(0, uniqueNumbers_3.Count)];
            finishedList_3.Add(randomNumber);
            uniqueNumbers_3.Remove(randomNumber);
            // MyRandomArray_3 must already hold at least three entries (set from the Inspector),
            // or this write throws.
            MyRandomArray_3[i] = finishedList_3[i];
            print("Random Finished List" + finishedList_3[i]);
        }
    }

    void Update()
    {
        MyVars = this;
    }
}
