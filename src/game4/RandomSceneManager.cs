/*
 * Holds six rounds of three answers and shuffles the order in which the three are shown. Start
 * fills TableOfAnswers with Answers_00 to Answers_05 and copies each list's first entry into
 * MyCorrectArray. The first answer of every list is therefore the correct one. Generate builds
 * fresh lists and writes a new permutation of 0..2 into MyRandomArray. GameLogic uses that
 * permutation to place the answers on its buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

namespace game4 
{
public class RandomSceneManager : MonoBehaviour
{
    public static RandomSceneManager MyVar;
    /// <summary>
    /// Answers per round; MyRandomArray needs at least this many slots.
    /// </summary>
    private int maxNumbers = 3;
    private int finishedNumbers;
    

    private List<int> uniqueNumbers;
    private List<int> finishedList;
    private List<string> MyWordsList;

    public int[] MyRandomArray;
    public Dictionary<int, List<string>> TableOfAnswers = new Dictionary<int, List<string>>();
    private List<Texture> NoseBralanor = new List<Texture>();
    public List<string> Answers_00 = new List<string> { "0_answer1", "answer2", "answer3" };
    public List<string> Answers_01 = new List<string> { "1_answer1", "answer2", "answer3" };
    public List<string> Answers_02 = new List<string> { "2_answer1", "answer2", "answer3" };
    public List<string> Answers_03 = new List<string> { "3_answer1", "answer2", "answer3" };
    public List<string> Answers_04 = new List<string> { "4_answer1", "answer2", "answer3" };
    public List<string> Answers_05 = new List<string> { "5_answer1", "answer2", "answer3" };
    /// <summary>
    /// Needs at least six slots, because Start writes one correct answer per round.
    /// </summary>
    public string[] MyCorrectArray;

   

     public void Generate()
    {
       
       // New lists on every call, so the pool starts again from 0..2 instead of carrying numbers
       // left from the previous shuffle.
       uniqueNumbers = new List<int>(); 
       finishedList = new List<int>(); 
       MyWordsList = new List<string>(); 
       GenerateRandomList();
    }


    void Start()
     {
       
       uniqueNumbers = new List<int>(); 
       finishedList = new List<int>(); 
       
       MyWordsList = new List<string>(); 
      
       TableOfAnswers.Clear();
       
       GenerateRandomList();
       
       TableOfAnswers[0]=Answers_00;
       TableOfAnswers[1]=Answers_01;
       TableOfAnswers[2]=Answers_02;
       TableOfAnswers[3]=Answers_03;
       TableOfAnswers[4]=Answers_04;
       TableOfAnswers[5]=Answers_05;
       for (int i = 0; i < TableOfAnswers.Count; i++)
       {
           // Takes entry 0 of each round's list as the correct answer, e.g. "0_answer1" for round
           // 0.
           MyCorrectArray[i]=TableOfAnswers.ElementAt(i).Value[0];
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
         // Draws without replacement: from the pool [0,1,2], picking 1 leaves [0,2], then picking
         // 2 leaves [0], giving the permutation [1,2,0].
         int randomNumber=uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
         finishedList.Add(randomNumber);
         uniqueNumbers.Remove(randomNumber);
         MyRandomArray[i]=finishedList[i];  
         
         print("Random Finished List"+finishedList[i]);
       }
    }
 

    private void Update()
    {
        MyVar = this;
    }

}
}
