/*
 * Checks userrewardmanager's panels and rewards against PlayerPrefs values set by each test. A
 * test sets LevelCount or StarCount, calls a handler, then reads the marks' activeSelf or
 * GameData's stored counts. The constructor rebuilds the panels and marks before every test and
 * zeroes the keys the reward tests assert. PlayerPrefs is one static store, so a key a test sets,
 * such as LevelCount, carries over into later tests unless something resets it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UserRewardManagerTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so this is a fresh manager each time.
    /// userrewardmanager.instance still points at the first manager ever started.
    /// </summary>
    private readonly userrewardmanager manager;

    // Sets the scene up as the engine loads it: GameData and the manager started, both panels and
    // all marks inactive. The instances are static, so the first ones stay for every test.
    public UserRewardManagerTests()
    {
        new GameObject().AddComponent<GameData>();
        manager = new GameObject().AddComponent<userrewardmanager>();
        manager.missionpanel = Inactive();
        manager.starspanel = Inactive();
        manager.missionmarks = Marks(21);
        manager.starmarks = Marks(20);
        // Zeroing these four keys gives the reward tests a known starting balance. Other keys,
        // such as BeginFiveMoves, are left as earlier tests set them.
        foreach (string key in new[] { "PlayerCoin", "SingleBreaker", "ColumnBreaker", "RowBreaker" })
        {
            PlayerPrefs.SetInt(key, 0);
        }
    }

    private static GameObject Inactive()
    {
        GameObject gameObject = new GameObject();
        gameObject.SetActive(false);
        return gameObject;
    }

    private static GameObject[] Marks(int count)
    {
        return Enumerable.Range(0, count).Select(i => Inactive()).ToArray();
    }

    /// <summary>
    /// The tick count is the number of active marks.
    /// </summary>
    private static int Ticks(GameObject[] marks)
    {
        return marks.Count(mark => mark.activeSelf);
    }

    [Fact]
    public void StartKeepsTheFirstInstance()
    {
        userrewardmanager first = userrewardmanager.instance;
        GameData data = GameData.instance;
        // Adding more components runs their Start again. The asserts then check that both static
        // fields still hold the earlier objects.
        new GameObject().AddComponent<userrewardmanager>();
        new GameObject().AddComponent<GameData>();
        Assert.NotNull(first);
        Assert.Same(first, userrewardmanager.instance);
        Assert.Same(data, GameData.instance);
    }

    [Fact]
    public void MissionPanelTicksTheListedLevelOnly()
    {
        PlayerPrefs.SetInt("LevelCount", 30);
        manager.showMissionPanel();
        Assert.True(manager.missionpanel.activeSelf);
        // With LevelCount 30, the first ten mission marks are expected on and the eleventh off.
        Assert.True(manager.missionmarks.Take(10).All(mark => mark.activeSelf));
        Assert.False(manager.missionmarks[10].activeSelf);

        // Fresh inactive marks ensure the next check sees only ticks from the second call. With
        // LevelCount 5, none are expected.
        manager.missionmarks = Marks(21);
        manager.CloseMissionPanel();
        PlayerPrefs.SetInt("LevelCount", 5);
        manager.showMissionPanel();
        Assert.True(manager.missionpanel.activeSelf);
        Assert.Equal(0, Ticks(manager.missionmarks));
    }

    [Fact]
    public void ClosingHidesThePanelsAndKeepsTheTicks()
    {
        PlayerPrefs.SetInt("LevelCount", 3);
        manager.showMissionPanel();
        manager.CloseMissionPanel();
        Assert.False(manager.missionpanel.activeSelf);
        // Closing the panel keeps the single tick that LevelCount 3 produced.
        Assert.Equal(1, Ticks(manager.missionmarks));

        manager.showstarspanel();
        manager.closestarspanel();
        Assert.False(manager.starspanel.activeSelf);
    }

    [Fact]
    public void StarsPanelTicksAsManyAsTheStarCount()
    {
        PlayerPrefs.SetInt("StarCount", 9);
        manager.showstarspanel();
        Assert.True(manager.starspanel.activeSelf);
        Assert.Equal(9, Ticks(manager.starmarks));

        manager.starmarks = Marks(20);
        // A StarCount of 21, one more than the 20 marks, is expected to tick none.
        PlayerPrefs.SetInt("StarCount", 21);
        manager.showstarspanel();
        Assert.Equal(0, Ticks(manager.starmarks));
    }

    [Theory]
    [InlineData(9, 140)]
    [InlineData(8, 130)]
    [InlineData(16, 150)]
    [InlineData(0, 100)]
    public void StarRewardsPayByTier(int stars, int coins)
    {
        PlayerPrefs.SetInt("StarCount", stars);
        GameData.instance.SavePlayerCoin(100);
        manager.sendstarrewards();
        Assert.Equal(coins, GameData.instance.GetPlayerCoin());
    }

    [Theory]
    [InlineData(3, 50, 0, 0, 0)]
    [InlineData(30, 200, 3, 0, 0)]
    [InlineData(40, 0, 0, 3, 3)]
    [InlineData(5, 0, 0, 0, 0)]
    public void MissionRewardsPayTheLevelsBundle(int level, int coins, int single, int column, int row)
    {
        PlayerPrefs.SetInt("LevelCount", level);
        manager.sendmissionrewards();
        Assert.Equal(coins, GameData.instance.GetPlayerCoin());
        Assert.Equal(single, GameData.instance.GetSingleBreaker());
        Assert.Equal(column, GameData.instance.GetColumnBreaker());
        Assert.Equal(row, GameData.instance.GetRowBreaker());
    }
}
