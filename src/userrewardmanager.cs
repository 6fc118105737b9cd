/*
 * Shows two reward progress panels and pays out coins and boosters, driven by two counters read
 * from PlayerPrefs. The mission side reads "LevelCount" and the star side reads "StarCount". Each
 * show method activates its panel, then turns on a number of tick objects chosen by its counter,
 * using the shared showmissionticks helper. The matching send methods use the same counters to
 * choose what to add to the stores held by GameData.instance; each reads the current amount and
 * saves it plus the bonus. Show and send are separate public calls, so the display and the payout
 * each happen only when that method is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Sits on a scene object. The panels and mark arrays are set in the Inspector, and other scripts
/// reach it through the static instance.
/// </summary>
public class userrewardmanager : MonoBehaviour
{
    /// <summary>
    /// Activated by showstarspanel and hidden by closestarspanel; it must be assigned or SetActive
    /// throws.
    /// </summary>
    public GameObject starspanel;
    /// <summary>
    /// Activated by showMissionPanel and hidden by CloseMissionPanel; like starspanel, it must be
    /// assigned.
    /// </summary>
    public GameObject missionpanel;
    /// <summary>
    /// Tick objects for the mission panel, turned on from index 0 upward. Its length must cover the
    /// largest count passed here, which is 21.
    /// </summary>
    public GameObject[] missionmarks;
    /// <summary>
    /// Tick objects for the star panel, turned on the same way. It needs at least 20 entries for
    /// the highest StarCount case.
    /// </summary>
    public GameObject[] starmarks;
    /// <summary>
    /// Shared reference to the first instance whose Start has run.
    /// </summary>
    public static userrewardmanager instance;
    // Use this for initialization
    void Start()
    {
        // Only the first instance to start claims the static, and a later copy leaves it
        // unchanged. Because this runs in Start rather than Awake, code that reads instance before
        // this Start has run still sees null.
        if (instance == null)
        {
            instance = this;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Opens the mission panel and ticks the marks for the milestone equal to the saved level
    /// counter.
    /// </summary>
    public void showMissionPanel()
    {
        missionpanel.SetActive(true);
        // Only exact milestone values match. A counter between milestones, or a missing key, which
        // PlayerPrefs.GetInt reads as 0, shows the panel with no ticks added. For example,
        // LevelCount 24 turns on marks 0 through 7.
        switch (PlayerPrefs.GetInt("LevelCount"))
        {
            case 3: showmissionticks(1, missionmarks); break;
            case 8: showmissionticks(2, missionmarks); break;
            case 12: showmissionticks(4, missionmarks); break;
            case 20: showmissionticks(5, missionmarks); break;
            case 24: showmissionticks(8, missionmarks); break;
            case 28: showmissionticks(9, missionmarks); break;
            case 30: showmissionticks(10, missionmarks); break;
            case 40: showmissionticks(12, missionmarks); break;
            case 50: showmissionticks(13, missionmarks); break;
            case 60: showmissionticks(14, missionmarks); break;
            case 70: showmissionticks(15, missionmarks); break;
            case 80: showmissionticks(16, missionmarks); break;
            case 96: showmissionticks(17, missionmarks); break;
            case 104: showmissionticks(18, missionmarks); break;
            case 150: showmissionticks(19, missionmarks); break;
            case 190: showmissionticks(20, missionmarks); break;
            // From this milestone on, every listed value turns on the same 21 marks.
            case 221: showmissionticks(21, missionmarks); break;
            case 276: showmissionticks(21, missionmarks); break;
            case 321: showmissionticks(21, missionmarks); break;
            case 350: showmissionticks(21, missionmarks); break;
            case 389: showmissionticks(21, missionmarks); break;
            case 423: showmissionticks(21, missionmarks); break;
            case 459: showmissionticks(21, missionmarks); break;
            case 560: showmissionticks(21, missionmarks); break;
            case 740: showmissionticks(21, missionmarks); break;
            case 800: showmissionticks(21, missionmarks); break;
            case 932: showmissionticks(21, missionmarks); break;
        }
    }
    /// <summary>
    /// Hides the mission panel; the tick marks keep whatever active state they had.
    /// </summary>
    public void CloseMissionPanel()
    {
        missionpanel.SetActive(false);
    }


    /// <summary>
    /// Opens the star panel and turns on one mark per star, for star counts 1 through 20.
    /// </summary>
    public void showstarspanel()
    {

        starspanel.SetActive(true);
        // Each case passes its own value, so StarCount 7 turns on marks 0 to 6. Zero, negative
        // values, or anything above 20 match no case and turn on nothing.
        switch (PlayerPrefs.GetInt("StarCount"))
        {
            case 1: showmissionticks(1, starmarks); break;
            case 2: showmissionticks(2, starmarks); break;
            case 3: showmissionticks(3, starmarks); break;
            case 4: showmissionticks(4, starmarks); break;
            case 5: showmissionticks(5, starmarks); break;
            case 6: showmissionticks(6, starmarks); break;
            case 7: showmissionticks(7, starmarks); break;
            case 8: showmissionticks(8, starmarks); break;
            case 9: showmissionticks(9, starmarks); break;
            case 10: showmissionticks(10, starmarks); break;
            case 11: showmissionticks(11, starmarks); break;
            case 12: showmissionticks(12, starmarks); break;
            case 13: showmissionticks(13, starmarks); break;
            case 14: showmissionticks(14, starmarks); break;
            case 15: showmissionticks(15, starmarks); break;
            case 16: showmissionticks(16, starmarks); break;
            case 17: showmissionticks(17, starmarks); break;
            case 18: showmissionticks(18, starmarks); break;
            case 19: showmissionticks(19, starmarks); break;
            case 20: showmissionticks(20, starmarks); break;
        }

    }
    /// <summary>
    /// Only hides the panel; it does not touch the star marks or the counter.
    /// </summary>
    public void closestarspanel()
    {
        starspanel.SetActive(false);
    }

    /// <summary>
    /// Adds coins for the current StarCount: 30 for 1 to 8, 40 for 9 to 15 and 50 for 16 to 20, and
    /// nothing for other values. For example, with 12 stars and 500 coins, 540 is saved.
    /// </summary>
    public void sendstarrewards()
    {
        // Reads the same key as showstarspanel, so the payout matches the ticks shown only if
        // StarCount is unchanged between the two calls.
        switch (PlayerPrefs.GetInt("StarCount"))
        {
            // Each case reads the coin total and then saves it plus the bonus, so
            // GameData.instance must exist when this runs.
            case 1: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 2: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 3: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 4: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 5: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 6: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 7: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 8: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 30); break;
            case 9: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 10: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 11: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 12: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 13: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 14: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 15: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 40); break;
            case 16: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50); break;
            case 17: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50); break;
            case 18: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50); break;
            case 19: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50); break;
            case 20: GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50); break;
        }
    }
    /// <summary>
    /// Grants the bundle tied to the exact LevelCount value, and unlisted values change nothing.
    /// Each call reads and saves again, so calling it twice at one milestone adds the bundle twice.
    /// </summary>
    public void sendmissionrewards()
    {
        switch (PlayerPrefs.GetInt("LevelCount"))
        {
            // Within a case, items are added one after another, each through its own get-then-save
            // pair on GameData. For example, case 12 turns 100 coins and 0 five-move starts into
            // 170 and 3.
            case 3:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                break;
            case 8:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                break;
            case 12:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 70);
                GameData.instance.SaveBeginFiveMoves(GameData.instance.GetBeginFiveMoves() + 3);
                break;
            case 20:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 100);
                break;
            case 24:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 100);
                GameData.instance.SaveBeginRainbow(GameData.instance.GetBeginRainbow() + 3);
                break;
            case 28:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 150);
                GameData.instance.SaveBeginBombBreaker(GameData.instance.GetBeginBombBreaker() + 3);
                break;
            case 30:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 200);
                GameData.instance.SaveSingleBreaker(GameData.instance.GetSingleBreaker() + 3);
                break;
            // Some milestones give only boosters and leave the coin total unchanged.
            case 40:
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 3);
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 3);
                break;
            case 50:
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 3);
                GameData.instance.SaveOvenBreaker(GameData.instance.GetOvenBreaker() + 3);
                break;
            case 60:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                GameData.instance.SaveBeginFiveMoves(GameData.instance.GetBeginFiveMoves() + 3);
                break;
            case 70:
                GameData.instance.SaveBeginRainbow(GameData.instance.GetBeginRainbow() + 2);
                GameData.instance.SaveBeginBombBreaker(GameData.instance.GetBeginBombBreaker() + 2);
                break;
            case 80:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                GameData.instance.SaveOvenBreaker(GameData.instance.GetOvenBreaker() + 5);
                break;
            case 96:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 4);
                break;
            case 104:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 5);
                break;
            case 150:
                GameData.instance.SaveBeginFiveMoves(GameData.instance.GetBeginFiveMoves() + 2);
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 5);
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 3);
                break;
            case 190:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 50);
                GameData.instance.SaveBeginRainbow(GameData.instance.GetBeginRainbow() + 2);
                GameData.instance.SaveBeginBombBreaker(GameData.instance.GetBeginBombBreaker() + 3);
                break;
            case 221:
                GameData.instance.SaveBeginBombBreaker(GameData.instance.GetBeginBombBreaker() + 3);
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 1);
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 1);
                break;
            case 276:
                GameData.instance.SaveBeginFiveMoves(GameData.instance.GetBeginFiveMoves() + 1);
                GameData.instance.SaveBeginRainbow(GameData.instance.GetBeginRainbow() + 3);
                break;
            case 350:
                GameData.instance.SaveBeginRainbow(GameData.instance.GetBeginRainbow() + 1);
                GameData.instance.SaveBeginBombBreaker(GameData.instance.GetBeginBombBreaker() + 1);
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 1);
                break;
            case 389:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 100);
                GameData.instance.SaveSingleBreaker(GameData.instance.GetSingleBreaker() + 2);
                break;
            case 423:
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 1);
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 1);
                break;
            case 459:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 200);
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 1);
                break;
            case 560:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 200);
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 3);
                break;
            case 740:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 100);
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 3);
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 3);

                break;
            case 800:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 100);
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 6);
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 3);
                GameData.instance.SaveOvenBreaker(GameData.instance.GetOvenBreaker() + 7);
                break;
            // The largest milestone listed; it adds 200 coins together with column, rainbow and
            // row breakers.
            case 932:
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + 200);
                GameData.instance.SaveColumnBreaker(GameData.instance.GetColumnBreaker() + 9);
                GameData.instance.SaveRainbowBreaker(GameData.instance.GetRainbowBreaker() + 10);
                GameData.instance.SaveRowBreaker(GameData.instance.GetRowBreaker() + 6);
                break;

        }
    }
    /// <summary>
    /// Turns on marks[0] through marks[count - 1] and never turns any off, so marks turned on
    /// earlier stay on. A count above marks.Length throws IndexOutOfRangeException, and a count of
    /// 0 or less does nothing.
    /// </summary>
    public void showmissionticks(int count, GameObject[] marks)
    {
        for (int i = 0; i < count; i++)
        {
            // An unassigned entry throws here, and the marks after it stay off.
            marks[i].SetActive(true);
        }
    }
}
