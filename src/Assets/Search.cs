/*
 * Narrows the move dropdown to the names in keys that contain the given text, ignoring case, and
 * selects the first match.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Search : MonoBehaviour
{
    public DropdownperMove dropdownper;
    public void OnVc(string value)
    {
        List<string> matchingMoves = new List<string>();

        // The match is an upper-cased substring test. An empty value matches every name, restoring
        // the full list in dictionary enumeration order.
        foreach (string move in dropdownper.keys.Keys)
        {
            if (move.ToUpper().Contains(value.ToUpper()))
            {
                matchingMoves.Add(move);
            }
        }

        dropdownper.GetComponentInChildren<Dropdown>().options.Clear();

        if (matchingMoves.Count == 0)
        {
            // Child 0 is taken as the caption Text; blanking it leaves the dropdown showing
            // nothing.
            dropdownper.transform.GetChild(0).GetComponent<Text>().text = "";

            return;
        }

        dropdownper.transform.GetChild(0).GetComponent<Text>().text = matchingMoves[0];

        foreach (string move in matchingMoves)
        {
            dropdownper.GetComponentInChildren<Dropdown>().options.Add(new Dropdown.OptionData() { text = move });
        }
        // Index 0 makes the first match the current choice, which PerObjectSpawn then reads.
        dropdownper.GetComponentInChildren<Dropdown>().value = 0;

    }
}
