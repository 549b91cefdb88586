/*
 * Positions the match camera every LateUpdate, after other scripts have moved players and the
 * ball. A static death-camera mode takes priority: it eases Time.timeScale back to 1 and trails
 * behind victimPlayer. Otherwise, outside training, a chain of independent checks on
 * CoreGame.GetState() each places the camera, so a later matching block overrides an earlier one
 * in the same frame. In training, the camera just follows the ball owner or target. Start must run
 * first, because it caches CoreGame, the crowd and the two tagged cameras that the other methods
 * use. changeCamera cycles the static state and rewrites normalOffset, which LateUpdate reads
 * every frame.
 */
using UnityEngine;
using System.Collections;

public class Camera_Script : MonoBehaviour
{	
	/// <summary>
	/// Static, so any script can switch every Camera_Script into death-camera mode; victimPlayer
	/// must be non-null whenever isDeathCamera is true, because LateUpdate reads its transform.
	/// </summary>
	public static GameObject victimPlayer = null;
	public static bool isDeathCamera ;
	private Transform  victimTarget ;
	/// <summary>
	/// Grows by twice the scaled deltaTime per death-camera frame; the mode ends once it passes 4.
	/// </summary>
	private float spanTime= 0f;
	
	/// <summary>
	/// changeCamera moves only among NEAR, NORMAL and FAR.
	/// </summary>
	public enum Camera_State
	{
		NORMAL,
		BACK_VIEW,
		FAR,
		NEAR
	}
	
	public float totDistance = 10f;
	public float maxHeight = 5f;
	public float Damping = 2.0f;
	public float rotDamping = 3.0f;
	
	
	public Ball ball;
	public Ball sphere;
	public Transform    target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 30.0f;
	public float smoothTime = 0.3f;
	
	private Vector3 velocity = Vector3.zero;
	
	/// <summary>
	/// Recomputed at the start of every non-death LateUpdate from normalOffset or the PowerShoot
	/// offset, so values set here last only until the next frame.
	/// </summary>
	public Vector3 targetOffsetPos;
	
	public Vector3 breakTimeOffset;
	public Vector3 gameOverOffset;
	public Vector3 normalOffset;
	/// <summary>
	/// Static and shared by all instances; starts as NORMAL, the enum's first member, unless
	/// something sets it.
	/// </summary>
	public static Camera_State state;
	/// <summary>
	/// Paired flags so SmoothFollow turns target by 180 degrees only once each time possession
	/// changes team.
	/// </summary>
	private bool shouldChangeRotationtoZero =true;
	private bool shouldChangeRotationto180 =true;
	private Vector3 oldTargetOffset;
	private Vector3 oldPos;
	private Transform goalkeeperLook;
	private float threshTime;
	private GameObject PlayerScored;
	private  CoreGame coregame;
	private GameObject crowd;
	private GameObject effects;
	private GameObject camera1;
	private GameObject camera2;
	 
	
	// Use this for initialization
	void Start ()
	{
		// Both tags must exist in the scene; the cameras stay inactive until OnOffCamera switches
		// one on.
		camera1 = GameObject.FindGameObjectWithTag ("Camera1");
		camera2 = GameObject.FindGameObjectWithTag ("Camera2");

		// These assignments replace any offsets set in the inspector.
		breakTimeOffset = new Vector3 (35f,14f,0f);
		
		gameOverOffset = new Vector3 (18f, 3.12f,0f);
		
		normalOffset = new Vector3 (28f,10f,0f);
		
		crowd = GameObject.FindGameObjectWithTag("Crowd");

		camera1.SetActive (false);
		camera2.SetActive (false);

		oldTargetOffset = targetOffsetPos;

		// CoreGame must sit on the same GameObject, or every non-training LateUpdate fails on the
		// GetState calls.
		coregame  = GetComponent<CoreGame> ();
	}
	
