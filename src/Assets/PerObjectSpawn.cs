/*
 * Each frame copies the permission flags of the move chosen in DropdownperMove's dropdown into
 * cano, canu and cand, which Noshow reads to show or hide its panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class PerObjectSpawn : MonoBehaviour
{
    public DropdownperMove mono;
    public bool cano;
    public bool canu;
    public bool cand;
    void Start()
    {
    }

    void Update()
    {


        if (mono.keys != null)
        {
            int selected = mono.gameObject.GetComponent<Dropdown>().value;
            // The option text is the key into keys. Search fills options only from those keys, so
            // lookups match. When its filter finds nothing the options list is empty, and indexing
            // it throws.
            string moveName = mono.gameObject.GetComponent<Dropdown>().options[selected].text;
            if (mono.keys[moveName].canuseperobject)
            {
                cano = true;
            }
            else
            {
                cano = false;
            }

            if (mono.keys[moveName].canuseperunit)
            {
                canu = true;
            }
            else
            {
                canu = false;
            }
            if (mono.keys[moveName].canuseperdodgeforce)
            {
                cand = true;
            }
            else
            {
                cand = false;
            }
        }
    }

}
