/*
 * Reads and writes the player's coin total and eight item counts as integers in PlayerPrefs, each
 * under its own fixed key, through one getter and setter pair per key. GameData holds no values of
 * its own, so every read sees the latest save. Start puts the first started instance in the static
 * instance field, and other code goes through that field to reach these pairs.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
    /// <summary>
    /// This is set only by Start, so it stays null until a GameData component has started.
    /// </summary>
    public static GameData instance;
    // Use this for initialization
    void Start()
    {
        // Only the first instance assigns itself. A later GameData leaves the earlier one in
        // place, as StartKeepsTheFirstInstance checks.
        if (instance == null)
        {
            instance = this;
        }
    }

    /// <summary>
    /// A key that was never saved reads as 0, so a fresh save starts with no coins and no items.
    /// </summary>
    public int GetPlayerCoin()
    {
        return PlayerPrefs.GetInt("PlayerCoin");
    }
    /// <summary>
    /// This overwrites the stored value instead of adding to it. To grant coins, a caller must
    /// read, add and save: 100 coins plus 40 is saved as 140.
    /// </summary>
    public void SavePlayerCoin(int value)
    {
        PlayerPrefs.SetInt("PlayerCoin", value);
    }

    public int GetBeginFiveMoves()
    {
        return PlayerPrefs.GetInt("BeginFiveMoves");
    }
    public void SaveBeginFiveMoves(int value)
    {
        PlayerPrefs.SetInt("BeginFiveMoves", value);
    }

    public int GetBeginRainbow()
    {
        return PlayerPrefs.GetInt("BeginRainbow");
    }
    public void SaveBeginRainbow(int value)
    {
        PlayerPrefs.SetInt("BeginRainbow", value);
    }

    public int GetBeginBombBreaker()
    {
        return PlayerPrefs.GetInt("BeginBombBreaker");
    }
    public void SaveBeginBombBreaker(int value)
    {
        PlayerPrefs.SetInt("BeginBombBreaker", value);
    }

    public int GetSingleBreaker()
    {
        return PlayerPrefs.GetInt("SingleBreaker");
    }
    public void SaveSingleBreaker(int value)
    {
        PlayerPrefs.SetInt("SingleBreaker", value);
    }

    public int GetColumnBreaker()
    {
        return PlayerPrefs.GetInt("ColumnBreaker");
    }
    public void SaveColumnBreaker(int value)
    {
        PlayerPrefs.SetInt("ColumnBreaker", value);
    }

    public int GetRowBreaker()
    {
        return PlayerPrefs.GetInt("RowBreaker");
    }
    public void SaveRowBreaker(int value)
    {
        PlayerPrefs.SetInt("RowBreaker", value);
    }

    public int GetRainbowBreaker()
    {
        return PlayerPrefs.GetInt("RainbowBreaker");
    }
    public void SaveRainbowBreaker(int value)
    {
        PlayerPrefs.SetInt("RainbowBreaker", value);
    }

    public int GetOvenBreaker()
    {
        return PlayerPrefs.GetInt("OvenBreaker");
    }
    public void SaveOvenBreaker(int value)
    {
        PlayerPrefs.SetInt("OvenBreaker", value);
    }
}
