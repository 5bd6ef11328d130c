/*
 * Drives a wandering animal that later flees or charges toward FinalPostoMove, switching its
 * Animator through the integer parameter "CurrentAnim" (0 in MakeAnimalToIdle, 1 while wandering,
 * 2 while running, 3 on death). Wandering and pausing alternate through a chain of Invoke calls:
 * Update schedules MakeAnimalToIdle, which schedules MakeAnimalToWalk, which re-arms Update. Once
 * the player's Gun reports a hit, AlertTheAnimal1 and then AlertTheAnimal set AnimalAlerted, and
 * from then on the NavMeshAgent steers the animal at RunSpeed. Death is read from mysc.Status each
 * frame.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	public GameObject FinalPostoMove;
	public float RotationSpeed;
	public float RunSpeed;
	
	public float Speed = 2.0F;
	public float AnimSpeedForWalk ;
	
    public AudioClip[] footstepSound;
	
	public Vector3 targetPosition;
	public Vector3 TempPos;
	/// <summary>
	/// Frame countdown until a new random wander target is picked; it is reset to 100–499 frames.
	/// </summary>
	public int timethink;
	public float TimeSinceStart=0.0f;
	public Animator DeerAnimControler;
	public bool CanMove;
	/// <summary>
	/// Guards the idle/walk cycle so only one MakeAnimalToIdle is pending; it is cleared when the
	/// call is scheduled and set again by MakeAnimalToWalk.
	/// </summary>
	public bool TempBoolForMakingInvokeFalse;
	public int IdleAnimHashID;
	public int WalkAnimHashID;
	public int RunAnimHashID;
	public int DeadAnimHashID;
	private AnimatorStateInfo stateInfo;
	public bool IsUsingNavMesh=false;
	public UnityEngine.AI.NavMeshAgent navmesh;
	public bool AnimalAlerted;
	public bool TempboolForAlerting=false;
	public int RandomNumberForMovingTheAnimal;
	public mysc.Status StatusOfAnimal;
	public AS_BulletHiter BulletHitterInst;
	public bool TheBulletGoingToHitAnim;
	public bool TheBulletHitTheAnimal;
	public bool IsLevelCompleted;
	public bool TheBulletHitTheGround;
	public static bool Temp=false;
	public int TimeToMoveTheAnimal;
	public float TimeForAlertingTheAnimal;
	public int TimetoWaitForAnimal;
	public bool HittedAnimal=false;
	public int NoOfBulletsTheAnimCanHit;
	public float DistanceBetweenplayerAndAnimal;
	public bool DistanceIsLess;
	public bool TheAnimalCanattack;
	public bool KillorGetKilledTheme;
	/// <summary>
	/// Static, so a single value is shared by all instances, and each one overwrites it every frame
	/// from TheBulletGoingToHitAnim.
	/// </summary>
	public static bool BollForZoomTex;
	public int TimeForTheKilloRGetKilledTheme;
	public bool TempBoolForGunInst;
	public bool TempBool=false;
	void TestAnim()
	{
	}
	void Start () {
		TempBool=false;
		Invoke("TestAnim",2f);
		TempBoolForGunInst=false;
		// The Gun hit check in Update stays off for the first 8 seconds.
		Invoke("MakeTempBoolTrue",8f);
		BollForZoomTex=false;
		DistanceIsLess=false;
		HittedAnimal=false;
		AnimSpeedForWalk=0.8f;
		IsLevelCompleted=false;
		TheBulletHitTheGround=false;
		TheBulletGoingToHitAnim=false;
		StatusOfAnimal=GetComponent<mysc.Status>();
		BulletHitterInst=GetComponent<AS_BulletHiter>();
		AnimalAlerted=false;
		TempboolForAlerting=false;
		CanMove=true;
		TempBoolForMakingInvokeFalse=true;
		IsUsingNavMesh=false;
		navmesh = GetComponent<UnityEngine.AI.NavMeshAgent>();
	}

	void MakeTempBoolTrue()
	{
		TempBoolForGunInst=true;
	}

	/// <summary>
	/// Once hit, this restores normal animation speed and re-enables the Animator that Update may
	/// have turned off.
	/// </summary>
	void FixedUpdate()
	{
		if(TheBulletHitTheAnimal)
		{
			DeerAnimControler.speed=1f;
			gameObject.GetComponent<Animator>().enabled=true;
		}
	}

	void Update () {

		// When the "CanlevelFail" PlayerPrefs value is 1, an animal that has not been hit is
		// frozen by disabling its agent and Animator.
		if(PlayerPrefs.GetInt("CanlevelFail")==1)
		{
			if(!TheBulletHitTheAnimal)
			{
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=false;
				gameObject.GetComponent<Animator>().enabled=false;
			}
		}

		if(TheBulletGoingToHitAnim)
		{BollForZoomTex=true;}
		else
			BollForZoomTex=false;

		DistanceBetweenplayerAndAnimal=Vector3.Distance(FinalPostoMove.transform.position,transform.position);
			// Within 8 units of the target, an animal that may attack leaves the agent and slides
			// straight at it at 1.5 units per second, with its animation slowed to 0.1.
			if(TheAnimalCanattack&&DistanceBetweenplayerAndAnimal<8)
			{			
				DistanceIsLess=true;
					if(!StatusOfAnimal.AnimalisDead&&PlayerPrefs.GetInt("CanlevelFail")==0)
					{
						gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=false;
						DeerAnimControler.speed=0.1f;
						transform.position = Vector3.MoveTowards(transform.position,FinalPostoMove.transform.position,Time.deltaTime*1.5f);
					}
			}
		if(KillorGetKilledTheme)
		{
			DeerAnimControler.SetInteger("CurrentAnim", 2);
			IsUsingNavMesh=true;
			if(gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().isActiveAndEnabled)
			{navmesh.SetDestination(FinalPostoMove.transform.position);}
			navmesh.speed=RunSpeed;
		}

		IdleAnimHashID=Animator.StringToHash("Base Layer.Idle");
		WalkAnimHashID=Animator.StringToHash("Base Layer.Walk");
		RunAnimHashID=Animator.StringToHash("Base Layer.Run");
		
		
		stateInfo=DeerAnimControler.GetCurrentAnimatorStateInfo(0);

		TimeSinceStart=Time.timeSinceLevelLoad;
			// Wandering starts only after TimeToMoveTheAnimal seconds since level load, and only
			// while the animal is not paused, not running on the NavMesh, alive and not about to
			// be hit.
			if(TimeSinceStart>TimeToMoveTheAnimal&&CanMove==true&&IsUsingNavMesh==false&&StatusOfAnimal.AnimalisDead==false&&TheBulletGoingToHitAnim==false)
		{
				if(HittedAnimal==false)
					DeerAnimControler.SetInteger("CurrentAnim", 1);

			DeerAnimControler.speed=AnimSpeedForWalk;
			if (timethink <= 0)
			{
				
					// Integer Range excludes the upper bound, so each axis falls in -400..399; y
					// is fixed at 0.
					targetPosition = new Vector3(Random.Range(-400, 400), 0, Random.Range(-400, 400));
					timethink = Random.Range(100, 500);
			}
			else
			{
				timethink--;
			}
			Quaternion rotation = Quaternion.LookRotation((targetPosition - transform.position).normalized);
			transform.rotation = Quaternion.Lerp(transform.rotation, rotation, Time.deltaTime * RotationSpeed);
			// MoveTowards stops exactly at the target; with the default Speed of 2, the animal
			// covers 2 units per second.
			transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * Speed);
		}

		if(TimeSinceStart>TimeToMoveTheAnimal&&TempBoolForMakingInvokeFalse==true)
		{		
						// The walk lasts TimetoWaitForAnimal to TimetoWaitForAnimal+4 seconds, so
						// a value of 5 gives 5–9 seconds.
						RandomNumberForMovingTheAnimal=(Random.Range(TimetoWaitForAnimal,TimetoWaitForAnimal+5));
						Invoke("MakeAnimalToIdle",RandomNumberForMovingTheAnimal);
					TempBoolForMakingInvokeFalse=false;
		}


			// TempBool is set and cleared in the same frame, so the death animation is re-applied
			// every frame while the animal is dead.
			if(StatusOfAnimal.AnimalisDead==true)
			{
				gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=false;
				TempBool=true;
			}
			if(TempBool==true)
			{
				DeerAnimControler.speed=1f;
				DeerAnimControler.SetInteger("CurrentAnim", 3);

				TempBool=false;
			}
		if(TempBoolForGunInst)
		{
			Gun playerGun=GameObject.Find("Player").GetComponentInChildren<Gun>();
			// The player's first counted hit starts the alert chain once; TempboolForAlerting
			// stops it from being scheduled again.
			if(playerGun.NoofBulletsHit>=1&&TempboolForAlerting==false)
			{
				Invoke("AlertTheAnimal1",0.5f);
				TempboolForAlerting=true;
			}
		}


		// Setting IsUsingNavMesh here permanently blocks the wander branch above; the destination
		// is set only while the agent is active.
		if(AnimalAlerted==true&&StatusOfAnimal.AnimalisDead==false&&TheBulletGoingToHitAnim==false)
		{
			
			DeerAnimControler.SetInteger("CurrentAnim", 2);
			IsUsingNavMesh=true;
			if(gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().isActiveAndEnabled)
			{navmesh.SetDestination(FinalPostoMove.transform.position);}
			navmesh.speed=RunSpeed;
		}
	}

	void AlertTheAnimal1()
	{
		
		// The total delay from a detected hit to the alert is 0.5 + TimeForAlertingTheAnimal
		// seconds.
		Invoke("AlertTheAnimal",TimeForAlertingTheAnimal);
	}

	void AlertTheAnimal()
	{
		AnimalAlerted=true;
		
	}

	void MakeAnimalToIdle()
	{
		DeerAnimControler.SetInteger("CurrentAnim", 0);
		CanMove=false;
		// The pause lasts TimetoWaitForAnimal or TimetoWaitForAnimal+1 seconds.
		RandomNumberForMovingTheAnimal=(Random.Range(TimetoWaitForAnimal,TimetoWaitForAnimal+2));
		Invoke("MakeAnimalToWalk",RandomNumberForMovingTheAnimal);
	}

	void MakeAnimalToWalk()
	{
		CanMove=true;
		TempBoolForMakingInvokeFalse=true;
	}
}
