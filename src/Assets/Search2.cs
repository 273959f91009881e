/*
 * Narrows the object dropdown to names in DropdownObjectper's peros that contain the given text,
 * ignoring case, and selects the first match.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Search2 : MonoBehaviour
{
    public DropdownObjectper dropdownper;
    public void OnVc(string value)
    {
        List<string> matchingObjects = new List<string>();

        // peros is only read here, so each search starts from the full loaded list. Clearing the
        // query brings back every object in file order, repeats included.
        foreach (string objectName in dropdownper.peros)
        {
            if (objectName.ToUpper().Contains(value.ToUpper()))
            {
                matchingObjects.Add(objectName);
            }
        }

        dropdownper.GetComponentInChildren<Dropdown>().options.Clear();

        if (matchingObjects.Count == 0)
        {
            // Child 0 is taken as the caption Text, emptied when nothing matches.
            dropdownper.transform.GetChild(0).GetComponent<Text>().text = "";

            return;
        }

        dropdownper.transform.GetChild(0).GetComponent<Text>().text = matchingObjects[0];

        foreach (string objectName in matchingObjects)
        {
            dropdownper.GetComponentInChildren<Dropdown>().options.Add(new Dropdown.OptionData() { text = objectName });
        }
        // Index 0 makes the first match the current selection.
        dropdownper.GetComponentInChildren<Dropdown>().value = 0;

    }
}
