/*
 * Runs a riddle hunt over nine clickable items: six riddles are asked one at a time, in the order
 * given by Randomize_Game_04's MyRandomArray_6, and each is read aloud and shown on an animated
 * panel. ItemClicked reports clicks to CheckItemHit. A correct item plays the wand animation and
 * records the win, and WinEnd then shows the next riddle or the end panel; a wrong item uses up
 * hearts until the castle lose screen. Closing the panel through PanelGoAway gives control back to
 * the touch stick and re-arms untried items, unless the panel was only reopened with the papyrus
 * button. MyIndexing and CounterX both advance once per win.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.JNMTouchControls.Scripts;

public class Game04_GameLogic : MonoBehaviour
{

    /// <summary>
    /// Static handle used by ItemClicked and others; it is assigned in Update, so it stays null
    /// until this object's first frame.
    /// </summary>
    public static Game04_GameLogic MyVars;

    public int ModeBoyGirl;
    public GameObject CameraControler;
    public GameObject PlayerControler;
    public GameObject PlayerControler_Vicky;
    public GameObject Ui_Score;

    /// <summary>
    /// Next free slot in PanelIcon; it moves on once per correct item in WinEnd.
    /// </summary>
    public int CounterX;
    /// <summary>
    /// Number of riddles solved, 0 to 6; it is also the position in MyRandomArray_6 of the riddle
    /// now being asked.
    /// </summary>
    public int MyIndexing;

    public GameObject PanelAnimator;
    public Text TextPanel;
    public Sprite DefaultPanel;
    public Sprite[] MyPanels;
    public Sprite[] MyPanelIcon;
    public GameObject[] PanelIcon;
    public GameObject PanelImage;

    public AudioSource MyAudioSrc;
    public AudioClip[] MyClips;
    public AudioClip[] MyClips_items;
    public AudioClip MyEndClip;
    public GameObject[] MyItems;
    public GameObject PapyrusBtn;

    public bool CanClick;
    public int HeartCounter;
    public GameObject[] MyHearts;

    public GameObject[] Colliders_;

    public GameObject AnimatedCamera;

    /// <summary>
    /// Indexed by item: true once that item has been solved, and Renable_ then never re-arms it.
    /// </summary>
    public bool[] CheckArray = new bool[9];
    /// <summary>
    /// True while an item is locked after a click; ItemClicked and Lose set it, and Renable_ clears
    /// it.
    /// </summary>
    public bool[] LightCheck = new bool[9];
    public bool[] DestructorCheckPressed = new bool[9];

    public Texture[] MyLightText;
    public Texture[] MyLightTextDefault;

    public GameObject[] LightItem;
    /// <summary>
    /// Set while the panel was reopened with the papyrus button, so PanelGo skips Renable_ and
    /// items already tried stay locked.
    /// </summary>
    public bool PopUpPap;

    public GameObject ButtonPlay;

    public GameObject TouchControl;
    public Transform PlayerDanielT;
    public Transform PlayerVickyT;


    /// <summary>
    /// Six riddle texts. The riddle index taken from MyRandomArray_6 selects the text here, the
    /// clip in MyClips, the solved-item clip in MyClips_items and the picture in MyPanels.
    /// </summary>
    string[] MyStrings = {"Who likes fire when the weather gets colder? \n I love it, because it makes me warmer. \n Of course, with fire you must not play\n but you can sit near me on a winter’s day.",
        "I look like a wardrobe but I am shorter.\n I have two doors of the same colour.\nYou often put your cups in me\nand take them out when it’s time for tea.",
        "Everybody loves the Mona Lisa\nbut I’m more beautiful and I’m her twin sister.\nIf you’re an artist, then you will know\nthat you can find me up there on the wall!",
        "Do you think you’re smarter than me?\nSolve this riddle and then we’ll see.\nI live on ships, in attics or under the sea.\nThere’s no place for old things better than me!",
        "I make it easier to see at night\nI may be pink, red, blue or white!\nYou always put me on your birthday cake.\nDon’t eat me please, you’ll get stomach ache.",
        "I’m bigger than a violin, chubbier than a drum.\nI’m waiting for you in the living room.\nWhen you don’t touch me, I go to sleep\nbut under your fingers, I wake up and sing." };


    public GameObject[] MagicItem;

    void Awake()
    {


    }

    /// <summary>
    /// Shows the glow and magic objects for one item and swaps its texture to MyLightTextDefault;
    /// DisableLightItem undoes this for all nine items with MyLightText.
    /// </summary>
    public void LightUpAnItem(int current)
    {
        LightItem[current].SetActive(true);
        MagicItem[current].SetActive(true);
        print("currentlight up" + current);
        MyItems[current].GetComponent<Renderer>().material.mainTexture = MyLightTextDefault[current];
    }

    public void DisableLightItem()
    {
        // The loop runs a fixed nine times, so MyItems, LightItem, MagicItem and MyLightText need
        // at least nine entries.
        for (int a = 0; a < 9; a++)
        {
            MyItems[a].GetComponent<Renderer>().material.mainTexture = MyLightText[a];
            LightItem[a].SetActive(false);
            MagicItem[a].SetActive(false);
        }
    }

    // Use this for initialization
    void Start()
    {
        PrepareMainScene();
    }

    public void PrepareMainScene()
    {

        AnimatedCamera.SetActive(true);
        StartCoroutine("PanelWakeUp");
        PapyrusBtn.SetActive(false);


    }

    IEnumerator LockMove()
    {

        yield return new WaitForSeconds(0.040f);
    }

    IEnumerator LockMoveOff()
    {

        yield return new WaitForSeconds(0.001f);
        print("LockMoveOff");
    }

    /// <summary>
    /// Runs once at scene start. It freezes the stick for the 10 s camera intro, then activates
    /// Daniel's controller for mode 0 or Vicky's for mode 1; no other mode value enables a player.
    /// It then reads out and shows the first riddle, and because MyIndexing is 0 here the score
    /// reads "1/6".
    /// </summary>
    IEnumerator PanelWakeUp()
    {
        TouchControl.GetComponentInChildren<StickPlayerController>().enabled = false;
        yield return new WaitForSeconds(10f);
        AnimatedCamera.SetActive(false);
        if (Game_04_Navigation.MyVars.SlectedMode == 0)
        {
            PlayerControler.SetActive(true);
            CameraControler.SetActive(true);
            StartCoroutine("LockMove");
        }
        else if (Game_04_Navigation.MyVars.SlectedMode == 1)
        {
            print("No Daniel Vikcy");
            PlayerControler_Vicky.SetActive(true);
            CameraControler.SetActive(true);
            StartCoroutine("LockMove");
        }
        DisableLightItem();

        MyAudioSrc.clip = MyClips[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing]];
        MyAudioSrc.Stop();
        MyAudioSrc.Play();
        // Unlocks ButtonPlay once the riddle clip has finished.
        StartCoroutine("CheckIfClipSoundEnd");
        PapyrusBtn.SetActive(false);
        PanelAnimator.SetActive(true);
        PanelAnimator.GetComponent<Animator>().Play("Panel_Enter");


        TextPanel.text = MyStrings[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing]];
        Ui_Score.GetComponent<Text>().text = (MyIndexing+1)+"/6";




    }

    /// <summary>
    /// Replay button handler: the button stays locked while the riddle clip plays again, and
    /// CheckIfClipSoundEnd unlocks it.
    /// </summary>
    public void PlayCurrentAudio()
    {
        ButtonPlay.GetComponent<Button>().interactable = false;
        MyAudioSrc.clip = MyClips[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing]];
        MyAudioSrc.Stop();
        MyAudioSrc.Play();
        StartCoroutine("CheckIfClipSoundEnd");
    }

    /// <summary>
    /// Papyrus button handler: reopens the current riddle without advancing, and PopUpPap marks
    /// this so PanelGo keeps wrong items locked.
    /// </summary>
    public void PapyrusWakeUp()
    {
        PopUpPap = true;
        StartCoroutine("LockMove");
        ButtonPlay.GetComponent<Button>().interactable = false;
        PapyrusBtn.SetActive(false);
        PanelAnimator.SetActive(true);
        PanelAnimator.GetComponent<Animator>().Play("Panel_Enter");
        MyAudioSrc.clip = MyClips[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing]];
        MyAudioSrc.Stop();
        MyAudioSrc.Play();
        StartCoroutine("CheckIfClipSoundEnd");
        TouchControl.GetComponentInChildren<StickPlayerController>().enabled = false;
        TextPanel.text = MyStrings[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing]];

        Ui_Score.GetComponent<Text>().text = (MyIndexing + 1) + "/6";

        // GameObject.Find only returns active objects, so this hides the touch overlay only when
        // it is showing.
        if (GameObject.Find("TouchControl"))
            GameObject.Find("TouchControl").SetActive(false);

    }

    /// <summary>
    /// Waits for the clip's length in seconds, then unlocks the replay button; PanelGo stops it by
    /// name if the panel closes first.
    /// </summary>
    IEnumerator CheckIfClipSoundEnd()
    {
        print("Helllooooooooooooooooooooo" + MyAudioSrc.clip.length);

        yield return new WaitForSeconds(MyAudioSrc.clip.length);
        ButtonPlay.GetComponent<Button>().interactable = true;
        print("who call this");
        StartCoroutine("LockMove");


    }

    /// <summary>
    /// With HeartCounter at 0, a wrong item hides MyHearts[0] and sets the counter to 1; at 1 it
    /// hides MyHearts[1] and sets 2. Any later call with HeartCounter at 2 sends the game to the
    /// castle lose screen. An entry already set in DestructorCheckPressed costs no heart.
    /// </summary>
    public void CheckDestructorHit(int current)
    {

        if (HeartCounter < 2)
        {
            if (!DestructorCheckPressed[current])//false so i dont have to take care about updating the value to true.
            {
                HeartCounter += 1;
                MyHearts[HeartCounter - 1].SetActive(false);
            }
        }
        else
        {

            print(" game over");

            Game_04_Navigation.MyVars.Castle_To_Lose();
        }
    }

    public void CheckItemHit(int current)
    {
        StartCoroutine("WandIenum", current);

    }

    /// <summary>
    /// Compares the clicked item index with the current riddle's answer. On a match it freezes the
    /// stick, plays both wand animations, waits 1 s for them and then calls Win.
    /// </summary>
    IEnumerator WandIenum(int current)
    {
        if (current == Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing])
        {

            StartCoroutine("LockMove");
            TouchControl.GetComponentInChildren<StickPlayerController>().enabled = false;

            PapyrusBtn.SetActive(false);
            PlayerControler.GetComponentInChildren<Animator>(true).Play("Magic_Wand_Daniel");
            // The true argument lets GetComponentInChildren find the animator even on the
            // controller that is inactive.
            PlayerControler_Vicky.GetComponentInChildren<Animator>(true).Play("Magic_Wand_Vicky");
            yield return new WaitForSeconds(1f);
            Win(current);
            if (GameObject.Find("TouchControl"))
                GameObject.Find("TouchControl").SetActive(false);
        }
        else
        {
            Lose(current);

        }
    }

    /// <summary>
    /// Wrong item: turns off its glow, locks it through LightCheck and its collider until Renable_
    /// runs, and charges a heart.
    /// </summary>
    public void Lose(int current)
    {
        SoundManager_Game_04.MyVars.PlayTheWrongSound();
        LightItem[current].SetActive(false);
        MagicItem[current].SetActive(false);
        LightCheck[current] = true;
        CheckDestructorHit(current);
        Colliders_[current].SetActive(false);

    }

    /// <summary>
    /// Records the solve under the riddle index, which equals current here. This happens before
    /// MyIndexing moves on, so WinEnd reads the just-solved riddle at MyIndexing - 1.
    /// </summary>
    public void Win(int current)
    {

        Colliders_[current].SetActive(false);
        CheckArray[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing]] = true;
        MyIndexing += 1;
        StartCoroutine("WinEnd", current);
    }

    /// <summary>
    /// Plays the solved item's clip and puts MyPanelIcon[current] in slot CounterX. After waiting 2
    /// s it shows the next riddle, or the end panel after the sixth.
    /// </summary>
    IEnumerator WinEnd(int current)
    {
        MyAudioSrc.clip = MyClips_items[Randomize_Game_04.MyVars.MyRandomArray_6[MyIndexing - 1]];
        MyAudioSrc.Stop();
        MyAudioSrc.Play();

        if (current != 0)
        {
            PanelIcon[CounterX].GetComponentInChildren<Image>().sprite = MyPanelIcon[current];
            CounterX += 1;
        }
        else
        {
            PanelIcon[CounterX].GetComponentInChildren<Image>().sprite = MyPanelIcon[0];
            CounterX += 1;

        }

        yield return new WaitForSeconds(2f);

        if (MyIndexing < 6)
        {
            PapyrusWakeUp_Item(MyIndexing);
        }
        else
        {
            PapyrusWakeUp_End( MyIndexing);

        }
    }


    /// <summary>
    /// current is the new MyIndexing: the panel picture comes from the riddle just solved (current
    /// - 1), while the clip and text belong to the next one. After the third win, for example, the
    /// picture is entry 2, the text is entry 3 and the score reads "4/6".
    /// </summary>
    public void PapyrusWakeUp_Item(int current)
    {

        PapyrusBtn.SetActive(false);
        PanelAnimator.SetActive(true);

        StartCoroutine("LockMove");
        ButtonPlay.GetComponent<Button>().interactable = false;
        print(current + "current wakeup papyrus intex");

        PanelImage.GetComponentInChildren<Image>().sprite = MyPanels[Randomize_Game_04.MyVars.MyRandomArray_6[current-1]];
        PanelAnimator.GetComponent<Animator>().Play("Panel_Enter");
        MyAudioSrc.clip = MyClips[Randomize_Game_04.MyVars.MyRandomArray_6[current]];
        MyAudioSrc.Stop();
        MyAudioSrc.Play();
        StartCoroutine("CheckIfClipSoundEnd");
        TouchControl.GetComponentInChildren<StickPlayerController>(true).enabled = false;
        TextPanel.text = MyStrings[Randomize_Game_04.MyVars.MyRandomArray_6[current]];
        Ui_Score.GetComponent<Text>().text = (MyIndexing + 1) + "/6";

    }

    /// <summary>
    /// Called with MyIndexing at 6: shows the last solved picture, plays MyEndClip and sets the
    /// fixed victory text and "6/6". Closing this panel leads PanelGo to the win screen.
    /// </summary>
    public void PapyrusWakeUp_End(int current)
    {

        PapyrusBtn.SetActive(false);
        PanelAnimator.SetActive(true);

        StartCoroutine("LockMove");
        PanelImage.GetComponentInChildren<Image>().sprite = MyPanels[Randomize_Game_04.MyVars.MyRandomArray_6[current-1]];
        PanelAnimator.GetComponent<Animator>().Play("Panel_Enter");
        MyAudioSrc.clip = MyEndClip;
        MyAudioSrc.Stop();
        MyAudioSrc.Play();
        ButtonPlay.GetComponent<Button>().interactable = false;
        TouchControl.GetComponentInChildren<StickPlayerController>(true).enabled = false;
        TextPanel.text = "Well done! Tech is free now!";
        Ui_Score.GetComponent<Text>().text = MyIndexing + "/6";

    }
    public void DisableALLItems()
    {

    }
    // Update is called once per frame
    void Update()
    {
        MyVars = this;

    }

    /// <summary>
    /// Close button handler for the riddle panel.
    /// </summary>
    public void PanelGoAway()
    {

        StartCoroutine("PanelGo");

    }

    /// <summary>
    /// Restores movement and the papyrus button, stops the riddle audio and its unlock timer, and
    /// re-arms items unless PopUpPap is set. After 0.5 s it shows the win screen once all six
    /// riddles are solved. PopUpPap is cleared so that the next reopen has to set it again.
    /// </summary>
    IEnumerator PanelGo()
    {


        PanelAnimator.SetActive(false);
        PapyrusBtn.SetActive(true);
        TouchControl.SetActive(true);
        StartCoroutine("LockMoveOff");
        StopCoroutine("CheckIfClipSoundEnd");
        MyAudioSrc.Stop();
        TouchControl.GetComponentInChildren<StickPlayerController>().enabled = true;
        if (PopUpPap == false)
        { 
        Renable_();
        }
        yield return new WaitForSeconds(0.5f);
        if (MyIndexing == 6)
        {
            TouchControl.SetActive(false);
            Game_04_Navigation.MyVars.End_Visible_win();
        }


        PopUpPap = false;

        if (GameObject.Find("TouchControl"))
            GameObject.Find("TouchControl").SetActive(true);

    }

    /// <summary>
    /// Unlocks every unsolved riddle item (0 to 5) and always the three extra items (6 to 8). Those
    /// three can never be an answer, because an answer also indexes the six-entry MyStrings, so a
    /// click on them always goes to Lose.
    /// </summary>
    public void Renable_()
    {

        for (int a = 0; a < 6; a++)
        {

            if (CheckArray[a] == false)
            {
                LightCheck[a] = false;
                Colliders_[a].SetActive(true);
            }

        }

        for (int a = 6; a < 9; a++)
        {

            LightCheck[a] = false;
            Colliders_[a].SetActive(true);


        }

        DisableLightItem();


    }
}
