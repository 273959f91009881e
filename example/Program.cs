// The start: builds the scene that Unity's editor would, runs its scripts frame by frame and hands them the lines of standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Each command's output is the frame rendered after it, so the first frame is printed before any
// input is read; a null from ReadLine (end of input) ends the loop.
Scene scene = new Scene();
Console.WriteLine(scene.Frame());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine(scene.Command(line));
}

/// <summary>
/// Wires together the GameObjects and scripts that the editor would otherwise create; `scripts`
/// holds every script added through Script so that Call can reach them, and `named` lets Command
/// find a field or list by its object name.
/// </summary>
public class Scene
{
    public GameObject perdown;
    public GameObject pos;
    List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    List<CanvasGroup> panels = new List<CanvasGroup>();
    Image preview;
    Button button;

    public Scene()
    {
        // Order matters: Panel registers "pus" and "pdf" in `named` through Field before the
        // lookups further down, and Start runs only after every field has been assigned.
        perdown = List("perdown");
        DropdownperMove moves = Script<DropdownperMove>(perdown);
        pos = List("pos");
        Script<DropdownObjectper>(pos).peros = new List<string>();
        PerObjectSpawn per = Script<PerObjectSpawn>(new GameObject("PerObjectSpawn"));
        per.mono = moves;
        Panel(pos, Noshow.Level.SO, per);
        Panel(Field("pus"), Noshow.Level.SU, per);
        Panel(Field("pdf"), Noshow.Level.DF, per);
        Script<Search>(Field("Search")).dropdownper = moves;
        Script<Search2>(Field("Search2")).dropdownper = pos.GetComponent<DropdownObjectper>();
        Colors colors = Script<Colors>(new GameObject("Colors"));
        colors.R = Field("R");
        colors.G = Field("G");
        colors.B = Field("B");
        GameObject color = new GameObject("color");
        color.transform.SetParent(colors.transform);
        preview = color.AddComponent<Image>();
        SpawnMove spawn = Script<SpawnMove>(new GameObject("SpawnMove"));
        button = spawn.gameObject.AddComponent<Button>();
        spawn.perdown = perdown;
        spawn.pos = pos;
        spawn.pus = named["pus"];
        spawn.pdf = named["pdf"];
        spawn.color = color;
        spawn.name = Field("name");
        spawn.modid = Field("modid");
        spawn.id = Field("id");
        spawn.cd = Field("cd");
        spawn.da = Field("da");
        spawn.sc = Field("sc");
        Call("Start");
    }

    public string Command(string line)
    {
        // The limit of three parts keeps spaces in typed text: "type name Big Bolt" gives ["type",
        // "name", "Big Bolt"], while "type Search" gives two parts and clears the field.
        string[] words = line.Split(' ', 3);
        // Inside Run, an unknown name (KeyNotFoundException), a missing word or a non-numeric
        // index (FormatException) is printed, and the frame is still returned.
        Run(() =>
        {
            if (words[0] == "type")
            {
                InputField field = named[words[1]].GetComponent<InputField>();
                field.text = words.Length > 2 ? words[2] : "";
                // InputField here raises no change event, so the search scripts are called
                // directly; any other field just holds its text for the scripts to read.
                field.GetComponent<Search>()?.OnVc(field.text);
                field.GetComponent<Search2>()?.OnVc(field.text);
            }
            if (words[0] == "pick")
            {
                named[words[1]].GetComponent<Dropdown>().value = int.Parse(words[2]);
            }
            if (words[0] == "click")
            {
                button.onClick.Invoke();
            }
        });
        // Frame calls Update first, so every command is followed by exactly one Update pass.
        return Frame();
    }

    public string Frame()
    {
        Call("Update");
        string screen = "";
        // Each option is printed after a space, with the selected one bracketed; for example,
        // value 0 gives "perdown: [Punch] Fireball ...".
        foreach (Dropdown list in new[] { perdown, pos }.Select(o => o.GetComponent<Dropdown>()))
        {
            screen += list.gameObject.name + ":" + string.Concat(list.options.Select((o, i) => i == list.value ? " [" + o.text + "]" : " " + o.text)) + "\n";
        }
        // A panel is listed only when its alpha is exactly 1, in the order Panel added them: pos,
        // pus, pdf.
        screen += "panels:" + string.Concat(panels.Where(p => p.alpha == 1).Select(p => " " + p.gameObject.name)) + "\n";
        return screen + "color: " + preview.color.r + "," + preview.color.g + "," + preview.color.b;
    }

    GameObject List(string name)
    {
        named[name] = new GameObject(name);
        named[name].AddComponent<Dropdown>();
        // The caption becomes child 0 of the list, where the tests look for it.
        new GameObject("caption").AddComponent<Text>().transform.SetParent(named[name].transform);
        return named[name];
    }

    GameObject Field(string name)
    {
        named[name] = new GameObject(name);
        named[name].AddComponent<InputField>();
        return named[name];
    }

    void Panel(GameObject panel, Noshow.Level level, PerObjectSpawn per)
    {
        panels.Add(panel.AddComponent<CanvasGroup>());
        Noshow noshow = Script<Noshow>(panel);
        noshow.level = level;
        noshow.per = per;
    }

    /// <summary>
    /// Only components added here take part in Start and Update; the Dropdown, InputField, Image
    /// and Button components are added directly and are never called.
    /// </summary>
    T Script<T>(GameObject gameObject) where T : MonoBehaviour, new()
    {
        T script = gameObject.AddComponent<T>();
        scripts.Add(script);
        return script;
    }

    void Call(string method)
    {
        foreach (MonoBehaviour script in scripts)
        {
            // Only non-public instance methods are looked up, so a script whose method is declared
            // public is not called.
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            if (info != null)
            {
                // Each script runs in its own Run, so one that throws does not stop the rest;
                // scripts are called in the order they were added.
                Run(() => info.Invoke(script, null));
            }
        }
    }

    static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // MethodInfo.Invoke wraps a script's exception in a TargetInvocationException, so the
            // inner exception is printed to show the script's own error.
            Exception error = e.InnerException ?? e;
            Console.WriteLine(error.GetType().Name + ": " + error.Message);
        }
    }
}
