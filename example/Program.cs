// Plays the engine's part for userrewardmanager: loads a saved game from Key=Value arguments,
// sets the scene up and presses the panels' buttons in the order a player does.
using System;
using System.Linq;
using UnityEngine;

public static class Example
{
    public static void Main(string[] args)
    {
        // Each argument must have the form Key=Value with an integer value. An argument without
        // '=' or with a non-integer value throws here. LevelCount=30, for example, stores 30 under
        // LevelCount before any handler reads it.
        foreach (string arg in args)
        {
            string[] pair = arg.Split('=');
            PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
        }

        // GameData is added first because AddComponent runs its Start, which sets
        // GameData.instance. Press reads that instance after every handler.
        new GameObject().AddComponent<GameData>();
        userrewardmanager manager = new GameObject().AddComponent<userrewardmanager>();
        manager.missionpanel = Inactive();
        manager.starspanel = Inactive();
        // There are 21 mission marks and 20 star marks, matching the "of 21" and "of 20" in the
        // output. All of them start inactive, so the printed tick counts show only the marks that
        // the handlers turned on.
        manager.missionmarks = Enumerable.Range(0, 21).Select(i => Inactive()).ToArray();
        manager.starmarks = Enumerable.Range(0, 20).Select(i => Inactive()).ToArray();

        // The handlers are pressed in the order a player uses them: open, claim and close for
        // missions, then the same for stars. Each line printed shows the state after its handler.
        Press("showMissionPanel", manager.showMissionPanel, manager);
        Press("sendmissionrewards", manager.sendmissionrewards, manager);
        Press("CloseMissionPanel", manager.CloseMissionPanel, manager);
        Press("showstarspanel", manager.showstarspanel, manager);
        Press("sendstarrewards", manager.sendstarrewards, manager);
        Press("closestarspanel", manager.closestarspanel, manager);
    }

    private static GameObject Inactive()
    {
        GameObject gameObject = new GameObject();
        // A new GameObject starts active, so it must be switched off to look like a hidden panel
        // or an unticked mark.
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// The handler runs first, so the printed panels, ticks and PlayerPrefs values show its effect.
    /// The name argument only labels the line.
    /// </summary>
    private static void Press(string name, Action handler, userrewardmanager manager)
    {
        handler();
        GameData data = GameData.instance;
        Console.WriteLine(
            "{0}: missionpanel {1}, starspanel {2}, mission ticks {3} of 21, star ticks {4} of 20, coins {5}, " +
            "BeginFiveMoves {6}, BeginRainbow {7}, BeginBombBreaker {8}, SingleBreaker {9}, ColumnBreaker {10}, " +
            "RowBreaker {11}, RainbowBreaker {12}, OvenBreaker {13}",
            name, manager.missionpanel.activeSelf ? "shown" : "hidden", manager.starspanel.activeSelf ? "shown" : "hidden",
            manager.missionmarks.Count(mark => mark.activeSelf), manager.starmarks.Count(mark => mark.activeSelf),
            data.GetPlayerCoin(), data.GetBeginFiveMoves(), data.GetBeginRainbow(), data.GetBeginBombBreaker(),
            data.GetSingleBreaker(), data.GetColumnBreaker(), data.GetRowBreaker(), data.GetRainbowBreaker(),
            data.GetOvenBreaker());
    }
}
