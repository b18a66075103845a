/*
 * Runs a six-question quiz, one question per room, with a tree that grows on correct answers and
 * three lives. The loop goes PrepareMenuBtns, ZoomToRoom and Room, then ButtonPressed, FinalTree_C
 * or FinalTree_W, Videaki and PlayAVideo, and finally OK_Continue and LoopaPrepare, which reopen
 * the menu for the next question. Qindex is the question shared by all steps and indexes every
 * per-question array. OK_Continue increments Qindex before LoopaPrepare runs, so LoopaPrepare uses
 * Qindex - 1 for the room just left. Coroutines are started by name, so renaming them breaks the
 * StartCoroutine strings.
 */
using System;
using System.Collections;
using UMP;
using UnityEngine;
using UnityEngine.UI;

public class Game_06_GameLogic : MonoBehaviour
{
	/// <summary>
	/// Static handle for other scripts, assigned in Update, so it is null until this object's first
	/// frame.
	/// </summary>
	public static Game_06_GameLogic MyVars;

	public AudioSource MyAudioContainer;

	public AudioClip[] AudioQuestions;

	public GameObject TreeStateS;

	/// <summary>
	/// Count of correct answers; FinalTree_C writes it to Game_06_Navigation.MyVars.Scoraki.
	/// </summary>
	public int Score;

	public int Qindex;

	/// <summary>
	/// Count of wrong answers. It picks the next heart to hide, and OK_Continue ends the game once
	/// it reaches 3.
	/// </summary>
	public int ScoreLose;

	public GameObject[] MenuBtns;

	public GameObject MenuEcho_Buttons;

	public GameObject[] Btn_Container;

	public Button[] Btns_0;

	public Button[] Btns_1;

	public Sprite[] Btn_0_Solved;

	public Sprite[] Btn_1_Solved;

	public Animator MyMainBg;

	public Animator MyRoom;

	public Animator QuestionCont;

	public Animator TreeAnimator;

	public Animator PanelTree;

	public GameObject VideoPanel;

	public string StrinGcheck;

	public GameObject MyRoomBG;

	public Sprite[] MyRooms;

	public GameObject[] Xticks;

	public GameObject OK_Video;

	public GameObject Replay_Video;

	public GameObject VideoContainer;

	public GameObject[] MainTicks;

	public GameObject RoomTick;

	public GameObject[] MainTicksX;

	public GameObject RoomTickX;

	public GameObject ScoreText;

	public GameObject[] Hearts_;

	public GameObject QuestionText;

	/// <summary>
	/// Expected button value per question, compared with ButtonPressed's argument.
	/// </summary>
	private int[] MyCheck = new int[]
	{
		0,
		1,
		1,
		0,
		1,
		0
	};

	/// <summary>
	/// Set true at a question's index when it was answered correctly; LoopaPrepare reads it to
	/// choose a tick or an X on the menu.
	/// </summary>
	public bool[] BoolCheck = new bool[6];

	public bool btnPressed;

	public string[] MyNamesClipTo = new string[]
	{
		"MainBG_Idle_to_1",
		"MainBG_Idle_to_2",
		"MainBG_Idle_to_3",
		"MainBG_Idle_to_4",
		"MainBG_Idle_to_5",
		"MainBG_Idle_to_6"
	};

	public string[] MyNamesClipFrom = new string[]
	{
		"MainBG_1_to_Idle",
		"MainBG_2_to_Idle",
		"MainBG_3_to_Idle",
		"MainBG_4_to_Idle",
		"MainBG_5_to_Idle",
		"MainBG_6_to_Idle"
	};

	private string[] MyVideos = new string[]
	{
		"Video_01",
		"Video_02",
		"Video_03",
		"Video_04",
		"Video_05",
		"Video_06"
	};

	private string MyVidPath = "App_06/";

	private string[] Questions = new string[]
	{
		"What should you take to school with you? A lunchbox or a plastic bag?",
		"It's too hot! Do you use the air conditioner or open the window?",
		"How do you go to school every day? By car or by bus?",
		"Oh, look! There’s an empty can! Do you throw it in the recycling bin or in the rubbish bin?",
		"Time to wash yourself! Do you have a bath or take a short shower?",
		"You’ve got a lot of clothes that you don’t need. What will you do? Donate them or throw them in the rubbish bin?"
	};

	private void Start()
	{
		// Shows the current question number, e.g. Qindex 0 gives "1/6", not the score.
		this.ScoreText.GetComponent<Text>().text = this.Qindex + 1 + "/6";
		this.PrepareMenuBtns();
	}

	private void Update()
	{
		MyVars = this;
	}

