/*
 * Draws a random ordering of 0 to 3 into MyRandomArray, each value once. Generate makes fresh
 * lists, then GenerateRandomList fills uniqueNumbers with 0 to 3 and moves one random entry at a
 * time out of it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills MyRandomArray with a random ordering of 0 to 3, each value once, for the four suspects.
/// </summary>
public class Randomize : MonoBehaviour
{
    public static Randomize MyVars;
    int maxNumbers = 4;
    public int[] MyRandomArray = new int[4];
    List<int> uniqueNumbers;
    List<int> finishedList;

    public void Generate()
    {
        uniqueNumbers = new List<int>();
        finishedList = new List<int>();
        GenerateRandomList();
    }

    public void GenerateRandomList()
    {
        for (int i = 0; i < maxNumbers; i++)
        {
            uniqueNumbers.Add(i);
        }

        for (int i = 0; i < maxNumbers; i++)
        {
            // Random.Range excludes its upper bound, so any remaining index can be drawn; with 3
            // left, that is 0 to 2.
            int randomNumber = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
            finishedList.Add(randomNumber);
            uniqueNumbers.Remove(randomNumber);
            MyRandomArray[i] = finishedList[i];
        }
    }

    void Update()
    {
        MyVars = this;
    }
}
