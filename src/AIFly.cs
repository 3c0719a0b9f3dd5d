using UnityEngine;

public class AIFly : MonoBehaviour
{
  public Transform Target; //Player.
  public Transform TargetSecury; //Base se ela existir.
  public bool FindPlayer; //Acha Player Principal
  public bool Secury; //Base ou algo a se prevenir.
  public bool PathMove; //Segue os pontos de caminho (MovePoint) a partir de TargetSecury.
  public float TargetDistance; //Distância dele até o Player
	public float ZDistance; //Distância do ponto de destino ao centro do mapa
  public float FireDistance; //Distância máxima até o alvo; além dela o alvo é descartado.
  public float OrbitDistance; 
	public float MaxDistance; //Distância máxima do ponto de destino ao centro do mapa
	public float ZRot;
  public bool Agressive; //A nave está agressiva
  public bool Moving;
  public Vector3 MovePos; //Posição pra navegar
  public float Speed; //Velocidade
  public float RotSpeed; //Velocidade de Rotação.
  public bool PositionCreated; //Posição criada.
  public Vector3 AddVector; //Vetor Random.
  public float ResetPointRate; //Taxa de resete da Orbita.
  public float ResetPointTime; //Tempo de resete.
  public float DistanceMove; //Distancia até o proximo target.
  public float MinDistanceMove; //Distancia mínima do proximo target.
  
  Transform MyTransform; //Próprio Transform.
  Vector3 MoveDir;

  void Start()
	{
    if(FindPlayer)
    {
    Target = GameObject.Find("Player").transform;
    }
    MyTransform = transform;
	}
    	
	void Update()
	{
     // Within MinDistanceMove the ship moves on to NextPoint, and a point without a MovePoint
     // destroys the ship.
     if(PathMove && TargetSecury != null)
     {
     DistanceMove = Vector2.Distance(MyTransform.position, TargetSecury.position);
     if(DistanceMove < MinDistanceMove)
     {
     if(TargetSecury.GetComponent<MovePoint>() != null)
     {
     TargetSecury = TargetSecury.GetComponent<MovePoint>().NextPoint;
     }
     else
     {
     Destroy(gameObject);
     }
     }
     }
    
    //Locomotion.
    MoveDir = MyTransform.right;
    // Ships always fly along their local right axis and steer only by rotating.
    MyTransform.position += MoveDir * Speed * Time.deltaTime;
    
    //Orbita.
    if(ResetPointTime > 0)
    {
    ResetPointTime -= Time.deltaTime;
    }
    else
    {
    CreatePosition();
    }
    
    Vector3 Dif = MovePos - MyTransform.position;
    Dif.Normalize();
    
    float Rot = Mathf.Atan2(Dif.y, Dif.x) * Mathf.Rad2Deg;
    Quaternion Rota = Quaternion.AngleAxis(Rot, Vector3.forward);
    // The turn factor is deltaTime / 10 * RotSpeed, so RotSpeed 10 at 60 fps closes about 1/60 of
    // the angle each frame.
    MyTransform.rotation = Quaternion.Slerp(MyTransform.rotation, Rota, Time.deltaTime / 10 * RotSpeed);
    
    //Relocaliza a Position se ela passar dos limites.
    ZDistance = Vector2.Distance(MovePos, Vector2.zero);
    
    // A destination beyond MaxDistance from the origin is replaced by the origin.
    if(ZDistance > MaxDistance)
    {
    MovePos = Vector3.zero;
    }
    
    //IA
    if(!FindPlayer)
    {
    if(!Secury)
    {
      if(Target != null)
      {
      Agressive = true;
      }
      else
      {
      Agressive = false;
      }
    }
    // Only ships not hunting the Player drop a target beyond FireDistance, and Secury ships leave
    // Agressive unchanged.
    if(TargetDistance > FireDistance)
    {
    Target = null;
    }
    }
    else
    {
    if(Target != null)
    {
    Agressive = true;
    }
    else
    {
    Agressive = false;
    }
    }
	}
  
  /// <summary>
  /// Picks a random point within OrbitDistance on each axis around the base, the ship or the
  /// target. Secury needs TargetSecury; a Target destroyed since Agressive was set counts as none.
  /// </summary>
  public void CreatePosition()
  {
  AddVector = new Vector3(Random.Range(-OrbitDistance, OrbitDistance),
                          Random.Range(-OrbitDistance, OrbitDistance),
                          0);
  
  if(Secury)
  {
  MovePos = TargetSecury.position + AddVector;
  Debug.Log(TargetSecury.position);
  }
  else
  {
  if(!Agressive || Target == null)
  {
  MovePos = transform.position + AddVector;
  }
  else
  {
  MovePos = Target.position + AddVector;
  }
  }
  ResetPointTime = ResetPointRate;
  }
}
