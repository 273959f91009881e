/*
 * Live colour preview: each frame it reads the three text fields under R, G and B and, once none
 * is empty, tints the child Image with them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Colors : MonoBehaviour
{
    public GameObject R;
    public GameObject G;
    public GameObject B;

    void Start()
    {
    }

    void Update()
    {
        if(R.GetComponentInChildren<InputField>().text != "" && G.GetComponentInChildren<InputField>().text != "" && B.GetComponentInChildren<InputField>().text != "")
        {
            // The texts become Unity colour channels, which run 0 to 1; entries 1, 0.5 and 0 give
            // a full-red, half-green swatch.
            GetComponentInChildren<Image>().color = new Color(float.Parse(R.GetComponentInChildren<InputField>().text), float.Parse(G.GetComponentInChildren<InputField>().text), float.Parse(B.GetComponentInChildren<InputField>().text));
        }
    }
}
