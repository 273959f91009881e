/*
 * Loads move definitions from perMoves.txt, adds each name as a dropdown option and stores its
 * three permission flags in keys, which PerObjectSpawn and Search look up by name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DropdownperMove : MonoBehaviour
{
    public Dictionary<string, Move> keys = new Dictionary<string, Move>();

    void Start()
    {
        System.IO.StreamReader file = new System.IO.StreamReader(@"perMoves.txt");
        while (!file.EndOfStream)
        {
            // A record starts with a skipped line, then the name, another skipped line, then up to
            // three flag lines.
            file.ReadLine();
            bool canusespawnobject = false;
            bool canusespawnunit = false;
            bool canusedodgeforce = false;
            string line = file.ReadLine();
            Debug.Log(line);
            GetComponentInChildren<Dropdown>().options.Add(new Dropdown.OptionData() { text = line });
            file.ReadLine();
            string variable = file.ReadLine();
            // Flags are only seen in the order object, unit, dodge force. The first non-matching
            // line is read and dropped, so each record ends on one such line. A flag given out of
            // order is taken as that line and counts as false.
            if (variable == "CanUsePerObjectSpawn:true")
            {
                variable = file.ReadLine();
                canusespawnobject = true;
            }
            if (variable == "CanUsePerUnitSpawn:true")
            {
                variable = file.ReadLine();
                canusespawnunit = true;
            }
            if (variable == "CanUsePerDodgeForce:true")
            {
                variable = file.ReadLine();
                canusedodgeforce = true;
            }

            // Dictionary.Add throws on a name already loaded, which stops the load.
            keys.Add(line, new Move()
            {
                movename = line,
                canuseperobject = canusespawnobject,
                canuseperunit = canusespawnunit,
                canuseperdodgeforce = canusedodgeforce
            });
        }

        file.Close();
    }

    void Update()
    {
        
    }
}
