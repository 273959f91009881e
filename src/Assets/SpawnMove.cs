/*
 * When the child button is clicked, writes the form's values to a text file named after the Name
 * field. Each field becomes one "Key"=value line, ending with the preview colour.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class SpawnMove : MonoBehaviour
{
    public GameObject perdown;
    public GameObject name;
    public GameObject modid;
    public GameObject id;
    public GameObject pos;
    public GameObject pus;
    public GameObject pdf;
    public GameObject color;
    public GameObject cd;
    public GameObject da;
    public GameObject sc;
    void Start()
    {
        // The click handler is attached once, when the object starts.
        GetComponentInChildren<Button>().onClick.AddListener(()=> { OnClick(); });
    }

    void OnClick()
    {
        // File.CreateText replaces any file of that name, resolved against the working directory;
        // an empty Name gives ".txt".
        StreamWriter writer = File.CreateText(name.GetComponentInChildren<InputField>().text + ".txt");
        writer.WriteLine("\"Name\"=" + name.GetComponentInChildren<InputField>().text);
        writer.WriteLine("\"ModID\"=" + modid.GetComponentInChildren<InputField>().text);
        writer.WriteLine("\"ID\"=" + id.GetComponentInChildren<InputField>().text);
        // Dropdown fields are saved as the chosen option's text, not its index.
        writer.WriteLine("\"PerMove\"=" + perdown.GetComponentInChildren<Dropdown>().options[perdown.GetComponentInChildren<Dropdown>().value].text);
        writer.WriteLine("\"PerSpawn\"=" + pos.GetComponentInChildren<Dropdown>().options[pos.GetComponentInChildren<Dropdown>().value].text);
        writer.WriteLine("\"PerUnitId\"=" + pus.GetComponentInChildren<InputField>().text);
        writer.WriteLine("\"PerForce\"=" + pdf.GetComponentInChildren<InputField>().text);
        writer.WriteLine("\"CD\"=" + cd.GetComponentInChildren<InputField>().text);
        writer.WriteLine("\"Damage\"=" + da.GetComponentInChildren<InputField>().text);
        writer.WriteLine("\"SC\"=" + sc.GetComponentInChildren<InputField>().text);
        // The colour comes from the Image on color itself and is saved as three floats, such as
        // 1,0.5,0.
        writer.WriteLine("\"Color\"=" + color.GetComponent<Image>().color.r + "," + color.GetComponent<Image>().color.g + "," + color.GetComponent<Image>().color.b);
        // Closing flushes the buffered lines to the file.
        writer.Close();
    }

    void Update()
    {
        
    }
}
