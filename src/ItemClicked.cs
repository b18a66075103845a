/*
 * Turns a click into a guess: the number after the first '_' in the object name ("X_4" gives 4)
 * reaches CheckItemHit only if that item glows and is unlocked.
 */
using UnityEngine;

public class ItemClicked : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void OnMouseDown()
    {
        string[] parts = this.gameObject.name.Split('_');
        if (Game04_GameLogic.MyVars.LightItem[int.Parse(parts[1])].activeInHierarchy == true)
        {
            if (Game04_GameLogic.MyVars.LightCheck[int.Parse(parts[1])]==false)
            {
                Game04_GameLogic.MyVars.LightCheck[int.Parse(parts[1])] = true;
                Game04_GameLogic.MyVars.CheckItemHit(int.Parse(parts[1]));
            }
        }
             

    }
}
