/*
 * Picks a target for a ship or a base from 2D trigger contacts. The trigger handlers fill Target
 * by tag, chosen by MasterType. Update hands it to the master's AIStatus and AIFly, or to its
 * AIBase, and drops it beyond MaxTargetDistance. Master must be set before Start, because Update
 * uses the components Start caches from it.
 */
using UnityEngine;

public class AILocator : MonoBehaviour
{
  public Transform Target;
  public AIStatus Stats;
  public AIFly Fly;
  public Transform Master;
  public string MasterType;
  public float TargetDistance;
  public float MaxTargetDistance;
  public bool ShipLocator; //O locator pertence a uma nave; caso contrário, a uma base.
  public bool DeActiveLocator; //Não usa o locator.
  public AIBase Base;

  void Start()
  {
    if(!DeActiveLocator)
    {
    if(ShipLocator) //é uma nave.
    {
    Stats = Master.GetComponent<AIStatus>();
    Fly = Master.GetComponent<AIFly>();
    }
    else //é uma base.
    {
    Base = Master.GetComponent<AIBase>();
    }
    }
  }
  
  void Update()
  {
    if(!DeActiveLocator)
    {
    if(ShipLocator)
    {
    // A current target tagged Player is never overwritten. Any other target, or none, is replaced
    // by this locator's Target when it has one.
    if(Fly.Target != null)
    {
    if(Fly.Target.tag != "Player")
    {
    if(Target != null)
    {
    Stats.Target = Target;
    Fly.Target = Target;
    }
    }
    }
    else
    {
    if(Target != null)
    {
    Stats.Target = Target;
    Fly.Target = Target;
    }
    }
    
    if(Target != null)
    {
    // TargetDistance is refreshed only while a Target exists, so it keeps its last value after the
    // target is dropped.
    TargetDistance = Vector2.Distance(transform.position, Target.position);
    }
    
    if(TargetDistance > MaxTargetDistance)
    {
    Target = null;
    }
    }
    else
    {
    // A base follows the same rule: a TargetBase tagged Player stays.
    if(Base.TargetBase != null)
    {
    if(Base.TargetBase.tag != "Player")
    {
    if(Target != null)
    {
    Base.TargetBase = Target;
    }
    }
    }
    else
    {
    if(Target != null)
    {
    Base.TargetBase = Target;
    }
    }
    
    if(Target != null)
    {
    TargetDistance = Vector2.Distance(transform.position, Target.position);
    }
    
    if(TargetDistance > MaxTargetDistance)
    {
    Target = null;
    }
    }
    }
  }
  
  void OnTriggerEnter2D(Collider2D Col)
  {
    // A Player master locks on Enemy tags, and an Enemy master on Player or Ally tags. Any other
    // MasterType never picks a target.
    if(Target == null && Col != null)
    {
    switch(MasterType)
      {
      case "Player":
      if(Col.tag == "Enemy")
      {
      Target = Col.transform;
      }
      break;
      
      case "Enemy":
      if(Col.tag == "Player" || Col.tag == "Ally")
      {
      Target = Col.transform;
      }
      break;
      }
    }
    
    if(Target != null && Col != null)
    {
    switch(MasterType)
    {
    case "Player":
    // A Player locator trades a non-ship Enemy target for one whose AIStatus.Ship is set. Both
    // objects need an AIStatus.
    if(Col.tag == "Enemy" && !Target.GetComponent<AIStatus>().Ship)
    {
      if(Col.GetComponent<AIStatus>().Ship)
      {
      Target = Col.transform;
      }
    }
    break;
    }
    }
  }
  
  /// <summary>
  /// Repeats the entry logic on every frame of contact, so a collider already inside is picked up
  /// again when Target clears.
  /// </summary>
  void OnTriggerStay2D(Collider2D Col)
  {
    if(Target == null && Col != null)
    {
    switch(MasterType)
      {
      case "Player":
      if(Col.tag == "Enemy")
      {
      Target = Col.transform;
      }
      break;
      
      case "Enemy":
      if(Col.tag == "Player" || Col.tag == "Ally")
      {
      Target = Col.transform;
      }
      break;
      }
    }
    
    if(Target != null && Col != null)
    {
    switch(MasterType)
    {
    case "Player":
    if(Col.tag == "Enemy" && !Target.GetComponent<AIStatus>().Ship)
    {
      if(Col.GetComponent<AIStatus>().Ship)
      {
      Target = Col.transform;
      }
    }
    break;
    }
    }
  }
}