	/// <summary>
	/// Locks every menu button from Qindex to the end and unlocks only the one at Qindex, so
	/// questions are taken in order. Buttons before Qindex are left as LoopaPrepare set them.
	/// </summary>
	public void PrepareMenuBtns()
	{
		this.ScoreText.GetComponent<Text>().text = this.Qindex + 1 + "/6";
		for (int i = this.Qindex; i < 6; i++)
		{
			this.MenuBtns[i].GetComponent<Button>().interactable = false;
			if (i == this.Qindex)
			{
				this.MenuBtns[this.Qindex].GetComponent<Button>().interactable = true;
			}
		}
	}

	public void ZoomToRoom()
	{
		this.TreeStateS.SetActive(false);
		this.MyMainBg.Play(this.MyNamesClipTo[this.Qindex]);
		this.RoomTickX.SetActive(false);
		this.RoomTick.SetActive(false);
		StartCoroutine("Room");
	}

	/// <summary>
	/// The two half-second waits let the room fade in before the question buttons appear and its
	/// voice clip starts.
	/// </summary>
	private IEnumerator Room()
	{
		this.MyRoomBG.SetActive(true);
		this.MyRoomBG.GetComponent<Image>().sprite = this.MyRooms[this.Qindex];
		yield return new WaitForSeconds(0.5f);
		this.MyRoom.Play("Room_Fade_In");
		this.QuestionText.GetComponent<Text>().text = this.Questions[this.Qindex];
		this.QuestionCont.Play("Question_Fade_In");
		yield return new WaitForSeconds(0.5f);
		this.ZoomToRoom_ShowBtns();
		this.MyAudioContainer.clip = this.AudioQuestions[this.Qindex];
		this.MyAudioContainer.Play();
	}

	public void ZoomToRoom_ShowBtns()
	{
		this.Btn_Container[this.Qindex].SetActive(true);
	}

	private void StopTween()
	{
		iTween.Stop(this.Btn_Container[this.Qindex], true);
	}

	/// <summary>
	/// Stops the button tween and question audio, then scores the answer. Both answer buttons for
	/// this question are disabled afterward, so each question is answered once.
	/// </summary>
	public void ButtonPressed(int MyInt)
	{
		this.StopTween();
		this.MyAudioContainer.Stop();
		this.Xticks[this.Qindex].SetActive(true);
		if (this.MyCheck[this.Qindex] == MyInt)
		{
			Debug.Log("correct");
			this.BoolCheck[this.Qindex] = true;
			this.StrinGcheck = "C";
			this.TreeAction_c();
		}
		else
		{
			// With ScoreLose at 0, the first heart is hidden before the count becomes 1.
			this.Hearts_[this.ScoreLose].SetActive(false);
			this.ScoreLose++;
			Debug.Log("wrong");
			this.StrinGcheck = "W";
			this.TreeAction_w();
		}
		this.Btns_0[this.Qindex].interactable = false;
		this.Btns_1[this.Qindex].interactable = false;
	}

	public void TreeAction_w()
	{
		StartCoroutine("FinalTree_W");
	}

	/// <summary>
	/// Plays a tree clip named from the result letter and the current score, e.g. "W2" for a wrong
	/// answer with Score 2. The score is unchanged, then the video follows.
	/// </summary>
	private IEnumerator FinalTree_W()
	{
		this.PanelTree.Play("Panel_Entero");
		yield return new WaitForSeconds(1f);
		Debug.Log("String Action: " + this.StrinGcheck + this.Score);
		this.TreeAnimator.Play(this.StrinGcheck + this.Score);
		yield return new WaitForSeconds(1.5f);
		this.PanelTree.Play("Panel_Go");
		this.QuestionCont.Play("Question_Fade_Out");
		yield return new WaitForSeconds(1f);
		StartCoroutine("Videaki");
	}

	public void TreeAction_c()
	{
		StartCoroutine("FinalTree_C");
	}

	private IEnumerator FinalTree_C()
	{
		this.PanelTree.Play("Panel_Entero");
		yield return new WaitForSeconds(1f);
		Debug.Log("String Action: " + this.StrinGcheck + this.Score);
		// The clip name uses the score before the increment, so a correct answer at Score 2 plays
		// "C2" and Score then becomes 3.
		this.TreeAnimator.Play(this.StrinGcheck + this.Score);
		this.Score++;
		Game_06_Navigation.MyVars.Scoraki = this.Score;
		yield return new WaitForSeconds(1.5f);
		this.PanelTree.Play("Panel_Go");
		this.QuestionCont.Play("Question_Fade_Out");
		yield return new WaitForSeconds(1f);
		StartCoroutine("Videaki");
	}