	void LateUpdate ()
	{


		if(isDeathCamera)
		{
			spanTime+=  Time.deltaTime*2f;


			// Raises the time scale gradually; e.g. at 0.2 with deltaTime 0.02 it gains 0.04 per
			// frame until it reaches 1.
			if(Time.timeScale < 1.0f)
			{
			Time.timeScale +=  Time.deltaTime*2f;
			}


			// Restores normal time and leaves death mode, but the rest of this frame still runs
			// the follow code.
			if(spanTime > 4f)
			{
				Time.timeScale = 1f;
				spanTime = 0f;
				isDeathCamera = false;
			}
			victimTarget = victimPlayer.transform;

			float wantedRotationAngle = victimTarget.eulerAngles.y ;
			float wantedHeight = victimTarget.position.y + maxHeight;
			
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;
			
			//kind of lerp in any direction.
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotDamping * Time.deltaTime);
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, Damping * Time.deltaTime);
			
			// convert angle to quaternion
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

			// Repositions only while the victim is below height 5; above that, the camera holds
			// its last pose.
			if(victimTarget.position.y < 5f)
			{
			transform.position = victimTarget.position;	
			// Steps back totDistance along the damped yaw; with yaw 0 and totDistance 10, the
			// camera ends 10 units behind on -z.
			transform.position -= currentRotation * Vector3.forward * totDistance;



			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
			transform.LookAt (victimTarget, Vector3.up);
			}
		}

		else
		{

			// A PowerShoot by a PlayerTeam1 ball owner swaps in a closer, lower offset of (10, 4,
			// 0).
			if(ball.owner != null && ball.owner.tag == "PlayerTeam1" && ball.owner.GetComponent<Animation>() != null && ball.owner.GetComponent<Animation>().IsPlaying("PowerShoot")){
				targetOffsetPos = new Vector3 (10.0f, 4.0f, 0.0f);
			}
			else{
				targetOffsetPos = normalOffset;
			}

			
			if (GameModeManager.mode != GameModeManager.GameMode.TRAINING)
			{

			
				// Follow block: 70% of the gap per frame while someone holds the ball, 7% while it
				// is free.
				if (coregame.GetState () == CoreGame.InGameState.PLAYING || 
				    coregame.GetState () == CoreGame.InGameState.GOAL_KICK_RUNNING || 
				    coregame.GetState () == CoreGame.InGameState.GOAL_KICK_KICKING  || 
				    coregame.GetState () == CoreGame.InGameState.PREPARE_TO_KICK_OFF || 
				    coregame.GetState () == CoreGame.InGameState.KICK_OFF ) {
					
					Vector3 wantedPosition = Vector3.zero;
					
					if (sphere.owner != null) {
						

						oldPos = transform.position;

						// Adds 4 extra units of height; e.g. an owner at the origin with normal
						// offset (28, 10, 0) gives (28, 14, 0).
						wantedPosition = new Vector3 (sphere.owner.transform.position.x 
						                              + targetOffsetPos.x, sphere.owner.transform.position.y 
						                              + targetOffsetPos.y + 4f, sphere.owner.transform.position.z 
						                              + targetOffsetPos.z);
						
						// Per-frame fraction: from x 0 toward 28, the camera reaches 19.6, then
						// 25.48.
						float posX = Mathf.Lerp (oldPos.x, wantedPosition.x, 0.7f);
						float posY = Mathf.Lerp (oldPos.y, wantedPosition.y, 0.7f);
						float posZ = Mathf.Lerp (oldPos.z, wantedPosition.z, 0.7f);
						
						
						transform.position = new Vector3 (posX, posY, posZ);
						transform.LookAt (sphere.owner.transform);
					} else {

						oldPos = transform.position;
						
						wantedPosition = new Vector3 (target.position.x 
						                              + targetOffsetPos.x, target.position.y 
						                              + targetOffsetPos.y + 4f, target.position.z 
						                              + targetOffsetPos.z);

						
						// A slower pull toward the free target: from x 0 toward 28, the camera
						// moves only to 1.96 in one frame.
						float posX = Mathf.Lerp (oldPos.x, wantedPosition.x, 0.07f);
						float posY = Mathf.Lerp (oldPos.y, wantedPosition.y, 0.07f);
						float posZ = Mathf.Lerp (oldPos.z, wantedPosition.z, 0.07f);


						transform.position = new Vector3 (posX, posY, posZ);
					
						transform.LookAt (target);
					}
				}
				
				
				
				// Same slow follow of target, but without the extra 4 units of height.
				if (coregame.GetState () == CoreGame.InGameState.BREAK_TIME) {
				
						oldPos = transform.position;
						
						Vector3 wantedPosition = new Vector3 (target.position.x 
						                              + targetOffsetPos.x, target.position.y 
						                              + targetOffsetPos.y , target.position.z 
						                              + targetOffsetPos.z);
						
						
						float posX = Mathf.Lerp (oldPos.x, wantedPosition.x, 0.07f);
						float posY = Mathf.Lerp (oldPos.y, wantedPosition.y, 0.07f);
						float posZ = Mathf.Lerp (oldPos.z, wantedPosition.z, 0.07f);
						
						
						transform.position = new Vector3 (posX, posY, posZ);
						
						transform.LookAt (target);
					
					
			
				}
				
				
				
				// Fixed pose 6.5 units behind and 2.3 above the corner taker; it is skipped while
				// candidateToThrowIn is null.
				if (coregame.GetState () == CoreGame.InGameState.CORNER_CHASING || coregame.GetState () == CoreGame.InGameState.CORNER_DOING) 
				{
					
					GameObject cornerTarget = coregame.candidateToThrowIn;
					
					if (cornerTarget) {
						transform.position = cornerTarget.transform.position - cornerTarget.transform.forward * 6.5f + (cornerTarget.transform.up * 2.3f);
						transform.LookAt (target);
					}
				}
				
				
				// Like the corner pose, but 10 units back and 3 up.
				if (coregame.GetState () == CoreGame.InGameState.THROW_IN_CHASING || coregame.GetState () ==  CoreGame.InGameState.THROW_IN_DOING) 
				{
					
					GameObject throwInTarget = coregame.candidateToThrowIn;
					
					if (throwInTarget) {
						transform.position = throwInTarget.transform.position - throwInTarget.transform.forward * 10f
							+ ( throwInTarget.transform.up * 3f);
						transform.LookAt (target);
					}
				}
				
				
				// Chooses whose celebration to frame; the branches below may replace this choice.
				if (coregame.GetState () == CoreGame.InGameState.GOAL) {
					
					if (coregame.scoredbyvisiting) {
						
						// The last opponent on the ball scored; else the first one found stands in.
						PlayerScored = ball.lastBallOwner.tag == "OponentTeam" ? ball.lastBallOwner : GameObject.FindGameObjectWithTag ("OponentTeam");
						
						
					} else {
						
						PlayerScored = GameObject.FindGameObjectWithTag ("PlayerTeam1");
						
					}

					// For a local goal outside half time, the camera sits 2.5 up and 6 along world
					// +z from the scorer, or from the first PlayerTeam1 object if the last touch
					// was not by that team.
					if(ball.lastBallOwner.tag == "PlayerTeam1" && !coregame.isHalfTime && coregame.scoredbylocal)
					{
						PlayerScored = ball.lastBallOwner;
						
						transform.position = new Vector3 (PlayerScored.transform.position.x , PlayerScored.transform.position.y + 2.5f , PlayerScored.transform.position.z + 6f);
						transform.LookAt (PlayerScored.transform.position);
						hideAllPlayers();
					}
					
					else if(ball.lastBallOwner.tag != "PlayerTeam1" && !coregame.isHalfTime && coregame.scoredbylocal)
					{
						PlayerScored = GameObject.FindGameObjectWithTag ("PlayerTeam1");
						
						transform.position = new Vector3 (PlayerScored.transform.position.x , PlayerScored.transform.position.y + 2.5f , PlayerScored.transform.position.z + 6f);
						transform.LookAt (PlayerScored.transform.position);
						hideAllPlayers();
					}
					
					else
					{
						
						// Every other case uses PlayerScored from above, with the camera 5.5 units
						// in front of that player and looking back at them.
						transform.position = PlayerScored.transform.position + PlayerScored.transform.forward * 5.5f + (PlayerScored.transform.up * 2.8f);
						transform.LookAt (PlayerScored.transform.position);
						hideAllPlayers();
					}
					
					
					
				}
				
				// Runs after the blocks above and overrides them whenever a keeper holds the ball
				// or a goal-kick state is active.
				if (coregame.GetState () == CoreGame.InGameState.GOAL_KICK_RUNNING  
				    || coregame.GetState () == CoreGame.InGameState.GOAL_KICK || coregame.GetState () == CoreGame.InGameState.GOAL_KICK_KICKING || (ball.owner != null && (ball.owner.tag == "GoalKeeper_Opponent" || ball.owner.tag == "GoalKeeper"))) 						
				{
					
					
					GameObject goalKeeper = ball.owner;
					
					
					if (goalKeeper) 
					{
						// spawns on owner and targets on owner
						
						
						
						if (ball.owner.tag == "GoalKeeper_Opponent") {
							// Caches the trigger of the goal this keeper faces into
							// goalkeeperLook; the camera itself still looks at target.
							goalkeeperLook = GameObject.FindGameObjectWithTag ("Goal_Trigger_Opponent").transform;
						} else {
							goalkeeperLook =  GameObject.FindGameObjectWithTag ("Goal_Trigger_Own").transform;
						}					
						
						Vector3 wantedPos = goalKeeper.transform.position - goalKeeper.transform.forward * 15f + (goalKeeper.transform.up * 7f);
						
						// Covers 75% of the gap per frame toward a spot 15 back and 7 up from the
						// keeper.
						transform.position = Vector3.Lerp(transform.position, wantedPos, 0.75f);
						
						transform.LookAt (target);
					}
					
					
				}
				
				
				
				
				
				
				
				
				
				// Re-enables the crowd on every PLAYING frame, undoing any disableCrowd call.
				if (coregame.GetState () == CoreGame.InGameState.PLAYING) {
					
					enableCrowd();

				}
				
				
				// Called on every LateUpdate while START_TIME lasts.
				if (coregame.GetState () == CoreGame.InGameState.START_TIME) {
					
					PrepareToKickOffCameraPosition () ;
				}
			}

			


			else
			{
				
				
				// Training follow: the same fractions as the match follow, without the extra
				// height.
				Vector3 wantedPosition = new Vector3 ( target.position.x 
				                                      + targetOffsetPos.x, target.position.y 
				                                      + targetOffsetPos.y, target.position.z 
				                                      + targetOffsetPos.z);
				
				
				
				if (sphere.owner != null) {
					
					
					oldPos = transform.position;
					
					wantedPosition = new Vector3 (sphere.owner.transform.position.x 
					                              + targetOffsetPos.x, sphere.owner.transform.position.y 
					                              + targetOffsetPos.y, sphere.owner.transform.position.z 
					                              + targetOffsetPos.z);
					
					float posX = Mathf.Lerp (oldPos.x, wantedPosition.x, 0.7f);
					float posY = Mathf.Lerp (oldPos.y, wantedPosition.y, 0.7f);
					float posZ = Mathf.Lerp (oldPos.z, wantedPosition.z, 0.7f);
					
					
					transform.position = new Vector3 (posX, posY, posZ);
					transform.LookAt (sphere.owner.transform);
				} else {
					
					oldPos = transform.position;
					
					wantedPosition = new Vector3 (target.position.x 
					                              + targetOffsetPos.x, target.position.y 
					                              + targetOffsetPos.y, target.position.z 
					                              + targetOffsetPos.z);
					
					
					float posX = Mathf.Lerp (oldPos.x, wantedPosition.x, 0.07f);
					float posY = Mathf.Lerp (oldPos.y, wantedPosition.y, 0.07f);
					float posZ = Mathf.Lerp (oldPos.z, wantedPosition.z, 0.07f);
					
					
					transform.position = new Vector3 (posX, posY, posZ);
					
					transform.LookAt (target);
				}
			}
		}

		
	}

	void hideAllPlayers(){
	
	
	
	}

	/// <summary>
	/// Shows camera1 for positive fVertical and camera2 for negative; at exactly zero, it leaves
	/// both as they are.
	/// </summary>
	void OnOffCamera(){
		if (ball.fVertical > 0) {
			camera1.SetActive(true);
			camera2.SetActive(false);
		}else if (ball.fVertical < 0){
			camera2.SetActive(true);
			camera1.SetActive(false);
		}else {

		}
	}
	/// <summary>
	/// Classic smooth follow: damps yaw and height separately, then places the camera distance
	/// units behind target along the damped yaw.
	/// </summary>
	void  SmoothFollow ()
	{
		
		// A PlayerTeam1 gain turns target by 180 and arms the opponent case; the next OponentTeam
		// gain turns it back.
		if (ball.owner != null && ball.owner.gameObject.tag.Equals ("PlayerTeam1")   && shouldChangeRotationtoZero)
		{
			shouldChangeRotationtoZero = false;
			shouldChangeRotationto180 = true;
			target.transform.Rotate(0, 180, 0);
			
			Debug.Log (" called 1 " +   ball.owner.gameObject.tag);
		}
		
		if (ball.owner != null && ball.owner.gameObject.tag.Equals ("OponentTeam") && shouldChangeRotationto180 )
		{
			shouldChangeRotationto180 = false;
			shouldChangeRotationtoZero = true;
			target.transform.Rotate(0, 180, 0);
			
			
			Debug.Log (" caleed 2   " +  ball.owner.gameObject.tag);
		}
		
		
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		//kind of lerp in any direction.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// convert angle to quaternion
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		
		
		transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);
		transform.LookAt (target, Vector3.up);
		
		
		
	}
	
	
	/// <summary>
	/// Turns toward the first PlayerTeam1 object, if any, without moving the camera.
	/// </summary>
	void PrepareToKickOffCameraPosition ()
	{
		GameObject playerTeam1 = GameObject.FindGameObjectWithTag ("PlayerTeam1");
		
		if (playerTeam1 != null) {
			
			transform.LookAt(playerTeam1.transform,Vector3.up);
			
		}

		// Starts WaitAndPrint by name, so that method's name must not change.
		StartCoroutine("WaitAndPrint", 2.2f);
	}
	
	
	IEnumerator WaitAndPrint(float seconds) {
		yield return new WaitForSeconds(seconds);
		Debug.Log(" calling intial positions funciton.  ");
		
		
	}

	/// <summary>
	/// Public hide; the crowd comes back on the next PLAYING frame.
	/// </summary>
	public void disableCrowd() {
		crowd.SetActive(false);
	}

	void enableCrowd(){
		crowd.SetActive(true);

	}
	
	/// <summary>
	/// Cycles NEAR to NORMAL (28, 10, 0), NORMAL to FAR (25, 6, 0), and FAR to NEAR (15, 4, 0);
	/// LateUpdate picks up the new offset through normalOffset.
	/// </summary>
	public void changeCamera () {
		if (state == Camera_Script.Camera_State.NEAR) {
			normalOffset = new Vector3 (28.0f, 10.0f, 0.0f);
			targetOffsetPos = normalOffset;
			state = Camera_Script.Camera_State.NORMAL;
			
		} else if ( state == Camera_Script.Camera_State.NORMAL) {
			normalOffset = new Vector3 (25.0f, 6.0f, 0.0f);
			targetOffsetPos = normalOffset;
			state = Camera_Script.Camera_State.FAR;
			
			
		} else if(state == Camera_Script.Camera_State.FAR) {
			normalOffset = new Vector3 (15.0f, 4.0f, 0.0f);
			targetOffsetPos = normalOffset;
			state = Camera_Script.Camera_State.NEAR;
		}
	}
	
}
