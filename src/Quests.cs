using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds parallel quest lists that are read by index, so each list entry must line up with the same
/// index in the others.
/// </summary>
public class Quests : MonoBehaviour 
{
    // Max quest count
    public int QuestCountMax;

    // Name of quest
    public List<string> QuestName;

    // Quest information
    public List<string> QuestInfo;

    // Type of quest reward
    public List<string> QuestPriceType;

    // Amount of reward
    public List<string> QuestPriceRare;
	
    void Start () 
    {
        
    }

    void Update () 
    {
	   
    }
}