	/// <summary>
	/// Fewer than three wrong answers continues the game. Otherwise the lose path runs. On the last
	/// question (Qindex 5), continuing goes to the win screen instead of the next room.
	/// </summary>
	public void OK_Continue()
	{
		if (this.ScoreLose < 3)
		{
			Debug.Log("Qindex :" + this.Qindex);
			if (this.Qindex < 5)
			{
				this.VideoContainer.GetComponent<UniversalMediaPlayer>().Stop();
				this.VideoPanel.GetComponent<Animator>().Play("Video_Idle_Go");
				this.Replay_Video.GetComponent<Button>().interactable = false;
				this.Xticks[this.Qindex].SetActive(false);
				// Qindex must advance before LoopaPrepare starts, because that coroutine reads the
				// finished question at Qindex - 1.
				this.Qindex++;
				StartCoroutine("LoopaPrepare");
				return;
			}
			Game_06_Navigation.MyVars.GameState = true;
			Game_06_Navigation.MyVars.End_Visible_win();
			return;
		}
		else
		{
			Debug.Log("GAME Lose");
			Game_06_Navigation.MyVars.GameEnded = true;
			Game_06_Navigation.MyVars.GameState = false;
			Game_06_Navigation.MyVars.Echo_To_Lose();
		}
	}

	private IEnumerator LoopaPrepare()
	{
		this.MyRoom.Play("Room_Fade_Out");
		// Resets the tree to the idle clip for the current score, e.g. "Tree_3".
		this.TreeAnimator.Play("Tree_" + this.Score);
		this.Btn_Container[this.Qindex - 1].SetActive(false);
		this.MyMainBg.Play(this.MyNamesClipFrom[this.Qindex - 1]);
		yield return new WaitForSeconds(1f);
		this.PrepareMenuBtns();
		this.TreeStateS.SetActive(true);
		this.MenuEcho_Buttons.SetActive(true);
		if (this.Qindex > 0)
		{
			this.RoomTickX.SetActive(true);
			this.RoomTick.SetActive(true);
			if (this.BoolCheck[this.Qindex - 1])
			{
				this.MainTicks[this.Qindex - 1].SetActive(true);
				// The finished menu button is emptied and made fully transparent so only its tick
				// or X shows, and it can't be picked again.
				this.MenuBtns[this.Qindex - 1].GetComponent<Image>().sprite = null;
				this.MenuBtns[this.Qindex - 1].GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, 0);
				this.MenuBtns[this.Qindex - 1].GetComponent<Button>().interactable = false;
			}
			else
			{
				this.MainTicksX[this.Qindex - 1].SetActive(true);
				this.MenuBtns[this.Qindex - 1].GetComponent<Image>().sprite = null;
				this.MenuBtns[this.Qindex - 1].GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, 0);
				this.MenuBtns[this.Qindex - 1].GetComponent<Button>().interactable = false;
			}
		}
		this.MenuEcho_Buttons.GetComponent<Animator>().Play("ButtonMenu_Fade_In");
		yield return new WaitForSeconds(1f);
	}

	private IEnumerator Videaki()
	{
		yield return new WaitForSeconds(0.1f);
		this.VideoPanel.SetActive(true);
		this.VideoPanel.GetComponent<Animator>().Play("Video_Go_To_Idle");
		yield return new WaitForSeconds(1f);
		this.PlayAVideo();
		Debug.Log("videaki playing wait for 2 sec");
	}

	public void PlayAVideo()
	{
		this.VideoContainer.GetComponent<UniversalMediaPlayer>().Stop();
		// For Qindex 0 this builds DEFAULT_PATH + "/Lesson34/GameAssets/App_06/Video_01.mp4".
		this.VideoContainer.GetComponent<UniversalMediaPlayer>().Path = MainSettings.Instance.DEFAULT_PATH + "/Lesson34/GameAssets/" + this.MyVidPath + this.MyVideos[this.Qindex] + ".mp4";
		// Player volume is the settings slider value offset by 80.
		this.VideoContainer.GetComponent<UniversalMediaPlayer>().Volume = SettingsManager_Game06.MyVars.Slider_01.value + 80;
		this.VideoContainer.GetComponent<UniversalMediaPlayer>().Play();
		// Greys out the replay button while the video plays; OnEndReachedVideo restores it.
		this.Replay_Video.GetComponent<Image>().color = new Color32(160, 160, 160, 150);
	}

	/// <summary>
	/// Stops the player at the video's end, then enables replay and sets its image back to opaque
	/// white.
	/// </summary>
	public void OnEndReachedVideo()
	{
		this.VideoContainer.GetComponent<UniversalMediaPlayer>().Stop();
		this.Replay_Video.GetComponent<Button>().interactable = true;
		this.Replay_Video.GetComponent<Image>().color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
	}
}
