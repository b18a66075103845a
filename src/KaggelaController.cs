using UnityEngine;

/// <summary>
/// Raises and lowers the intro object.
/// </summary>
public class KaggelaController : MonoBehaviour
{
    public Animator kaggela;

    public string[] KaggelaAnims = { "Kaggela_Katevasma", "Kaggela_Anevasma" };

    public GameObject TheLight;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void KaggelaAnevasma()
    {
        // Index 1 is the raise animation and index 0 the lower one, so the array order must stay
        // as it is.
        kaggela.Play(KaggelaAnims[1]);
    }
    public void KaggelaKatevasma()
    {
        kaggela.Play(KaggelaAnims[0]);
    }
}
