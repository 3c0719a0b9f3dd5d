/*
 * Keeps a table of achievements as eight parallel lists, where the same index in AName, AInfoName,
 * AInfo, AProgressCount, AProgressMax, Price, PriceInfo and Complite describes one achievement.
 * StartGameAchives registers the first stage of each chain through AddNewAchive, and
 * UnlockNextStagesAchive appends stages 2 to 4 of a chain once the stage before it is flagged
 * complete. AddProgress adds to the open stages that share a base name, then CompliteAchive flags
 * every stage whose count reached its maximum and pays its reward once through AddPrice into
 * GameStats. SaveAchiv and LoadAchiv write and read the whole table through PlayerPrefs, one key
 * per field and index. Every path that reads text or pays a reward uses the GameStats component
 * fetched in Awake, so it needs Awake to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class Achivements : MonoBehaviour
{
    /// <summary>
    /// GameStats component on the same GameObject; it is the source of the display texts (LoadText)
    /// and the target of every reward (AddImperialMoney and Store).
    /// </summary>
    GameStats Stats;
    /// <summary>
    /// The eight lists below are parallel and must stay the same length, because AddNewAchive
    /// appends to all of them together and SaveAchiv indexes each one by AName's index.
    /// </summary>
    public List<string> AName;	//Achive Title
    public List<string> AInfoName;	//Achive Title
    public List<string> AInfo;	//Achive Description
    /// <summary>
    /// Progress can run past the maximum, since AddProgress keeps adding until the stage is flagged
    /// and CompliteAchive tests with &gt;=.
    /// </summary>
    public List<int> AProgressCount;	//Achive Progress Curr
    public List<int> AProgressMax;	//Achive Progress Max
    public List<string> Price;	//Achive Price
    public List<string> PriceInfo;	//Achive Price Description
    /// <summary>
    /// Once CompliteAchive sets this to 1, no method here sets it back to 0, and that is what keeps
    /// a reward from being paid twice.
    /// </summary>
    public List<int> Complite;	//Achive Complite 1 or 0
    /// <summary>
    /// Only updated by SaveAchiv and LoadAchiv, so between those calls it can differ from
    /// AName.Count.
    /// </summary>
    public int AchiveCount;				//All Achive

    static Dictionary<string, int> db;

    void Awake()
    {
        // Fetched in Awake so that Stats is ready before any Start code, or later calls, use it
        // for texts or rewards.
        Stats = GetComponent<GameStats>();
    }

    void Start()
    {
    }

    void Update()
    {
    }
    /// <summary>
    /// Writes the whole table to PlayerPrefs, storing the count first and then each field under its
    /// own key prefix followed by the index, so entry 3's progress sits under the progress prefix
    /// plus "3".
    /// </summary>
    public void SaveAchiv()
    {
        // Runs the completion pass first, so that any stage already at its maximum is flagged and
        // paid before its flag is written; a stage saved with flag 0 and a full count would
        // otherwise be paid only on a later pass.
        CompliteAchive();
        // The saved count comes from AName, and the loop reads every other list with the same
        // index, so all eight lists need at least this many entries.
        AchiveCount = AName.Count;
        PlayerPrefs.SetInt("AcCnT", AchiveCount);
        for (int i = 0; i < AName.Count; i++)
        {
            PlayerPrefs.SetString("AnE" + i, AName[i]);
            PlayerPrefs.SetString("AiNFOnA" + i, AInfoName[i]);
            PlayerPrefs.SetString("AiFO" + i, AInfo[i]);
            PlayerPrefs.SetInt("APrSC" + i, AProgressCount[i]);
            PlayerPrefs.SetInt("APogMaX" + i, AProgressMax[i]);
            PlayerPrefs.SetString("AcPriC" + i, Price[i]);
            PlayerPrefs.SetString("AcPriCIo" + i, PriceInfo[i]);
            PlayerPrefs.SetInt("CPlTe" + i, Complite[i]);
        }
    }
    /// <summary>
    /// Rebuilds the table from PlayerPrefs by passing each saved entry to AddNewAchive in index
    /// order, which restores the saved order of the lists.
    /// </summary>
    public void LoadAchiv()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved data the loop does not
        // run and the lists stay as they were.
        AchiveCount = PlayerPrefs.GetInt("AcCnT");
        for (int i = 0; i < AchiveCount; i++)
        {
            // If an entry with this name is already in the lists, AddNewAchive only takes the
            // saved texts and keeps the current progress, maximum, reward and flag; a full restore
            // of progress therefore depends on the name not being present yet.
            AddNewAchive(
                PlayerPrefs.GetString("AnE" + i),
                PlayerPrefs.GetString("AiNFOnA" + i),
                PlayerPrefs.GetString("AiFO" + i),
                PlayerPrefs.GetInt("APrSC" + i),
                PlayerPrefs.GetInt("APogMaX" + i),
                PlayerPrefs.GetString("AcPriC" + i),
                PlayerPrefs.GetString("AcPriCIo" + i),
                PlayerPrefs.GetInt("CPlTe" + i)
                );
        }
    }
    /// <summary>
    /// Adds an achievement, or refreshes the texts of one that already exists; names are the key,
    /// and the first entry with a matching name is the one updated.
    /// </summary>
    public void AddNewAchive(string AchiveName, string AInfoN, string AchiveInfo, int ProgressCurr, int ProgressMax, string APrice, string APriceInfo, int AComplit)
    {
        // Stays true unless the loop below finds the name, in which case nothing is appended.
        bool NewAchive = true;
        for (int i = 0; i < AName.Count; i++)
        {
            if (AName[i] == AchiveName)
            {
                NewAchive = false;
                // For an existing entry only the three display texts are replaced, so progress,
                // maximum, reward type and completion flag survive repeated calls such as
                // StartGameAchives run after LoadAchiv.
                AInfoName[i] = AInfoN;
                AInfo[i] = AchiveInfo;
                PriceInfo[i] = APriceInfo;
                break;
            }
        }
        // A new entry is appended to all eight lists in one step, which keeps their indexes
        // aligned.
        if (NewAchive)
        {
            AName.Add(AchiveName);
            AInfoName.Add(AInfoN);
            AInfo.Add(AchiveInfo);
            AProgressCount.Add(ProgressCurr);
            AProgressMax.Add(ProgressMax);
            Price.Add(APrice);
            PriceInfo.Add(APriceInfo);
            Complite.Add(AComplit);
        }
    }
    /// <summary>
    /// Flags and pays every stage whose count has reached its maximum, scanning all entries in list
    /// order; for example a stage at 10 of 10 with reward "Money100" and flag 0 gets flag 1 and
    /// gives 100 imperial money.
    /// </summary>
    public void CompliteAchive()
    {
        for (int i = 0; i < AName.Count; i++)
        {
            // The flag check makes the pass safe to repeat: a stage already at 1 is skipped, even
            // though its count still meets the maximum.
            if ((AProgressCount[i] >= AProgressMax[i])
                && (Complite[i] == 0))
            {
                // The flag is set before the reward is paid, and in the same pass, so each stage
                // pays exactly once across all later calls.
                Complite[i] = 1;
                AddPrice(Price[i]);
            }
        }
    }
    /// <summary>
    /// Returns the completion flag of the first entry with this name, or 0 if no entry has it, so a
    /// missing stage reads the same as an unfinished one.
    /// </summary>
    public int FindStatusAchive(string FindAchiveName)
    {
        int result = 0;
        for (int i = 0; i < AName.Count; i++)
        {
            if (AName[i] == FindAchiveName)
            {
                result = Complite[i];
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Turns a reward string into a payment: each "Money" case adds that many imperial credits, and
    /// each "BlackMoney" case adds that many black market credits through the store. A string that
    /// matches no case pays nothing.
    /// </summary>
    public void AddPrice(string PriceType)
    {
        switch (PriceType)
        {
            case "Money50":
                Stats.AddImperialMoney(50);
                break;
            case "Money100":
                Stats.AddImperialMoney(100);
                break;
            case "Money250":
                Stats.AddImperialMoney(250);
                break;
            case "Money500":
                Stats.AddImperialMoney(500);
                break;
            case "Money1000":
                Stats.AddImperialMoney(1000);
                break;
            case "Money2500":
                Stats.AddImperialMoney(2500);
                break;
            case "Money5000":
                Stats.AddImperialMoney(5000);
                break;
            case "Money15000":
                Stats.AddImperialMoney(15000);
                break;
            case "BlackMoney5":
                // Black market rewards go to the store's balance, which GameStats reads back each
                // frame, while imperial money goes through AddImperialMoney.
                Stats.Store.GiveBlackCredits(5);
                break;
            case "BlackMoney15":
                Stats.Store.GiveBlackCredits(15);
                break;
            case "BlackMoney25":
                Stats.Store.GiveBlackCredits(25);
                break;
            case "BlackMoney50":
                Stats.Store.GiveBlackCredits(50);
                break;
            case "BlackMoney75":
                Stats.Store.GiveBlackCredits(75);
                break;
            case "BlackMoney100":
                Stats.Store.GiveBlackCredits(100);
                break;
        }
    }
    /// <summary>
    /// Adds Progress to every stage of one chain that is still open, by trying the names AchName
    /// plus 1, 2, 3 and 4, then runs the completion pass so a stage that reaches its maximum is
    /// paid at once.
    /// </summary>
    public void AddProgress(string AchName, int Progress)
    {
        // The range 1 to 4 matches the four stage numbers used in StartGameAchives and
        // UnlockNextStagesAchive; a stage that has not been added yet is simply not found.
        for (int i = 1; i < 5; i++)
        {
            for (int j = 0; j < AName.Count; j++)
            {
                // Finished stages are skipped, so their counts stay where they were when
                // completed. All open stages of the chain grow together: with Shop1 done and Shop2
                // at 74 of 75, AddProgress("Shop", 1) makes Shop2 75, and the pass below flags it
                // and pays 1000.
                if ((AName[j] == AchName + i) && (Complite[j] == 0))
                {
                    AProgressCount[j] += Progress;
                }
            }
        }
        // This only completes stages. The next stage of a chain only appears when
        // UnlockNextStagesAchive runs again, so Shop3 is not added by this call.
        CompliteAchive();
    }

    /// <summary>
    /// Registers the first stage of each of the 27 chains, with progress 0 and flag 0, taking the
    /// title and description from AchivText and AchivInfo indexes 0 to 26 and the reward text from
    /// AchivPrice. Entries already present only get fresh texts.
    /// </summary>
    public void StartGameAchives()
    {
        // Arguments are name, title, description, starting progress, maximum, reward string for
        // AddPrice, reward display text and completion flag; here 10 progress pays "Money100",
        // shown with AchivPrice[0].
        AddNewAchive("DestroyEnemy1", Stats.LoadText.AchivText[0], Stats.LoadText.AchivInfo[0], 0, 10, "Money100", Stats.LoadText.AchivPrice[0], 0);
        AddNewAchive("DestroyAstro1", Stats.LoadText.AchivText[1], Stats.LoadText.AchivInfo[1], 0, 50, "Money100", Stats.LoadText.AchivPrice[0], 0);
        AddNewAchive("DestroyElite1", Stats.LoadText.AchivText[2], Stats.LoadText.AchivInfo[2], 0, 5, "Money250", Stats.LoadText.AchivPrice[1], 0);
        AddNewAchive("DestroyBoss1", Stats.LoadText.AchivText[3], Stats.LoadText.AchivInfo[3], 0, 2, "Money250", Stats.LoadText.AchivPrice[1], 0);
        AddNewAchive("DestroyBase1", Stats.LoadText.AchivText[4], Stats.LoadText.AchivInfo[4], 0, 1, "Money250", Stats.LoadText.AchivPrice[1], 0);
        AddNewAchive("DestroyTarget1", Stats.LoadText.AchivText[5], Stats.LoadText.AchivInfo[5], 0, 3, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("Mission1", Stats.LoadText.AchivText[6], Stats.LoadText.AchivInfo[6], 0, 5, "Money250", Stats.LoadText.AchivPrice[1], 0);
        AddNewAchive("Quest1", Stats.LoadText.AchivText[7], Stats.LoadText.AchivInfo[7], 0, 5, "Money100", Stats.LoadText.AchivPrice[0], 0);
        AddNewAchive("Shop1", Stats.LoadText.AchivText[8], Stats.LoadText.AchivInfo[8], 0, 10, "Money100", Stats.LoadText.AchivPrice[0], 0);
        AddNewAchive("ShopShip1", Stats.LoadText.AchivText[9], Stats.LoadText.AchivInfo[9], 0, 5, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("HyperSpace1", Stats.LoadText.AchivText[10], Stats.LoadText.AchivInfo[10], 0, 5, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("SellAstro1", Stats.LoadText.AchivText[11], Stats.LoadText.AchivInfo[11], 0, 500, "Money100", Stats.LoadText.AchivPrice[0], 0);
        // The black market stages pay through the store's balance, and their display text uses
        // AchivPrice indexes from 7 up, where the imperial money rewards use 0 to 6.
        AddNewAchive("ShopBlack1", Stats.LoadText.AchivText[12], Stats.LoadText.AchivInfo[12], 0, 5, "BlackMoney5", Stats.LoadText.AchivPrice[7], 0 );
        AddNewAchive("ShopBlackShip1", Stats.LoadText.AchivText[13], Stats.LoadText.AchivInfo[13], 0, 1, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        // The reward display text joins AchivPrice[0] and AchivPrice[12] with three spaces, while
        // AddPrice pays only the "Money100" case.
        AddNewAchive("Death1", Stats.LoadText.AchivText[14], Stats.LoadText.AchivInfo[14], 0, 1, "Money100", Stats.LoadText.AchivPrice[0] + "   " + Stats.LoadText.AchivPrice[12], 0 );
        AddNewAchive("Records1", Stats.LoadText.AchivText[15], Stats.LoadText.AchivInfo[15], 0, 50000, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("DamageArmor1", Stats.LoadText.AchivText[16], Stats.LoadText.AchivInfo[16], 0, 5000, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("DamageShield1", Stats.LoadText.AchivText[17], Stats.LoadText.AchivInfo[17], 0, 5000, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("Destruct1", Stats.LoadText.AchivText[18], Stats.LoadText.AchivInfo[18], 0, 10000, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("Money1", Stats.LoadText.AchivText[19], Stats.LoadText.AchivInfo[19], 0, 5000, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("Exp1", Stats.LoadText.AchivText[20], Stats.LoadText.AchivInfo[20], 0, 5000, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("TimeInGame1", Stats.LoadText.AchivText[21], Stats.LoadText.AchivInfo[21], 0, 15, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("Shoot1", Stats.LoadText.AchivText[22], Stats.LoadText.AchivInfo[22], 0, 2000, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("SubShot1", Stats.LoadText.AchivText[23], Stats.LoadText.AchivInfo[23], 0, 1000, "Money500", Stats.LoadText.AchivPrice[2], 0);
        AddNewAchive("Skill1", Stats.LoadText.AchivText[24], Stats.LoadText.AchivInfo[24], 0, 100, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("LevelUp1", Stats.LoadText.AchivText[25], Stats.LoadText.AchivInfo[25], 0, 30, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        AddNewAchive("BuyGameItem1", Stats.LoadText.AchivText[26], Stats.LoadText.AchivInfo[26], 0, 20, "Money500", Stats.LoadText.AchivPrice[2], 0 );

        // Runs once after the first stages are in place, so any later stage whose predecessor was
        // already stored as complete is added straight away.
        UnlockNextStagesAchive();
    }
    /// <summary>
    /// Appends stages 2 to 4 of each chain when the stage before is flagged 1, using text indexes
    /// 27 to 107; LoadText must hold at least 108 AchivText and AchivInfo entries and 13 AchivPrice
    /// entries for these calls.
    /// </summary>
    public void UnlockNextStagesAchive()
    {
        // Each chain is checked from stage 1 up, so one pass adds at most the first unfinished
        // stage. A newly added stage has flag 0, so the check after it fails, unless that stage
        // was already in the lists with flag 1.
        if (FindStatusAchive("Shop1") == 1)
        {
            // Calling this method again does not duplicate Shop2, because AddNewAchive keeps the
            // existing entry and its progress and only refreshes its texts.
            AddNewAchive("Shop2", Stats.LoadText.AchivText[27], Stats.LoadText.AchivInfo[27], 0, 75, "Money1000", Stats.LoadText.AchivPrice[3], 0);
        }
        if (FindStatusAchive("Shop2") == 1)
        {
            AddNewAchive("Shop3", Stats.LoadText.AchivText[28], Stats.LoadText.AchivInfo[28], 0, 250, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("Shop3") == 1)
        {
            AddNewAchive("Shop4", Stats.LoadText.AchivText[29], Stats.LoadText.AchivInfo[29], 0, 750, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }

        // Combat chains follow the same pattern: each later stage raises the maximum (150, 500,
        // 1500 kills here) and moves the reward up a tier (1000, 2500, 5000).
        if (FindStatusAchive("DestroyEnemy1") == 1)
        {
            AddNewAchive("DestroyEnemy2", Stats.LoadText.AchivText[30], Stats.LoadText.AchivInfo[30], 0, 150, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("DestroyEnemy2") == 1)
        {
            AddNewAchive("DestroyEnemy3", Stats.LoadText.AchivText[31], Stats.LoadText.AchivInfo[31], 0, 500, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("DestroyEnemy3") == 1)
        {
            AddNewAchive("DestroyEnemy4", Stats.LoadText.AchivText[32], Stats.LoadText.AchivInfo[32], 0, 1500, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        if (FindStatusAchive("DestroyAstro1") == 1)
        {
            AddNewAchive("DestroyAstro2", Stats.LoadText.AchivText[33], Stats.LoadText.AchivInfo[33], 0, 500, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("DestroyAstro2") == 1)
        {
            AddNewAchive("DestroyAstro3", Stats.LoadText.AchivText[34], Stats.LoadText.AchivInfo[34], 0, 2500, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("DestroyAstro3") == 1)
        {
            AddNewAchive("DestroyAstro4", Stats.LoadText.AchivText[35], Stats.LoadText.AchivInfo[35], 0, 10000, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        if (FindStatusAchive("SellAstro1") == 1)
        {
            AddNewAchive("SellAstro2", Stats.LoadText.AchivText[36], Stats.LoadText.AchivInfo[36], 0, 5000, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("SellAstro2") == 1)
        {
            AddNewAchive("SellAstro3", Stats.LoadText.AchivText[37], Stats.LoadText.AchivInfo[37], 0, 25000, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("SellAstro3") == 1)
        {
            AddNewAchive("SellAstro4", Stats.LoadText.AchivText[38], Stats.LoadText.AchivInfo[38], 0, 75000, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        if (FindStatusAchive("DestroyElite1") == 1)
        {
            AddNewAchive("DestroyElite2", Stats.LoadText.AchivText[39], Stats.LoadText.AchivInfo[39], 0, 25, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("DestroyElite2") == 1)
        {
            AddNewAchive("DestroyElite3", Stats.LoadText.AchivText[40], Stats.LoadText.AchivInfo[40], 0, 100, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("DestroyElite3") == 1)
        {
            // The fourth elite stage pays in black market credits ("BlackMoney15"), and its
            // display text comes from AchivPrice[8] to match.
            AddNewAchive("DestroyElite4", Stats.LoadText.AchivText[41], Stats.LoadText.AchivInfo[41], 0, 500, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        }

        if (FindStatusAchive("DestroyBoss1") == 1)
        {
            AddNewAchive("DestroyBoss2", Stats.LoadText.AchivText[42], Stats.LoadText.AchivInfo[42], 0, 10, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("DestroyBoss2") == 1)
        {
            AddNewAchive("DestroyBoss3", Stats.LoadText.AchivText[43], Stats.LoadText.AchivInfo[43], 0, 50, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("DestroyBoss3") == 1)
        {
            AddNewAchive("DestroyBoss4", Stats.LoadText.AchivText[44], Stats.LoadText.AchivInfo[44], 0, 250, "BlackMoney25", Stats.LoadText.AchivPrice[9], 0 );
        }

        if (FindStatusAchive("DestroyBase1") == 1)
        {
            AddNewAchive("DestroyBase2", Stats.LoadText.AchivText[45], Stats.LoadText.AchivInfo[45], 0, 5, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("DestroyBase2") == 1)
        {
            AddNewAchive("DestroyBase3", Stats.LoadText.AchivText[46], Stats.LoadText.AchivInfo[46], 0, 15, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("DestroyBase3") == 1)
        {
            AddNewAchive("DestroyBase4", Stats.LoadText.AchivText[47], Stats.LoadText.AchivInfo[47], 0, 50, "BlackMoney25", Stats.LoadText.AchivPrice[9], 0 );
        }

        if (FindStatusAchive("DestroyTarget1") == 1)
        {
            AddNewAchive("DestroyTarget2", Stats.LoadText.AchivText[48], Stats.LoadText.AchivInfo[48], 0, 15, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("DestroyTarget2") == 1)
        {
            AddNewAchive("DestroyTarget3", Stats.LoadText.AchivText[49], Stats.LoadText.AchivInfo[49], 0, 50, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("DestroyTarget3") == 1)
        {
            AddNewAchive("DestroyTarget4", Stats.LoadText.AchivText[50], Stats.LoadText.AchivInfo[50], 0, 250, "BlackMoney25", Stats.LoadText.AchivPrice[9], 0 );
        }

        if (FindStatusAchive("Mission1") == 1)
        {
            AddNewAchive("Mission2", Stats.LoadText.AchivText[51], Stats.LoadText.AchivInfo[51], 0, 50, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("Mission2") == 1)
        {
            AddNewAchive("Mission3", Stats.LoadText.AchivText[52], Stats.LoadText.AchivInfo[52], 0, 500, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("Mission3") == 1)
        {
            AddNewAchive("Mission4", Stats.LoadText.AchivText[53], Stats.LoadText.AchivInfo[53], 0, 1500, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        if (FindStatusAchive("Quest1") == 1)
        {
            AddNewAchive("Quest2", Stats.LoadText.AchivText[54], Stats.LoadText.AchivInfo[54], 0, 25, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("Quest2") == 1)
        {
            AddNewAchive("Quest3", Stats.LoadText.AchivText[55], Stats.LoadText.AchivInfo[55], 0, 75, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("Quest3") == 1)
        {
            AddNewAchive("Quest4", Stats.LoadText.AchivText[56], Stats.LoadText.AchivInfo[56], 0, 250, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        if (FindStatusAchive("ShopShip1") == 1)
        {
            AddNewAchive("ShopShip2", Stats.LoadText.AchivText[57], Stats.LoadText.AchivInfo[57], 0, 25, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("ShopShip2") == 1)
        {
            AddNewAchive("ShopShip3", Stats.LoadText.AchivText[58], Stats.LoadText.AchivInfo[58], 0, 100, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("ShopShip3") == 1)
        {
            AddNewAchive("ShopShip4", Stats.LoadText.AchivText[59], Stats.LoadText.AchivInfo[59], 0, 300, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        if (FindStatusAchive("HyperSpace1") == 1)
        {
            AddNewAchive("HyperSpace2", Stats.LoadText.AchivText[60], Stats.LoadText.AchivInfo[60], 0, 25, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }
        if (FindStatusAchive("HyperSpace2") == 1)
        {
            AddNewAchive("HyperSpace3", Stats.LoadText.AchivText[61], Stats.LoadText.AchivInfo[61], 0, 100, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("HyperSpace3") == 1)
        {
            AddNewAchive("HyperSpace4", Stats.LoadText.AchivText[62], Stats.LoadText.AchivInfo[62], 0, 250, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }

        // The black market purchase chains pay only in black market credits, rising from 25 to 75
        // here and from 15 to 50 in the ShopBlack chain.
        if (FindStatusAchive("ShopBlackShip1") == 1)
        {
            AddNewAchive("ShopBlackShip2", Stats.LoadText.AchivText[63], Stats.LoadText.AchivInfo[63], 0, 3, "BlackMoney25", Stats.LoadText.AchivPrice[9], 0);
        }
        if (FindStatusAchive("ShopBlackShip2") == 1)
        {
            AddNewAchive("ShopBlackShip3", Stats.LoadText.AchivText[64], Stats.LoadText.AchivInfo[64], 0, 7, "BlackMoney50", Stats.LoadText.AchivPrice[10], 0);
        }
        if (FindStatusAchive("ShopBlackShip3") == 1)
        {
            AddNewAchive("ShopBlackShip4", Stats.LoadText.AchivText[65], Stats.LoadText.AchivInfo[65], 0, 15, "BlackMoney75", Stats.LoadText.AchivPrice[11], 0);
        }

        if (FindStatusAchive("ShopBlack1") == 1)
        {
            AddNewAchive("ShopBlack2", Stats.LoadText.AchivText[66], Stats.LoadText.AchivInfo[66], 0, 15, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }
        if (FindStatusAchive("ShopBlack2") == 1)
        {
            AddNewAchive("ShopBlack3", Stats.LoadText.AchivText[67], Stats.LoadText.AchivInfo[67], 0, 25, "BlackMoney25", Stats.LoadText.AchivPrice[9], 0);
        }
        if (FindStatusAchive("ShopBlack3") == 1)
        {
            AddNewAchive("ShopBlack4", Stats.LoadText.AchivText[68], Stats.LoadText.AchivInfo[68], 0, 50, "BlackMoney50", Stats.LoadText.AchivPrice[10], 0);
        }

        // The Death chain has lower maxima and rewards (25, 50 and 100, paying 250, 500 and 1000)
        // than the other chains at the same stage.
        if (FindStatusAchive("Death1") == 1)
        {
            AddNewAchive("Death2", Stats.LoadText.AchivText[69], Stats.LoadText.AchivInfo[69], 0, 25, "Money250", Stats.LoadText.AchivPrice[1], 0 );
        }
        if (FindStatusAchive("Death2") == 1)
        {
            AddNewAchive("Death3", Stats.LoadText.AchivText[70], Stats.LoadText.AchivInfo[70], 0, 50, "Money500", Stats.LoadText.AchivPrice[2], 0 );
        }
        if (FindStatusAchive("Death3") == 1)
        {
            AddNewAchive("Death4", Stats.LoadText.AchivText[71], Stats.LoadText.AchivInfo[71], 0, 100, "Money1000", Stats.LoadText.AchivPrice[3], 0 );
        }

        if (FindStatusAchive("Records1") == 1)
        {
            AddNewAchive("Records2", Stats.LoadText.AchivText[72], Stats.LoadText.AchivInfo[72], 0, 250000, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("Records2") == 1)
        {
            AddNewAchive("Records3", Stats.LoadText.AchivText[73], Stats.LoadText.AchivInfo[73], 0, 750000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("Records3") == 1)
        {
            // The highest imperial reward, "Money15000", appears only here, with AchivPrice[6] as
            // its text, for a maximum of 5000000.
            AddNewAchive("Records4", Stats.LoadText.AchivText[74], Stats.LoadText.AchivInfo[74], 0, 5000000, "Money15000", Stats.LoadText.AchivPrice[6], 0);
        }

        if (FindStatusAchive("DamageArmor1") == 1)
        {
            AddNewAchive("DamageArmor2", Stats.LoadText.AchivText[75], Stats.LoadText.AchivInfo[75], 0, 25000, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("DamageArmor2") == 1)
        {
            AddNewAchive("DamageArmor3", Stats.LoadText.AchivText[76], Stats.LoadText.AchivInfo[76], 0, 100000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("DamageArmor3") == 1)
        {
            AddNewAchive("DamageArmor4", Stats.LoadText.AchivText[77], Stats.LoadText.AchivInfo[77], 0, 500000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }

        if (FindStatusAchive("DamageShield1") == 1)
        {
            AddNewAchive("DamageShield2", Stats.LoadText.AchivText[78], Stats.LoadText.AchivInfo[78], 0, 25000, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("DamageShield2") == 1)
        {
            AddNewAchive("DamageShield3", Stats.LoadText.AchivText[79], Stats.LoadText.AchivInfo[79], 0, 100000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("DamageShield3") == 1)
        {
            AddNewAchive("DamageShield4", Stats.LoadText.AchivText[80], Stats.LoadText.AchivInfo[80], 0, 500000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }

        if (FindStatusAchive("Destruct1") == 1)
        {
            AddNewAchive("Destruct2", Stats.LoadText.AchivText[81], Stats.LoadText.AchivInfo[81], 0, 50000, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("Destruct2") == 1)
        {
            AddNewAchive("Destruct3", Stats.LoadText.AchivText[82], Stats.LoadText.AchivInfo[82], 0, 250000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("Destruct3") == 1)
        {
            AddNewAchive("Destruct4", Stats.LoadText.AchivText[83], Stats.LoadText.AchivInfo[83], 0, 1000000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }

        if (FindStatusAchive("Money1") == 1)
        {
            AddNewAchive("Money2", Stats.LoadText.AchivText[84], Stats.LoadText.AchivInfo[84], 0, 25000, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("Money2") == 1)
        {
            AddNewAchive("Money3", Stats.LoadText.AchivText[85], Stats.LoadText.AchivInfo[85], 0, 150000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("Money3") == 1)
        {
            AddNewAchive("Money4", Stats.LoadText.AchivText[86], Stats.LoadText.AchivInfo[86], 0, 750000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }

        if (FindStatusAchive("Exp1") == 1)
        {
            AddNewAchive("Exp2", Stats.LoadText.AchivText[87], Stats.LoadText.AchivInfo[87], 0, 25000, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("Exp2") == 1)
        {
            AddNewAchive("Exp3", Stats.LoadText.AchivText[88], Stats.LoadText.AchivInfo[88], 0, 150000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("Exp3") == 1)
        {
            AddNewAchive("Exp4", Stats.LoadText.AchivText[89], Stats.LoadText.AchivInfo[89], 0, 750000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }

        // TimeInGame maxima of 90, 240 and 600 are compared against the same counter that
        // AddProgress fills for this chain; stages 3 and 4 pay black market credits.
        if (FindStatusAchive("TimeInGame1") == 1)
        {
            AddNewAchive("TimeInGame2", Stats.LoadText.AchivText[90], Stats.LoadText.AchivInfo[90], 0, 90, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("TimeInGame2") == 1)
        {
            AddNewAchive("TimeInGame3", Stats.LoadText.AchivText[91], Stats.LoadText.AchivInfo[91], 0, 240, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        }
        if (FindStatusAchive("TimeInGame3") == 1)
        {
            AddNewAchive("TimeInGame4", Stats.LoadText.AchivText[92], Stats.LoadText.AchivInfo[92], 0, 600, "BlackMoney25", Stats.LoadText.AchivPrice[9], 0 );
        }

        if (FindStatusAchive("SubShot1") == 1)
        {
            AddNewAchive("SubShot2", Stats.LoadText.AchivText[93], Stats.LoadText.AchivInfo[93], 0, 2500, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("SubShot2") == 1)
        {
            AddNewAchive("SubShot3", Stats.LoadText.AchivText[94], Stats.LoadText.AchivInfo[94], 0, 5000, "Money5000", Stats.LoadText.AchivPrice[5], 0);
        }
        if (FindStatusAchive("SubShot3") == 1)
        {
            AddNewAchive("SubShot4", Stats.LoadText.AchivText[95], Stats.LoadText.AchivInfo[95], 0, 10000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0);
        }

        if (FindStatusAchive("Skill1") == 1)
        {
            AddNewAchive("Skill2", Stats.LoadText.AchivText[96], Stats.LoadText.AchivInfo[96], 0, 500, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("Skill2") == 1)
        {
            AddNewAchive("Skill3", Stats.LoadText.AchivText[97], Stats.LoadText.AchivInfo[97], 0, 2500, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("Skill3") == 1)
        {
            AddNewAchive("Skill4", Stats.LoadText.AchivText[98], Stats.LoadText.AchivInfo[98], 0, 10000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        }

        if (FindStatusAchive("Shoot1") == 1)
        {
            AddNewAchive("Shoot2", Stats.LoadText.AchivText[99], Stats.LoadText.AchivInfo[99], 0, 7500, "Money2500", Stats.LoadText.AchivPrice[4], 0);
        }
        if (FindStatusAchive("Shoot2") == 1)
        {
            AddNewAchive("Shoot3", Stats.LoadText.AchivText[100], Stats.LoadText.AchivInfo[100], 0, 25000, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("Shoot3") == 1)
        {
            AddNewAchive("Shoot4", Stats.LoadText.AchivText[101], Stats.LoadText.AchivInfo[101], 0, 100000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        }

        if (FindStatusAchive("LevelUp1") == 1)
        {
            AddNewAchive("LevelUp2", Stats.LoadText.AchivText[102], Stats.LoadText.AchivInfo[102], 0, 75, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("LevelUp2") == 1)
        {
            AddNewAchive("LevelUp3", Stats.LoadText.AchivText[103], Stats.LoadText.AchivInfo[103], 0, 250, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("LevelUp3") == 1)
        {
            AddNewAchive("LevelUp4", Stats.LoadText.AchivText[104], Stats.LoadText.AchivInfo[104], 0, 1000, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        }

        // The last chain; a new chain needs its first stage in StartGameAchives and its later
        // stages here, with text indexes that do not clash with those already used.
        if (FindStatusAchive("BuyGameItem1") == 1)
        {
            AddNewAchive("BuyGameItem2", Stats.LoadText.AchivText[105], Stats.LoadText.AchivInfo[105], 0, 50, "Money2500", Stats.LoadText.AchivPrice[4], 0 );
        }
        if (FindStatusAchive("BuyGameItem2") == 1)
        {
            AddNewAchive("BuyGameItem3", Stats.LoadText.AchivText[106], Stats.LoadText.AchivInfo[106], 0, 250, "Money5000", Stats.LoadText.AchivPrice[5], 0 );
        }
        if (FindStatusAchive("BuyGameItem3") == 1)
        {
            AddNewAchive("BuyGameItem4", Stats.LoadText.AchivText[107], Stats.LoadText.AchivInfo[107], 0, 1500, "BlackMoney15", Stats.LoadText.AchivPrice[8], 0 );
        }

    }
}
