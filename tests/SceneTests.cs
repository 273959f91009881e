/*
 * Drive a new Scene through the same command strings as standard input, then check the rendered
 * frame text, caption texts, script state and the move file that clicking writes.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests
{
    [Fact]
    public void MoveListLoadsWithEachMovesAbilities()
    {
        Scene scene = new Scene();
        Assert.StartsWith("perdown: [Punch] Fireball Summon Dash Storm\n", scene.Frame());
        // Each move prints as its name plus O, U and D for its three per-abilities; for example,
        // "StormOUD" has all three.
        string abilities = string.Join(" ", scene.perdown.GetComponent<DropdownperMove>().keys.Values.Select(m => m.movename + (m.canuseperobject ? "O" : "") + (m.canuseperunit ? "U" : "") + (m.canuseperdodgeforce ? "D" : "")));
        Assert.Equal("Punch FireballO SummonU DashD StormOUD", abilities);
    }

    [Fact]
    public void ObjectListLoads()
    {
        Assert.Contains("\npos: [Rock] Tree Wall\n", new Scene().Frame());
    }

    [Fact]
    public void SearchBoxesNarrowTheirListsAndClearingListsEachItemOnce()
    {
        Scene scene = new Scene();
        // Selecting the last entries first shows that narrowing leaves the single match selected:
        // with the move list on Storm, "sum" leaves only [Summon], and with the object list on
        // Wall, "re" leaves only [Tree].
        scene.Command("pick perdown 4");
        scene.Command("pick pos 2");
        Assert.StartsWith("perdown: [Summon]\n", scene.Command("type Search sum"));
        Assert.Contains("\npos: [Tree]\n", scene.Command("type Search2 re"));
        Assert.Equal("Tree", Caption(scene.pos));
        scene.Command("type Search zzz");
        // With no match, the caption is emptied.
        Assert.Equal("", Caption(scene.perdown));
        // An empty search restores every option once, in the original order, and selects the first
        // again.
        Assert.StartsWith("perdown: [Punch] Fireball Summon Dash Storm\n", scene.Command("type Search"));
        Assert.Contains("\npos: [Rock] Tree Wall\n", scene.Command("type Search2"));
    }

    [Fact]
    public void ChoosingAMoveShowsJustItsPanels()
    {
        Scene scene = new Scene();
        // The visible panels follow the abilities checked above: Punch none, Fireball O, Summon U,
        // Dash D and Storm all three.
        Assert.Contains("\npanels:\n", scene.Command("pick perdown 0"));
        Assert.Contains("\npanels: pos\n", scene.Command("pick perdown 1"));
        Assert.Contains("\npanels: pus\n", scene.Command("pick perdown 2"));
        Assert.Contains("\npanels: pdf\n", scene.Command("pick perdown 3"));
        Assert.Contains("\npanels: pos pus pdf\n", scene.Command("pick perdown 4"));
    }

    [Fact]
    public void RgbColourThePreviewAndAnEmptyFieldKeepsTheColour()
    {
        Scene scene = new Scene();
        scene.Command("type R 1");
        scene.Command("type G 0.5");
        Assert.EndsWith("color: 1,0.5,0", scene.Command("type B 0"));
        // With G empty, changing R to 0 still leaves 1,0.5,0, so no channel is applied while any
        // field is empty.
        scene.Command("type G");
        Assert.EndsWith("color: 1,0.5,0", scene.Command("type R 0"));
    }

    [Fact]
    public void NarrowingThenClickingWritesTheMoveFileWithEveryField()
    {
        Scene scene = new Scene();
        foreach (string command in new[] { "type name Bolt", "type modid mod", "type id 7", "type Search sum", "type Search2 re", "type pus 3", "type pdf 4", "type cd 2", "type da 10", "type sc 1", "type R 0", "type G 0", "type B 1", "click" })
        {
            scene.Command(command);
        }
        // The file is named after the name field, and the colour is written as R,G,B; it is
        // deleted so that the next run starts without it.
        Assert.Equal("\"Name\"=Bolt\n\"ModID\"=mod\n\"ID\"=7\n\"PerMove\"=Summon\n\"PerSpawn\"=Tree\n\"PerUnitId\"=3\n\"PerForce\"=4\n\"CD\"=2\n\"Damage\"=10\n\"SC\"=1\n\"Color\"=0,0,1\n", File.ReadAllText("Bolt.txt"));
        File.Delete("Bolt.txt");
    }

    static string Caption(GameObject list)
    {
        return list.transform.GetChild(0).GetComponent<Text>().text;
    }
}
