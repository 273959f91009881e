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
            int X = mono.gameObject.GetComponent<Dropdown>().value;
            string gg = mono.gameObject.GetComponent<Dropdown>().options[X].text;
            if (mono.keys[gg].canuseperobject)
            {
                cano = true;
            }
            else
            {
                cano = false;
            }

            if (mono.keys[gg].canuseperunit)
            {
                canu = true;
            }
            else
            {
                canu = false;
            }
            if (mono.keys[gg].canuseperdodgeforce)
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
