/*
 * Sets up each round, indexed by Solved_Counter. It shows the round's witness container,
 * re-enables the witness play button once the narration clip has had time to finish, and sets the
 * round's solved image. It then fills four crime-scene suspect slots from one of six sprite sets,
 * chosen by VidIndex (0 to 2) and ModeBoy, in the order given by Randomize's freshly generated
 * array. MyVars is set in Update, so it stays null until this component's first frame.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class Suspect_Manager : MonoBehaviour {

	public static Suspect_Manager MyVars;

	public GameObject[] CrimeSceneSuscpect;
	public Sprite[] Suspect_01_Boys;
	public Sprite[] Suspect_01_Girls;
	public Sprite[] Suspect_02_Boys;
	public Sprite[] Suspect_02_Girls;
	public Sprite[] Suspect_03_Boys;
	public Sprite[] Suspect_03_Girls;

	public Sprite[] Witness_Textures;
    public Text WitnessText;
	public GameObject[] WitnessContainer;

	public Sprite[] Solved_;
	public int Solved_Counter;
	public GameObject SolvedContainer;


  string[] WitnessNarration = { "I was going home at ten to eleven last night. I saw two people outside the museum. The man was wearing a short brown coat and black trousers. He was also holding a torch.", "The woman was wearing black leggings and a blue jacket. Also, she was holding a red umbrella.", "I work at the museum in the evenings. At ten o’clock last Monday, I was getting ready to go home. Suddenly, I saw two people near the Mona Lisa. The woman was wearing a pink top and grey shorts. She was also holding a black marker." , "The man was wearing a yellow sweater, brown trousers and black glasses. Oh! And he was holding a mobile phone!" , "I live near the museum. At twenty past eight yesterday, I was going to my cousin’s house.Then, I saw a man and a woman outside the museum.The man was wearing a green T - shirt, blue jeans and orange trainers." , "The woman had long red hair. I love red hair! I think it looks great! Don’t you agree? Anyway, the woman was wearing a purple tracksuit and a white hat." };


    string[] WitnessNarrationS = { "The man was wearing a short brown coat and black trousers. He was also holding a torch.", "The woman was wearing black leggings and a blue jacket. Also, she was holding a red umbrella.", "The woman was wearing a pink top and grey shorts. She was also holding a black marker." , "The man was wearing a green T - shirt, blue jeans and orange trainers." , "The man was wearing a yellow sweater, brown trousers and black glasses. Oh! And he was holding a mobile phone!" ,  "Anyway,the woman was wearing a purple tracksuit and a white hat." };

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		MyVars = this;
	}

	/// <summary>
	/// Hides the previous round's witness and shows the current one. With Solved_Counter 0 nothing
	/// is hidden, and with 2 container 1 is hidden and container 2 is shown. WitnessContainer and
	/// NarrativeClips_O must both have more entries than Solved_Counter.
	/// </summary>
	public void PrepareWitness(){
		if (Solved_Counter > 0) {
			WitnessContainer [Solved_Counter - 1].SetActive (false);
		}

		WitnessContainer [Solved_Counter].SetActive (true);

        // Stores the clip length so the coroutine waits exactly as long as the narration for this
        // round.
        Audio_Witness.MyVars.duarationClip = Audio_Witness.MyVars.NarrativeClips_O[MyVars.Solved_Counter].length;
        // Each call starts a separate coroutine, so calling this twice schedules two re-enables.
        StartCoroutine ("ReEnablePlayBtn");
		print ("first time enter");
	
	}

  /// <summary>
  /// After the clip duration, enables the play button and hides the cover object that blocked it
  /// during playback.
  /// </summary>
  IEnumerator ReEnablePlayBtn()
  {
    yield return new WaitForSeconds(Audio_Witness.MyVars.duarationClip);
    Audio_Witness.MyVars.MyPlayBTN.interactable= true;
    Audio_Witness.MyVars.CoverBtn.SetActive(false);
    
  }

  public void AsingSolved(){
	// Solved_ must have an entry for every value Solved_Counter can take.
	SolvedContainer.GetComponent<Image>().sprite = Solved_[Solved_Counter];
	}

    public void PrepareMainScene()
    {
      AsignSuspects();

    }

    /// <summary>
    /// Generates the random order before reading MyRandomArray, so each call reshuffles the
    /// suspects. Each value in that array is used as an index into the chosen sprite set, so the
    /// set needs an entry for every value. If MyRandomArray held {2,0,3,1} with ModeBoy true and
    /// VidIndex 1, slot 0 would get Suspect_02_Boys[2]. If VidIndex is outside 0 to 2, none of the
    /// branches run and the slots keep their old sprites.
    /// </summary>
    public void AsignSuspects()
    {
        Randomize.MyVars.Generate();
        AsingSolved();
        if (Game02_GameLogic.MyVars.ModeBoy == true && VideoManager_Task.MyVars.VidIndex == 0)
        {
            // Fills exactly four slots, so CrimeSceneSuscpect and MyRandomArray each need at least
            // four entries.
            for (int k = 0; k < 4; k++)
            {
                CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite = Suspect_01_Boys[Randomize.MyVars.MyRandomArray[k]];

            }
        }
        else if (Game02_GameLogic.MyVars.ModeBoy == false && VideoManager_Task.MyVars.VidIndex == 0)
        {

            for (int k = 0; k < 4; k++)
            {
                CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite = Suspect_01_Girls[Randomize.MyVars.MyRandomArray[k]];

            }
        }

        if (Game02_GameLogic.MyVars.ModeBoy == true && VideoManager_Task.MyVars.VidIndex == 1)
        {
            for (int k = 0; k < 4; k++)
            {
                CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite = Suspect_02_Boys[Randomize.MyVars.MyRandomArray[k]];

            }
        }
        else if (Game02_GameLogic.MyVars.ModeBoy == false && VideoManager_Task.MyVars.VidIndex == 1)
        {

            for (int k = 0; k < 4; k++)
            {
                CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite = Suspect_02_Girls[Randomize.MyVars.MyRandomArray[k]];

            }
        }

        if (Game02_GameLogic.MyVars.ModeBoy == true && VideoManager_Task.MyVars.VidIndex == 2)
        {
            for (int k = 0; k < 4; k++)
            {
                CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite = Suspect_03_Boys[Randomize.MyVars.MyRandomArray[k]];

            }
        }
        else if (Game02_GameLogic.MyVars.ModeBoy == false && VideoManager_Task.MyVars.VidIndex == 2)
        {

            for (int k = 0; k < 4; k++)
            {
                CrimeSceneSuscpect[k].GetComponentInChildren<Image>().sprite = Suspect_03_Girls[Randomize.MyVars.MyRandomArray[k]];

            }
        }
        print(Randomize.MyVars.MyRandomArray);
        
    }
}
