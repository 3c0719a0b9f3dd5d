/*
 * Tracks which story entries are unlocked and builds the text entries for them. Opened holds the
 * unlocked names with no duplicates. StartOpen always adds the first name and adds the second when
 * InfoData is at least 1. ConvertAll then turns every opened name into a title and text in the
 * parallel SStory and SStoryInfo lists. SaveOpened and LoadOpened store Opened and InfoData in
 * PlayerPrefs, and loading rebuilds the entries through StartOpen. Of the S lists, only SStory and
 * SStoryInfo are written by these methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class Story : MonoBehaviour 
{
    public GameStats Stats;

    // Wnat opened with 
    public List<string> Opened;

    // Opened count
    public int OpenCount;

    // To open certain object
    public int InfoData;

    /*List of empty game content to open*/
    // List Story
    public List<string> SStory;
    /// <summary>
    /// Each info list pairs with the name list above it by index.
    /// </summary>
    public List<string> SStoryInfo;

    // List Ship
    public List<string> SShip;
    public List<string> SShipInfo;

    // List Allies
    public List<string> SAlly;
    public List<string> SAllyInfo;

    // List Enemy
    public List<string> SEnemy;
    public List<string> SEnemyInfo;

    // List Fractions
    public List<string> SFraction;
    public List<string> SFractionsInfo;

    // List Small Details
    public List<string> SSmall;
    public List<string> SSmallInfo;

    // List Weapons
    public List<string> SWeapons;
    public List<string> SWeaponsInfo;


    void Start () 
    {
        Stats = GetComponent<GameStats>();
        StartOpen();
    }

    void Update () 
    {
	
	}

    // Save data about opened
    public void SaveOpened()
    {
        // OpenCount is refreshed before saving so the stored count matches the number of entries
        // written.
        OpenCount = Opened.Count;
        PlayerPrefs.SetInt("OPnDC", OpenCount);
        PlayerPrefs.SetInt("InDAt", InfoData);
        for (int i = 0; i < Opened.Count; i++)
        {
            // Entries are stored under one key prefix plus their index, so the third name goes
            // under the prefix with 2.
            PlayerPrefs.SetString("OPnDSt" + i, Opened[i]);
        }
    }

    // Load data about opened
    public void LoadOpened()
    {
        // Clearing first keeps loaded names from piling onto the current list.
        Opened.Clear();
        OpenCount = PlayerPrefs.GetInt("OPnDC");
        InfoData = PlayerPrefs.GetInt("InDAt");
        // Only OpenCount keys are read, so entries stored past that index are ignored.
        for (int i = 0; i < OpenCount; i++)
        {
            Opened.Add(PlayerPrefs.GetString("OPnDSt" + i));
        }

        // StartOpen re-adds the default names and rebuilds the story text from the loaded list.
        StartOpen();
    }


    // Add new opened
    public void AddOpened(string Name)
    {
        bool NewOpen = true;

        // The scan compares against every entry, so a name already present is never added a second
        // time.
        for (int i = 0; i < Opened.Count; i++)
        {
            if (Opened[i] == Name)
            {
                NewOpen = false;
            }
        }

        if (NewOpen == true)
        {
            Opened.Add(Name);
        }
    }

    // Add detail of story
    public void AddStory(string SType, string Name, string SInfo)
    {
        bool NewList = true;

        // Only "Story" is handled; any other SType changes nothing.
        switch (SType)
        {
            case "Story":
                for (int i = 0; i < SStory.Count; i++)
                {
                    if (SStory[i] == Name)
                    {
                        NewList = false;
                        // An existing name keeps its slot and only its text is replaced. This
                        // keeps the two lists aligned, and repeated conversions add no duplicates.
                        SStoryInfo[i] = SInfo;
                    }
                }

                if (NewList == true)
                {
                    SStory.Add(Name);
                    SStoryInfo.Add(SInfo);
                }
                break;
        }
    }


    /*Start content opening*/
    public void StartOpen()
    {
        // The first entry is unlocked even when there is no save data.
        AddOpened("StoryStart");
        if (InfoData >= 1)
        {
            AddOpened("StoryStart2");
        }

        ConvertAll();
    }

    // Convert ALL object that need to open
    public void ConvertAll()
    {
        for (int i = 0; i < Opened.Count; i++)
        {
            // Names without a case in ConvertStory are passed over.
            ConvertStory(Opened[i]);
        }
    }

    // Convert object story that opened
    public void ConvertStory(string Name)
    {
         switch (Name)
         {
             case "StoryStart":
                 // The title is the part before the first line break of the text.
                 AddStory("Story", "Story1", "Начало пути.\n17 января 3194 год. Человечество бороздит просторы Млечного Пути. Вопреки ожиданиям ученых, мы одиноки, другой жизни мы не нашли, как и следов её существования. Человечество оказалось запертым внутри Млечного Пути, корабли получают энергию от звезд, а за пределами галактики её не достать. 20 лет назад, мы нашли интересный ресурс, способный усовершенствовать двигатели наших кораблей и вырваться за пределы мира, в котором мы засиделись. Буквально пару дней назад исследовательские станции передали данные о том, что обнаружили пространственную аномалию, из которого и появляются астероиды, содержащие ценный для нас ресурс. Пришло время сдвинуть человечество с насиженного места.");
                 break;

             case "StoryStart2":
                 AddStory("Story", "Story2", "Разлом.\n21 апреля 3195 года. Наша экспедиция прилетела на место исследований. Рассчеты были ошибочны, цель была дальше заданных координат, оставленного исслдователями маяка мы не обнаружили. Но аномалия это нечто! Искривление пространства и времени сквозь которое видно совершенно другие звездные узоры, это словно врата в другой мир, а временами она испускает огромные потоки энергии, возможно поддерживая свою жизнь! Поразительно! Мы развернули аппаратуру для иследований у одного из самых больших астероидов, необходимо взять пробы и подтвердить наличие ресурса, если все верно, возможно ему дадут наши имена.");
                 break;
         }
    }
}
