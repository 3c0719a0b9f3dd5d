/*
 * Runs one randomly generated quest at a time for the player ship on the same object.
 * GenerateQuest picks one of six quest kinds and one of two reward kinds, sets the goal count and
 * texts from Stats.LoadText, and marks the quest active. Other code then reports progress through
 * AddQuestProgress. Each frame, Update fills in missing references, completes the quest once
 * Progress reaches ProgressMax, and measures the distance to any spawned target.
 */
using UnityEngine;

public class GameQuests : MonoBehaviour {
	public GameSystem System;
	public PlayerShip Player;
	public GameStats Stats;

	public string QuestName;
	public float Progress;
	public float ProgressMax;
	public string QuestInfo;
	public string QuestPrice;
	public string QuestPriceInfo;
	public float QuestPriceCount;
	public bool QuestActive;

	public Transform QuestTarget;
	public float TargetDistance;
	public float TargetPoint;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Stats and System are found by object name once and then cached; Player comes from this
		// same object.
		if (Stats == null) {
			Stats =  GameObject.Find("GameStats").GetComponent<GameStats>();
		}
		if (System == null) {
			System =  GameObject.Find("GameSystem").GetComponent<GameSystem>();
		}
		if (Player == null) {
			Player = GetComponent<PlayerShip> ();
				}
		if (Progress >= ProgressMax) {
			CompliteQuest();
		}
		// TargetDistance is only refreshed while a target exists; without one, the navigator arrow
		// is hidden every frame.
		if(QuestTarget != null){
			TargetDistance = Vector2.Distance(QuestTarget.position,Player.transform.position);
		}else{
			Player.TargetQuestIndicator.ShowNavigator = false;
		}

	}
	/// <summary>
	/// Progress only grows while a quest is active and the name matches exactly, and both
	/// target-kill kinds share the name "DestroyTarget".
	/// </summary>
	public void AddQuestProgress(string aQuestName, float aProgress){
		if(QuestActive){
			if(aQuestName == QuestName){
				Progress += aProgress;
			}
		}
	}
	public void GenerateQuest(int Dif, int Stage, int PlayerLevel){
		//Quest Generate
		Debug.Log ("QuestGenerateStart");
		// Integer Random.Range excludes its upper bound, so QuestType is 0 to 5, one per case. For
		// example, case 0 with Stage 2 rolls 5 to 19 and doubles it, giving a goal of 10 to 38.
		int QuestType = Random.Range (0, 6);
		switch (QuestType) {
		case 0:
			QuestName="AsteroidDestroy";
			ProgressMax = Random.Range(5,20)*Stage;
			QuestInfo = Stats.LoadText.QuestText[7]+ProgressMax+Stats.LoadText.QuestText[8];
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[1],10,"Ally"+Random.Range(1,3),"Ally");
			break;
		case 1:
			QuestName = "Sell";		
			ProgressMax = Random.Range (15, 50) * Stage * Dif;
			QuestInfo = Stats.LoadText.QuestText [9] + ProgressMax + Stats.LoadText.QuestText [10];
			GetComponent<InterfaceSystem> ().ShowGameMessage (Stats.LoadText.QuestText [0] + "\n" + Stats.LoadText.QuestText [2], 10, "Ally" + Random.Range (1, 3), "Ally");
			break;
		case 2:
			QuestName="PiratesDestroy";
			ProgressMax = Random.Range(3,15)*Stage;
			QuestInfo = Stats.LoadText.QuestText[7]+ProgressMax+Stats.LoadText.QuestText[11];
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[3],10,"Ally"+Random.Range(1,3),"Ally");
			break;
		case 3:
			QuestName="HunterDestroy";
			ProgressMax = Random.Range(1,4)*Stage*Dif;
			QuestInfo = Stats.LoadText.QuestText[7]+ProgressMax+Stats.LoadText.QuestText[12];
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[4],10,"Ally"+Random.Range(1,3),"Ally");
			break;
		case 4:
			QuestName="DestroyTarget";
			ProgressMax = 1;
			QuestInfo = Stats.LoadText.QuestText[13];
			SpawnTargetEnemy("Pirat");
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[5],10,"Ally"+Random.Range(1,3),"Ally");
			break;
		case 5:
			QuestName="DestroyTarget";
			ProgressMax = 1;
			QuestInfo = Stats.LoadText.QuestText[14];
			SpawnTargetEnemy("Base");
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[6],10,"Ally"+Random.Range(1,3),"Ally");
			break;
		}
		// PriceType is 0 or 1. For example, with PlayerLevel 2, Stage 1 and a money roll of 40,
		// the reward is 3*40*1 = 120; the +1 keeps a level 0 reward above zero.
		int PriceType = Random.Range (0,2);
		int PriceCount = 0;
		switch (PriceType) {
		case 0:
						PriceCount = (PlayerLevel+1) * Random.Range (35, 45) * Stage;
						QuestPrice= "Money";
						QuestPriceInfo = Stats.LoadText.QuestText[17]+PriceCount;
			break;
		case 1:
			    PriceCount = (PlayerLevel+1) * Random.Range(25,100)*Stage;
				{
						QuestPrice= "Exp";
						QuestPriceInfo = Stats.LoadText.QuestText[18]+PriceCount;
			}
			break;
		}
		// The reward is kept as a float and cast back to int when paid out.
		QuestPriceCount = PriceCount;
		QuestActive = true;
	}
	/// <summary>
	/// If QuestPrice matches neither case, nothing is paid, but the quest is still closed below.
	/// </summary>
	public void CompliteQuest(){
		switch (QuestPrice) {
		case "Money":
			Player.AddMoney((int)QuestPriceCount);
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[15]+(int)QuestPriceCount+Stats.LoadText.QuestText[16],10,"Ally"+Random.Range(1,3),"Ally");
			Stats.Achives.AddProgress("Quest",1);
			break;
		case "Exp":
			Player.AddExp((int)QuestPriceCount);
			GetComponent<InterfaceSystem>().ShowGameMessage(Stats.LoadText.QuestText[0]+"\n"+Stats.LoadText.QuestText[15]+(int)QuestPriceCount+Stats.LoadText.QuestText[16],10,"Ally"+Random.Range(1,3),"Ally");
			Stats.Achives.AddProgress("Quest",1);
			break;
		}
		// Unlike ResetQuest, this leaves QuestTarget set.
		QuestActive = false;
		Progress = 0;
	}
	public void ResetQuest(){
		QuestTarget = null;
		QuestActive = false;
		Progress = 0;
	}
	/// <summary>
	/// Random.Range(1,3) picks prefab variant 1 or 2 under Resources/Quest. An unknown Type or a
	/// missing prefab spawns nothing and leaves QuestTarget as it was.
	/// </summary>
	public void SpawnTargetEnemy(string Type){
		Transform EnemyPrefab = null; 
		Transform Enemy = null;

		string EnemyType = string.Empty;
		switch (Type) {
		case "Pirat":
			EnemyPrefab = Resources.Load<Transform>("Quest/Pirat"+Random.Range(1,3));
			EnemyType = "Enemy";
			break;
		case "Base":
			EnemyPrefab = Resources.Load<Transform>("Quest/Base"+Random.Range(1,3));
			EnemyType = "Enemy";
			break;
		}
		if (EnemyPrefab != null) {
			// The spawned enemy becomes both the quest target and the navigator target, which
			// Update then tracks.
			Enemy = System.SpawnShipToAstro (EnemyPrefab, EnemyType);
			QuestTarget = Enemy;
			Player.TargetQuestIndicator.NavigatorTarget = Enemy;
			Player.TargetQuestIndicator.ShowNavigator = true;
				}


	}
}
