/*
 * Builds a random order of the indices 0 to 2 into MyRandomArray. It also maps six inspector
 * answer lists to the keys 0 to 5 and copies the first answer of each into MyCorrectArray.
 * Generate rebuilds only the random order, while Start does both. The static MyVar reference is
 * refreshed every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;



namespace game3
{
    public class RandomSceneManager : MonoBehaviour
    {
        public static RandomSceneManager MyVar;

        /// <summary>
        /// Size of the shuffle, so MyRandomArray must have at least this many elements.
        /// </summary>
        int maxNumbers = 3;

        private int finishedNumbers;

        private List<int> uniqueNumbers;

        private List<int> finishedList;

        //answers

        private List<string> MyWordsList;



        public int[] MyRandomArray;

        public Dictionary<int, List<string>> TableOfAnswers = new Dictionary<int, List<string>>();
        List<Texture> NoseNikoleta = new List<Texture>();

        

        public List<string> Answers_00 = new List<string>();
        public List<string> Answers_01 = new List<string>();
        public List<string> Answers_02 = new List<string>();
        public List<string> Answers_03 = new List<string>();
        public List<string> Answers_04 = new List<string>();
        public List<string> Answers_05 = new List<string>();



        public string[] MyCorrectArray;

        

        public void Generate()
        {
            uniqueNumbers = new List<int>();
            finishedList = new List<int>();
            MyWordsList = new List<string>();

            GenerateRandomList();

        }

        // Start is called before the first frame update
        void Start()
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

            // ElementAt(b) walks the dictionary's entries and takes index 0 of each list as the
            // correct answer. Every answer list therefore needs at least one entry, and
            // MyCorrectArray needs at least six slots.
            for (int b = 0; b < TableOfAnswers.Count; b++)
            {
                MyCorrectArray[b] = TableOfAnswers.ElementAt(b).Value[0];

                
                


                print(MyCorrectArray[b]);
            }

            


        }



       


        public void GenerateRandomList()
        {

            // Fills the pool with 0 to maxNumbers-1. Callers recreate the lists first, as Generate
            // and Start do.
            for (int i = 0; i < maxNumbers; i++)
                uniqueNumbers.Add(i);

            for (int i = 0; i < maxNumbers; i++)
            {
                // Draws without replacement, because each pick is removed from the pool. For
                // example, [0,1,2] may give 2, then [0,1] gives 0, then 1 is left, producing
                // [2,0,1].
                int finalNumber = uniqueNumbers[UnityEngine.Random.Range(0, uniqueNumbers.Count)];
                finishedList.Add(finalNumber); uniqueNumbers.Remove(finalNumber);
                MyRandomArray[i] = finishedList[i];
                
                print("Random Finished List" + finishedList[i]);
            }
        }

        
        void Update()
        {
            MyVar = this;
        }

       

        
    }
}
