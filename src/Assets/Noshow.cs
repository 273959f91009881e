/*
 * Each frame shows or hides this panel's CanvasGroup, depending on whether the PerObjectSpawn flag
 * paired with its level is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Noshow : MonoBehaviour
{
    public PerObjectSpawn per;
    /// <summary>
    /// DF pairs with cand, SU with canu and SO with cano.
    /// </summary>
    public enum Level {DF, SU, SO }
    public Level level;
    void Start()
    {
    }

    void Update()
    {
        if (per.canu && level == Level.SU)
        {
            gameObject.GetComponent<CanvasGroup>().alpha = 1;
            return;
        }
        if (per.cano && level == Level.SO)
        {
            gameObject.GetComponent<CanvasGroup>().alpha = 1;
            return;
        }
        if (per.cand && level == Level.DF)
        {
            gameObject.GetComponent<CanvasGroup>().alpha = 1;
            return;
        }
        // Reached only when the paired flag is false; alpha 0 makes the panel invisible.
        gameObject.GetComponent<CanvasGroup>().alpha = 0;
    }
}
