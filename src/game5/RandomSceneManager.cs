/*
 * Produces a random ordering of the indices 0, 1 and 2 in MyRandomArray, and fills MyCorrectArray
 * with the first answer of each of six answer lists. Start builds TableOfAnswers from the six
 * public lists, keyed 0 to 5, and draws the first ordering. Generate draws a new ordering later.
 * The static MyVar is set in Update.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace game5 {
    public class RandomSceneManager : MonoBehaviour {
        public static RandomSceneManager MyVar;
        /// <summary>
        /// Number of indices shuffled, so MyRandomArray needs at least this many slots.
        /// </summary>
        int maxNumbers = 3;
        int finishedNumbers;
        List<int> uniqueNumbers;
        List<int> finishedList;
        List<string> MyWordsList;

        public int[] MyRandomArray;

        //DICTIONARY
        public Dictionary<int, List<string>> TableOfAnswers = new Dictionary<int, List<string>>();
        List<Texture> NoseBralanor = new List<Texture>();
        public List<string> Answers_00 = new List<string>{
        "0_answer1",
        "answer2",
        "answer3",
    };

        public List<string> Answers_01 = new List<string>{
        "1_answer1",
        "answer2",
        "answer3",
    };
        public List<string> Answers_02 = new List<string>{
        "2_answer1",
        "answer2",
        "answer3",
    };
        public List<string> Answers_03 = new List<string>{
        "3_answer1",
        "answer2",
        "answer3",
    };
        public List<string> Answers_04 = new List<string>{
        "4_answer1",
        "answer2",
        "answer3",
    };
        public List<string> Answers_05 = new List<string>{
        "5_answer1",
        "answer2",
        "answer3",
    };

        public string[] MyCorrectArray;

        /// <summary>
        /// The lists must be renewed before each draw: finishedList is read by position, so
        /// leftover entries would be copied into MyRandomArray instead of the new draw.
        /// </summary>
        public void Generate() {
            uniqueNumbers = new List<int>();
            finishedList = new List<int>();
            MyWordsList = new List<string>();
            GenerateRandomList();
        }

        // Use this for initialization
        void Start() {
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

            // Entry 0 of each answer list is taken as its correct answer, so MyCorrectArray needs
            // at least six slots.
            for (int a = 0; a < TableOfAnswers.Count; a++) {
                MyCorrectArray[a] = TableOfAnswers.ElementAt(a).Value[0];
                print(MyCorrectArray[a]);
            }
        }

        /// <summary>
        /// Draws without replacement. For example, from pool [0,1,2], picking 1 leaves [0,2];
        /// picking 2 leaves [0]; the last pick is 0, so MyRandomArray becomes [1,2,0].
        /// </summary>
        public void GenerateRandomList() {
            for (int i = 0; i < maxNumbers; i++) {
                uniqueNumbers.Add(i);
            }

            for (int i = 0; i < maxNumbers; ++i) {
                var randomNumber = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
                finishedList.Add(randomNumber);
                uniqueNumbers.Remove(randomNumber);
                MyRandomArray[i] = finishedList[i];
                print("Random Finished List" + finishedList[i]);
            }
        }

        // Update is called once per frame
        void Update() {
            MyVar = this;
        }
    }
}
