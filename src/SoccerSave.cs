using System.Collections.Generic;

/// <summary>
/// Quiz progress kept between visits of the scene: chosen player, questions left, answers given.
/// </summary>
[System.Serializable]
public class SoccerSave
{
    public int playerSelected;
    public List<int> notAnsweredQuestionsList;
    public string[] givenAnswersArray = new string[0];
    public bool gamePlayState;
    // Stays true until the first load, so the fresh not-answered list is kept once.
    public bool isFirst = true;
    // Only the first start of gameplay counts an attempt.
    public bool firstPlay = true;
}
