/*
 * Drives the boat, fish and background animators, and applies one skin index to every fish part.
 * The continue action plays the travel clips for the current question index, then advances that
 * index, wrapping it to 0 at 10. When a trip ends, BgTravelChecl calls NextBgTravelLoaded through
 * the static handle set in Awake, which replays the idle and intro clips.
 */
using UnityEngine;

public class Fish_GameManager : MonoBehaviour
{

    //Skin Variable

    private int CounterForSkin = 1;

    public static Fish_GameManager MyPublicFishValues;
    public int MyQInt;
    public GameObject Bg_Travel_;
    public float[] X_position_for_Bg_Travel = new float[] { 20560, 18130, 4096, 6144, 8192 };

    public GameObject FishModel;


    //NEW

    public Animator MyBoatAnimator;

    /// <summary>
    /// MyQInt picks the clip name from this array, so the array needs at least ten entries to cover
    /// indices 0 to 9.
    /// </summary>
    public string[] MyAnimationNames = new string[] {"1","2","3","4","5","6","7","8","9","10"};

    public bool ShouldIstart;
    public GameObject Fisher_Boat;
    public GameObject Fish_Player;


    void OnEnable()
    {
        Fisher_Boat.GetComponent<Animator>().Play("BoatGoToSpot_0");
    }

    void Awake()
    {
        MyPublicFishValues = this;
    }

    /// <summary>
    /// Every part's static handle must already be set by that part's own Update, or the call on it
    /// fails.
    /// </summary>
    public void SkinFishChange(int k)
    {
        FishEye_Skin.MyVar.ChangeTheSkin(k);
        FishEye_Skin_1.MyVar.ChangeTheSkin(k);
        CurrentFishSkinDownMouth.MyVar.ChangeTheSkin(k);
        CurrentFishSkinOura.MyVar.ChangeTheSkin(k);
        CurrentFishSkinFtero.MyVar.ChangeTheSkin(k);
        CurrentFishSkinBody.MyVar.ChangeTheSkin(k);
        CurrentFishSkinDownRightLeg.MyVar.ChangeTheSkin(k);
        CurrentFishSkinDownFteroLeft.MyVar.ChangeTheSkin(k);
    }

    //START GAME ANIMATIONS

    public void StartGameAnimations()
    {
        Fisher_Boat.GetComponent<Animator>().Play("Boat_Idle");
        Fish_Player.GetComponent<Animator>().Play("FishIntro");
    }

    public void RunWinFunction()
    {
        Fisher_Boat.GetComponent<Animator>().Play("BoatGoHook_Correct");
    }

    public void RunLoseFunction()
    {
        Fisher_Boat.GetComponent<Animator>().Play("BoatGoHook_Wrong");
    }

    public void BgTravelToNextPoint(int k)
    {     
        Fisher_Boat.GetComponent<Animator>().Play("BoatTravelling");
        MyBoatAnimator.Play(MyAnimationNames[k]);
    }
    
    public void NextBgTravelLoaded()
    {
        StartGameAnimations();
    }

    public void WhateverDoContinueBtn()
    {
        BgTravelToNextPoint(MyQInt);
        MyQInt++;
        // Example: MyQInt 9 plays clip "10" and becomes 10, then is reset to 0, so the next press
        // plays clip "1".
        if(MyQInt == 10)
        {
            MyQInt = 0;
        }
    }
}
