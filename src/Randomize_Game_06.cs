/*
 * Fills MyRandomArray_3 with the numbers 0, 1 and 2 in a random order when the object starts, and
 * exposes the instance through the static MyVars.
 */
using System.Collections.Generic;
using UnityEngine;

public class Randomize_Game_06 : MonoBehaviour
{
    public static Randomize_Game_06 MyVars;

    private int finishedNumbers_3;
    public int[] MyRandomArray_3;
    List<int> uniqueNumbers_3;
    List<int> finishedList_3;
    private int maxNumbers_3 = 3;

    void Start()
    {
        Generate_3();
    }

    public void Generate_3()
    {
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
            // Draws without replacement: Range with int bounds excludes Count, so from [0,1,2] a
            // draw of index 1 gives 1 and leaves [0,2]. MyRandomArray_3 must hold at least three
            // slots.
            int randomInt = uniqueNumbers_3[UnityEngine.Random.Range(0, uniqueNumbers_3.Count)];
            finishedList_3.Add(randomInt);
            uniqueNumbers_3.Remove(randomInt);
            MyRandomArray_3[i] = finishedList_3[i];
            print("Random Finished List" + finishedList_3[i]);
        }
    }
    private void Update()
    {
        MyVars = this;
    }
}
