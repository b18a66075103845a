/*
 * Holds the three answer options for each of the eight questions and produces fresh random orders:
 * a permutation of 0 to 2 for the answer buttons and one of 0 to 6 for the item buttons. Start
 * fills the answer table and the correct-answer list and shuffles once. The game logic then
 * reshuffles through Generate and Generate_6 for each question.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Randomize_Game_03 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Update, so it is null until this component has run a frame.
    /// </summary>
    public static Randomize_Game_03 MyVars;
    int maxNumbers = 3;
    int finishedNumbers = 0;
    public int[] MyRandomArray;
    private List<int> uniqueNumbers;
    private List<int> finishedList;

    int maxNumbers_6 = 7;
    int finishedNumbers_6 = 0;
    public int[] MyRandomArray_6;
    private List<int> uniqueNumbers_6;
    private List<int> finishedList_6;



    /// <summary>
    /// Keys 0 to 7 match the question index; in each list the first entry is the right answer.
    /// </summary>
    public Dictionary<int, List<string>> TableOfAnswers = new Dictionary<int, List<string>>();
    private List<string> Answers_00 = new List<string>
    {
        "I should use a thermometer.",
        "I should use a plaster.",
        "I should use some cotton wool."
    };
    private List<string> Answers_01 = new List<string>
    {
        "I should put a compress on my head.",
        "I should use a plaster.",
        "I should use a bandage."
    };
    private List<string> Answers_02 = new List<string>
    {
        "I should clean the cut with cotton wool.",
        "I should take some syrup.",
        "I should take a pill."
    };
    private List<string> Answers_03 = new List<string>
    {
        "I should cover it with a plaster.",
        "I should use a thermometer.",
        "I should use a compress."
    };

    private List<string> Answers_04 = new List<string>
    {
        "I should cover the wound with a bandage.",
        "I should take a pill.",
        "I should use a thermometer."
    };
    private List<string> Answers_05 = new List<string>
    {
        "I should take a pill.",
        "I should put cotton wool on the injury.",
        "I should drink some cough syrup."
    };
    private List<string> Answers_06 = new List<string>
    {
        "I should take some syrup.",
        "I should use a compress.",
        "I should use some cotton wool."
    }; 
    private List<string> Answers_07 = new List<string>
    {
        "I should take a pill.",
        "I should use a bandage.",
        "I should use a plaster."
    };

    /// <summary>
    /// Needs at least eight slots; Start fills slot i with the first answer of the i-th dictionary
    /// entry.
    /// </summary>
    public string[] MyCorrectArray;
    
     void Start()
    {

        TableOfAnswers[0] = Answers_00;
        TableOfAnswers[1] = Answers_01;
        TableOfAnswers[2] = Answers_02;
        TableOfAnswers[3] = Answers_03;
        TableOfAnswers[4] = Answers_04;
        TableOfAnswers[5] = Answers_05;
        TableOfAnswers[6] = Answers_06;
        TableOfAnswers[7] = Answers_07;
      
        for (int i = 0; i < TableOfAnswers.Count; i++)
        {
            MyCorrectArray[i] = TableOfAnswers.ElementAt(i).Value[0];
            print(MyCorrectArray[i]);
        }
        Generate();
        Generate_6();
    }
    /// <summary>
    /// Resets both lists so each draw starts empty; GenerateRandomList_6 indexes finishedList_6
    /// from 0 and relies on that.
    /// </summary>
    public void Generate_6()
    {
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

        // Draws without replacement to give a permutation of 0 to 6 in MyRandomArray_6, which
        // needs at least seven slots.
        for (int i = 0; i < maxNumbers_6; i++)
        {
            var randomNumber = uniqueNumbers_6[Random.Range(0, uniqueNumbers_6.Count)];
            finishedList_6.Add(randomNumber);
            uniqueNumbers_6.Remove(randomNumber);
            MyRandomArray_6[i] = finishedList_6[i];
            print("Random Finished List" + finishedList_6[i]);
        }
    }

    /// <summary>
    /// Same reset as Generate_6, for the three-answer permutation.
    /// </summary>
    public void Generate()
    {
        uniqueNumbers = new List<int>();
        finishedList = new List<int>();
        GenerateRandomList();
    }
    void Update()
    {
        MyVars = this;
    }
    public void GenerateRandomList()
    {
        for (int i = 0; i < maxNumbers; i++)
        {
            uniqueNumbers.Add(i);
        }

        // For example, with pool [0,1,2], drawing 1 leaves [0,2], then drawing 2 leaves [0], then
        // 0 is drawn, so MyRandomArray becomes [1,2,0]. It needs at least three slots.
        for (int i = 0; i < maxNumbers; i++)
        {
            var randomNumber = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
            finishedList.Add(randomNumber);
            uniqueNumbers.Remove(randomNumber);
            MyRandomArray[i] = finishedList[i];
            print("Random Finished List" + finishedList[i]);
        }


    }


}
