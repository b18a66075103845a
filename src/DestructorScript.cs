using UnityEngine;

public class DestructorScript : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Needs a collider on this object to receive clicks. The index comes from the text after the
    /// first underscore in the name.
    /// </summary>
    public void OnMouseDown()
    {
        string[] parts = this.gameObject.name.Split('_');
        print("MouseDown outside" + parts[1]);

        // A click only counts while the matching light is shown.
        if (Game04_GameLogic.MyVars.LightItem[int.Parse(parts[1])].activeInHierarchy)
        {
            Game04_GameLogic.MyVars.CheckDestructorHit(int.Parse(parts[1]));

            print("MouseDown");
        }

    }
}
