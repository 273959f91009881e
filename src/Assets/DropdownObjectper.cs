/*
 * Loads perObjects.txt as three-line records, keeping each middle line as a dropdown option and in
 * peros, the list Search2 later filters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DropdownObjectper : MonoBehaviour
{
    public List<string> peros;

    void Start()
    {
        System.IO.StreamReader file = new System.IO.StreamReader(@"perObjects.txt");
        while (!file.EndOfStream)
        {
            // The first line of each record is skipped here and the third after the name.
            file.ReadLine();
            string line = file.ReadLine();

            GetComponentInChildren<Dropdown>().options.Add(new Dropdown.OptionData() { text = line });
            peros.Add(line);
            file.ReadLine();
        }

        file.Close();

    }

    void Update()
    {
        
    }
}
