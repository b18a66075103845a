/*
 * Holds six three-item answer lists whose first entry is the correct one, and indexes them 0 to 5
 * in TableOfAnswers. Each correct answer is copied into MyCorrectArray. MyRandomArray gets a
 * random order of 0, 1, 2, which GameLogic uses to place the answers on its buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class RandomSceneManager : MonoBehaviour
{
    public static RandomSceneManager MyVar;
    private int maxNumbers = 3;
    private int finishedNumbers;
    private List<int> uniqueNumbers;
    private List<int> finishedList;
    private List<string> MyWordsList;

    /// <summary>
    /// This array needs at least three slots and MyCorrectArray needs six, because both are written
    /// by index without resizing.
    /// </summary>
    public int[] MyRandomArray;

    public Dictionary<int, List<string>> TableOfAnswers = new Dictionary<int, List<string>>();

    private List<Texture> NoseBralanor = new List<Texture>();


    public List<string> Answers_00 = new List<string>() { "0_answer1", "answer2", "answer3" };
    public List<string> Answers_01 = new List<string>() { "1_answer1", "answer2", "answer3" };
    public List<string> Answers_02 = new List<string>() { "2_answer1", "answer2", "answer3" };
    public List<string> Answers_03 = new List<string>() { "3_answer1", "answer2", "answer3" };
    public List<string> Answers_04 = new List<string>() { "4_answer1", "answer2", "answer3" };
    public List<string> Answers_05 = new List<string>() { "5_answer1", "answer2", "answer3" };

    public string[] MyCorrectArray;

    public void Generate()
    {
        // The lists must start fresh because MyRandomArray[i] reads finishedList[i]. A list kept
        // from the last run would keep returning the old order.
        uniqueNumbers = new List<int>();
        finishedList = new List<int>();
        MyWordsList = new List<string>();
        GenerateRandomList();
    }

   private void Start()
    {

        
        
        uniqueNumbers = new List<int>();
        finishedList = new List<int>();
        MyWordsList = new List<string>();
        TableOfAnswers.Clear();

        GenerateRandomList();

        TableOfAnswers[0] = Answers_00;
        TableOfAnswers[1] = Answers_01;
        TableOfAnswers[2] = Answers_02;
        TableOfAnswers[3] = Answers_03;
        TableOfAnswers[4] = Answers_04;
        TableOfAnswers[5] = Answers_05;

        
        for (int i=0; i< TableOfAnswers.Count; i++)
        {
            
            MyCorrectArray[i] = TableOfAnswers.ElementAt(i).Value[0];
            print(MyCorrectArray[i]);
        }

        
    }

    public void GenerateRandomList()
    {
        for (int i = 0; i < maxNumbers; i++)
        {
            uniqueNumbers.Add(i);
        }

        for (int i = 0; i < maxNumbers; i++)
        {
            // Random.Range with int bounds excludes the upper one, so this picks from the
            // remaining pool. Example: pool {0,1,2} picks 1, then pool {0,2} picks 0, leaving 2,
            // for the order {1,0,2}.
            var randomNumber = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
            finishedList.Add(randomNumber);
            uniqueNumbers.Remove(randomNumber);
            MyRandomArray[i] = finishedList[i];
            print("Random Finished List"+ finishedList[i]);
        }
    }



    // Update is called once per frame
    void Update()
    {
        MyVar = this;
    }
}
