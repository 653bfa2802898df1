/*
 * Drives a wave-based walk through a waypoint graph, spawning a group of zombies each time a
 * waypoint is reached. FixedUpdate picks the wave's per-type counts from the turn number, spawns
 * once when canSpawn is set, then waits out a countdown. After that it asks findNextPoint for a
 * target and calls goToNextPoint once every zombie is gone. findNextPoint reads thisPoint and
 * lastPoint (and, at intersections, GlobalVar.wayOnLeft/wayOnRight) to choose nextPoint and load
 * four spawn slots for the next wave. goToNextPoint steers the NavMeshAgent, and on arrival
 * re-arms the countdown and canSpawn, which closes the loop.
 */
using UnityEngine;

[System.Serializable]
public class MoveMove : MonoBehaviour {

	/// <summary>
	/// Waypoint objects assigned in the scene. findNextPoint compares lastPoint against these
	/// entries by reference, and every nextPoint it assigns comes from one of these three arrays.
	/// </summary>
	public GameObject[] turnPoint;
	/// <summary>
	/// Must hold at least 18 entries: spawnZombies scans indices 0 to 17 and findNextPoint reads up
	/// to crossPoint[17].
	/// </summary>
	public GameObject[] crossPoint;
	public GameObject[] deadEnd;
	
	/// <summary>
	/// thisPoint is the waypoint most recently reached and lastPoint the one left before it.
	/// Together they tell findNextPoint which direction the player arrived from; nextPoint is the
	/// chosen target.
	/// </summary>
	public GameObject nextPoint;
	public GameObject thisPoint;
	public GameObject lastPoint;
	

	
	/// <summary>
	/// Countdown in FixedUpdate steps before the next move is considered. At Unity's default 0.02 s
	/// fixed timestep, 200 steps last 4 seconds.
	/// </summary>
	public int waitForNextTurn;
	/// <summary>
	/// Loop counter for spawnZombies, kept as a field, so after a wave it holds that wave's total
	/// count.
	/// </summary>
	public int i;
	/// <summary>
	/// Wave number used to pick numberType. It is incremented right after spawning, so it names the
	/// wave still to come.
	/// </summary>
	public int turn;
	/// <summary>
	/// Copy of GlobalVar.numberOfZombie taken at the start of each FixedUpdate. Movement is allowed
	/// only when it reads zero.
	/// </summary>
	public int numberOfZombie;
	/// <summary>
	/// Ten spawn counts, one per prefab: numberType[k] instances of zombie[k] are spawned in a
	/// wave.
	/// </summary>
	public int[] numberType;

	/// <summary>
	/// Prefabs indexed like numberType. Ten are needed because waves with a nonzero count at index
	/// 9 instantiate zombie[9].
	/// </summary>
	public GameObject[] zombie;

	/// <summary>
	/// Pool of spawn locations. Indices up to 32 are read, so it needs at least 33 entries.
	/// </summary>
	public GameObject[] spawnPointList;
	/// <summary>
	/// The four active spawn slots for the next wave. Indices 0 to 3 are written directly, so it
	/// needs at least four entries, and its Length is the modulus spawnZombies uses to cycle
	/// through them.
	/// </summary>
	public GameObject[] spawnPoints;

	/// <summary>
	/// canSpawn requests exactly one wave on the next FixedUpdate. readyToGo means findNextPoint
	/// has chosen a nextPoint; goToNextPoint clears it on arrival.
	/// </summary>
	public bool canSpawn;
	public bool readyToGo;

	
	/// <summary>
	/// Puts the walker at deadEnd[0] with a full countdown and a pending first wave, and resets the
	/// shared player state.
	/// </summary>
	public virtual void Start () {
		thisPoint = deadEnd[0];
		waitForNextTurn = 200;
		canSpawn = true;
		// Player stats are derived from upgrade levels, e.g. healthLevel 2 gives 2*100+100 = 300
		// health and armorLevel 3 gives 3*5 = 15 armor.
		GlobalVar.numberOfZombie = 0;
		GlobalVar.health = GlobalVar.healthLevel * 100 + 100;
		GlobalVar.armor = GlobalVar.armorLevel * 5;
		GlobalVar.Die = false;
		turn = 1;

		// The first wave uses the first four pool entries until findNextPoint assigns
		// direction-specific slots.
		spawnPoints[0] = spawnPointList[0];
		spawnPoints[1] = spawnPointList[1];
		spawnPoints[2] = spawnPointList[2];
		spawnPoints[3] = spawnPointList[3];
	}
	
	/// <summary>
	/// Runs every physics step. The table choice happens before the spawn check, so the wave
	/// spawned uses the current turn's counts. The move logic only runs after the countdown reaches
	/// zero.
	/// </summary>
	public virtual void FixedUpdate(){

		// Snapshot taken before any spawn this step. A spawn only happens while waitForNextTurn is
		// freshly set to 200, so this stale value never reaches the move check in the same step.
		numberOfZombie = GlobalVar.numberOfZombie;
		
		// The table is re-selected every step although it only matters on spawn steps. There is no
		// default case, so for turn 25 and later numberType keeps the turn-24 table.
		switch (turn){
			case 1:
				numberType = new int[]{4,0,0,0,0,0,0,0,0,0};
				break;
			case 2:
				numberType = new int[]{4,2,0,0,0,0,0,0,0,0};
				break;
			case 3:
				numberType = new int[]{4,4,0,0,0,0,0,0,0,0};
				break;
			case 4:
				numberType = new int[]{4,2,2,0,0,0,0,0,0,0};
				break;
			case 5:
				numberType = new int[]{4,4,2,0,0,0,0,0,0,0};
				break;
			case 6:
				numberType = new int[]{2, 2,4, 2,0,0,0,0,0,0};
				break;
			case 7:
				numberType = new int[]{2, 2,4, 4,2,0,0,0,0,0};
				break;
			case 8:
				numberType = new int[]{0, 2,4, 4,4, 2,0,0,0,0};
				break;
			case 9:
				numberType = new int[]{0, 0,8, 4,4, 4,0,0,0,0};
				break;
			case 10:
				numberType = new int[]{0, 0,4, 4,4, 4, 2,0,0,0};
				break;
			case 11:
				numberType = new int[]{0, 0,0, 8,4, 4, 2, 2,0,0};
				break;
			case 12:
				numberType = new int[]{0, 0,0, 4,4, 4, 4, 4,0,0};
				break;
			case 13:
				numberType = new int[]{0, 0,0, 0,8, 4, 4, 4, 2,0};
				break;
			case 14:
				numberType = new int[]{0, 0,0, 0,4, 4, 4, 4, 4, 2};
				break;
			case 15:
				numberType = new int[]{0, 0,0, 0,0, 4, 4, 4, 4, 4};
				break;
			case 16:
				numberType = new int[]{0, 0,0, 0,0, 8, 8, 4, 4, 4};
				break;
			case 17:
				numberType = new int[]{0, 0,0, 0,0, 4, 4, 8, 8, 4};
				break;
			case 18:
				numberType = new int[]{0, 0,0, 0,0, 4, 4, 4, 8, 8};
				break;
			case 19:
				numberType = new int[]{0, 0,0, 0,0, 4, 4, 8, 8, 8};
				break;
			case 20:
				numberType = new int[]{0, 0,0, 0,0, 0, 8, 8, 8, 8};
				break;
			case 21:
				numberType = new int[]{0, 0,0, 0,0, 0, 0, 12, 12, 8};
				break;
			case 22:
				numberType = new int[]{0, 0,0, 0,0, 0, 0, 12, 12, 12};
				break;
			case 23:
				numberType = new int[]{0, 0,0, 0,0, 0, 0, 8, 16, 16};
				break;
			case 24:
				// Eight of every type gives the largest wave here, 10 * 8 = 80 zombies, and every
				// later wave repeats it.
				numberType = new int[]{8, 8,8, 8,8, 8, 8, 8, 8, 8};
				break;
		}

		// canSpawn is cleared before spawning so the wave is created once; only goToNextPoint's
		// arrival branch sets it again.
		if(canSpawn){
			canSpawn = false;
			spawnZombies();
			turn++;
		}

		// Published after the increment, so on the first step the turn-1 wave spawns and
		// GlobalVar.turn already reads 2.
		GlobalVar.turn = turn;
			
		// Counts down one per fixed step; the move logic below is skipped until it reaches zero.
		if (waitForNextTurn > 0){
			waitForNextTurn--;}
		else {
			// Called on every step once the countdown is over, not only once, so a
			// wayOnLeft/wayOnRight flag set later can still choose the branch at an intersection.
			findNextPoint();
			
			// The walker leaves only when the current wave is fully gone and findNextPoint has
			// picked a target. Otherwise it stays put with the countdown at zero.
			if (numberOfZombie == 0 && readyToGo){goToNextPoint();}
			}


	}
	
	/// <summary>
	/// Called every step until arrival. While farther than 0.7 units it keeps steering toward
	/// nextPoint. Within that distance it commits thisPoint = nextPoint and re-arms the spawn/wait
	/// cycle for the next wave.
	/// </summary>
	public virtual void goToNextPoint(){
		// 0.7 is the arrival radius. The agent's own stopping behaviour must bring it within this
		// distance of nextPoint or the arrival branch is never taken.
		if (Vector3.Distance(transform.position, nextPoint.transform.position) > 0.7f){
			// Destination and speed are reassigned on every step of the journey, each with its own
			// GetComponent lookup.
			GetComponent<NavMeshAgent>().destination = nextPoint.transform.position;
			GetComponent<NavMeshAgent>().speed = 3;
			// Records where the walker is leaving from. Because this runs before arrival, any
			// findNextPoint call during travel tests its lastPoint branches against thisPoint
			// itself.
			lastPoint = thisPoint;
			}
		else{
			// Arrival: the wave spawned next step uses the spawnPoints that findNextPoint loaded
			// while choosing this nextPoint.
			thisPoint = nextPoint;
			// Re-arming the countdown keeps the move logic from running again before the new wave
			// exists and GlobalVar.numberOfZombie has been raised.
			waitForNextTurn = 200;
			canSpawn = true;
			readyToGo = false;
			// Both direction flags are cleared so each intersection needs a fresh left/right
			// choice; at a Cross case neither flag set means no nextPoint is chosen.
			GlobalVar.wayOnLeft = false;
			GlobalVar.wayOnRight = false;
		}
	}
	
	/// <summary>
	/// Spawns one wave from numberType and then records which crossPoint index, if any, thisPoint
	/// is.
	/// </summary>
	public virtual void spawnZombies(){

	
		// The total of all ten counts, recomputed on every pass. Each index i maps to one prefab
		// through the cumulative ranges below.
		for (i=0; i<(numberType[0]+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]+numberType[7]+numberType[8]+numberType[9]); i++){

			// The shared counter rises once per zombie. FixedUpdate's move check waits for it to
			// get back to zero.
			GlobalVar.numberOfZombie++;
			
			// Cumulative ranges choose the type. For turn 4 {4,2,2,...}, i = 0 to 3 spawn
			// zombie[0], 4 to 5 zombie[1] and 6 to 7 zombie[2]. A type with count 0 gets an empty
			// range and is skipped.
			if (i<(numberType[0])){
				// Slots are used round-robin. With four slots a wave of 6 uses slots 0,1,2,3,0,1,
				// so repeating a pool entry across slots weights spawns toward it.
				Instantiate(zombie[0], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]) && i<((numberType[0])+numberType[1])){
				Instantiate(zombie[1], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]) && i<((numberType[0])+numberType[1]+numberType[2])){
				Instantiate(zombie[2], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3])){
				Instantiate(zombie[3], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]+numberType[3]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3]+numberType[4])){
				Instantiate(zombie[4], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]+numberType[3]+numberType[4]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5])){
				Instantiate(zombie[5], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6])){
				Instantiate(zombie[6], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]+numberType[7])){
				Instantiate(zombie[7], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]+numberType[7]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]+numberType[7]+numberType[8])){
				Instantiate(zombie[8], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }
			else if (i>=(numberType[0]+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]+numberType[7]+numberType[8]) && i<((numberType[0])+numberType[1]+numberType[2]+numberType[3]+numberType[4]+numberType[5]+numberType[6]+numberType[7]+numberType[8]+numberType[9])){
				Instantiate(zombie[9], spawnPoints[i %spawnPoints.Length].transform.position, Quaternion.identity);
                }

			}

		// Stores the index of the matching crossPoint. If thisPoint is not an intersection, the
		// previous value of GlobalVar.lastCrossNumber is left as it was.
		for (int j=0; j<18; j++){
			if (crossPoint[j]==thisPoint){
				GlobalVar.lastCrossNumber = j;
				}
			}

	}
	
	
	/// <summary>
	/// Chooses nextPoint from the name of the current waypoint and where the walker came from, and
	/// loads the four spawn slots for the wave at that target. A name or arrival direction that
	/// matches no branch leaves nextPoint, readyToGo and spawnPoints unchanged.
	/// </summary>
	public virtual void findNextPoint(){
		// Dispatch is on the scene object's name string, so renaming a waypoint object silently
		// drops it out of this routing.
		switch (thisPoint.name){
			
			
//###########################Start###############################################	
			
			
			case "Point01":
				// A two-way waypoint: the exit is whichever neighbour the walker did not come
				// from.
				if (lastPoint == deadEnd[0]){
					nextPoint = turnPoint[1];
					readyToGo = true;

					// Slots set here take effect for the wave spawned on arrival at nextPoint.
					// With {4,5,27,5} and a 6-zombie wave, list entry 5 receives 3 zombies, entry
					// 4 receives 2 and entry 27 receives 1.
					spawnPoints[0] = spawnPointList[4];
					spawnPoints[1] = spawnPointList[5];
					spawnPoints[2] = spawnPointList[27];
					spawnPoints[3] = spawnPointList[5];
					}
				else if (lastPoint == turnPoint[1]){ 
					nextPoint = deadEnd[0];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[0];
					spawnPoints[1] = spawnPointList[1];
					spawnPoints[2] = spawnPointList[0];
					spawnPoints[3] = spawnPointList[1];
					}
				break;
				
				
			case "Point02":
				if (lastPoint == turnPoint[0]){
					nextPoint = crossPoint[0];
					readyToGo = true;

					// All four slots point at one pool entry, so the whole next wave spawns at a
					// single location.
					spawnPoints[0] = spawnPointList[27];
					spawnPoints[1] = spawnPointList[27];
					spawnPoints[2] = spawnPointList[27];
					spawnPoints[3] = spawnPointList[27];
					}
				else if (lastPoint == crossPoint[0]){
					nextPoint = turnPoint[0];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[0];
					spawnPoints[1] = spawnPointList[1];
					spawnPoints[2] = spawnPointList[2];
					spawnPoints[3] = spawnPointList[3];
					}
				break;
				
				
			case "Point03":
				if (lastPoint == crossPoint[1]){
					nextPoint = crossPoint[3];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[10];
					spawnPoints[1] = spawnPointList[11];
					spawnPoints[2] = spawnPointList[10];
					spawnPoints[3] = spawnPointList[11];
					}
				else if (lastPoint == crossPoint[3]){
					nextPoint = crossPoint[1];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[4];
					spawnPoints[1] = spawnPointList[5];
					spawnPoints[2] = spawnPointList[4];
					spawnPoints[3] = spawnPointList[5];
					}
				break;
				
				
			case "Point04":
				if (lastPoint == crossPoint[7]){
					nextPoint = crossPoint[15];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[23];
					spawnPoints[1] = spawnPointList[24];
					spawnPoints[2] = spawnPointList[23];
					spawnPoints[3] = spawnPointList[24];
					}
				else if (lastPoint == crossPoint[15]){
					nextPoint = crossPoint[7];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[12];
					spawnPoints[1] = spawnPointList[13];
					spawnPoints[2] = spawnPointList[12];
					spawnPoints[3] = spawnPointList[13];
					}
				break;


//#####################Intersections##################################################	
			
			
			case "Cross01":
				// Arriving from turnPoint[1], the player chooses. wayOnRight is tested first, so
				// it wins if both flags are set. If neither is set, readyToGo stays false and
				// FixedUpdate keeps calling this until a flag appears.
				if (lastPoint == turnPoint[1]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[1];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[6];
						spawnPoints[1] = spawnPointList[7];
						spawnPoints[2] = spawnPointList[6];
						spawnPoints[3] = spawnPointList[7];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[2];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[26];
						spawnPoints[1] = spawnPointList[25];
						spawnPoints[2] = spawnPointList[24];
						spawnPoints[3] = spawnPointList[25];
						}
					}
				else if (lastPoint == crossPoint[1] || lastPoint == crossPoint[2]){
					nextPoint = turnPoint[1];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[2];
					spawnPoints[1] = spawnPointList[3];
					spawnPoints[2] = spawnPointList[4];
					spawnPoints[3] = spawnPointList[5];
					}
				
				
				break;
			
			
			
			
			case "Cross02":
				// Same three-way pattern as Cross01: a flag choice from turnPoint[2], a fixed
				// return to turnPoint[2] from the other two.
				if (lastPoint == turnPoint[2]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[2];
						readyToGo = true;

						spawnPoints[0] = spawnPointList[26];
						spawnPoints[1] = spawnPointList[25];
						spawnPoints[2] = spawnPointList[24];
						spawnPoints[3] = spawnPointList[25];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[0];
						readyToGo = true;

						spawnPoints[0] = spawnPointList[2];
						spawnPoints[1] = spawnPointList[3];
						spawnPoints[2] = spawnPointList[4];
						spawnPoints[3] = spawnPointList[5];
						}
					}
				else if (lastPoint == crossPoint[0] || lastPoint == crossPoint[2]){
					nextPoint = turnPoint[2];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[8];
					spawnPoints[1] = spawnPointList[9];
					spawnPoints[2] = spawnPointList[8];
					spawnPoints[3] = spawnPointList[9];
					}
				
				
				break;
			
			
			

			case "Cross03":
				// Here the choosing approach is from crossPoint[16]; arrivals from crossPoint[0]
				// or [1] are routed back to crossPoint[16].
				if (lastPoint == crossPoint[16]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[0];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[2];
						spawnPoints[1] = spawnPointList[3];
						spawnPoints[2] = spawnPointList[4];
						spawnPoints[3] = spawnPointList[5];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[1];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[6];
						spawnPoints[1] = spawnPointList[7];
						spawnPoints[2] = spawnPointList[6];
						spawnPoints[3] = spawnPointList[7];
						}
					}
				else if (lastPoint == crossPoint[0] || lastPoint == crossPoint[1]){
					nextPoint = crossPoint[16];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[23];
					spawnPoints[1] = spawnPointList[30];
					spawnPoints[2] = spawnPointList[23];
					spawnPoints[3] = spawnPointList[30];
					}
				
				
				break;
			
			case "Cross04":
				if (lastPoint == turnPoint[2]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[4];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[10];
						spawnPoints[1] = spawnPointList[11];
						spawnPoints[2] = spawnPointList[10];
						spawnPoints[3] = spawnPointList[11];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[17];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[12];
						spawnPoints[1] = spawnPointList[13];
						spawnPoints[2] = spawnPointList[12];
						spawnPoints[3] = spawnPointList[13];
						}
					}
				else if (lastPoint == crossPoint[4] || lastPoint == crossPoint[5]){
					nextPoint = turnPoint[2];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[6];
					spawnPoints[1] = spawnPointList[7];
					spawnPoints[2] = spawnPointList[6];
					spawnPoints[3] = spawnPointList[7];
					}
				
				
				break;
			
			
			
			case "Cross05":
				// The choosing approach is from deadEnd[1]; arrivals from crossPoint[3] or [5]
				// lead to deadEnd[1].
				if (lastPoint == deadEnd[1]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[17];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[12];
						spawnPoints[1] = spawnPointList[13];
						spawnPoints[2] = spawnPointList[12];
						spawnPoints[3] = spawnPointList[13];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[3];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[8];
						spawnPoints[1] = spawnPointList[9];
						spawnPoints[2] = spawnPointList[6];
						spawnPoints[3] = spawnPointList[7];
						}
					}
				else if (lastPoint == crossPoint[3] || lastPoint == crossPoint[5]){
					nextPoint = deadEnd[1];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[10];
					spawnPoints[1] = spawnPointList[11];
					spawnPoints[2] = spawnPointList[10];
					spawnPoints[3] = spawnPointList[11];
					}
				
				
				break;
			
			
			
			
			
			case "Cross18":
				// Only arrivals from crossPoint[3] or [4] are handled, both by the left/right
				// choice. From any other point nothing is assigned.
				if (lastPoint == crossPoint[3] || lastPoint == crossPoint[4]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[6];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[13];
						spawnPoints[1] = spawnPointList[14];
						spawnPoints[2] = spawnPointList[13];
						spawnPoints[3] = spawnPointList[14];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[7];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[28];
						spawnPoints[1] = spawnPointList[31];
						spawnPoints[2] = spawnPointList[28];
						spawnPoints[3] = spawnPointList[31];
						}
					
					}
				
				
				break;
			
			
			case "Cross06":
				// Like Cross18, only arrivals from crossPoint[6] or [7] are handled, and both use
				// the left/right choice.
				if (lastPoint == crossPoint[6] || lastPoint == crossPoint[7]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[3];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[8];
						spawnPoints[1] = spawnPointList[9];
						spawnPoints[2] = spawnPointList[8];
						spawnPoints[3] = spawnPointList[9];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[4];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[10];
						spawnPoints[1] = spawnPointList[11];
						spawnPoints[2] = spawnPointList[10];
						spawnPoints[3] = spawnPointList[11];
						}
					
					
					}
				
				
				break;
			
			
			case "Cross07":
				// From crossPoint[8] the flags choose; from crossPoint[7] or [17] the route
				// continues to crossPoint[8].
				if (lastPoint == crossPoint[8]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[7];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[28];
						spawnPoints[1] = spawnPointList[31];
						spawnPoints[2] = spawnPointList[28];
						spawnPoints[3] = spawnPointList[31];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[5];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[8];
						spawnPoints[1] = spawnPointList[9];
						spawnPoints[2] = spawnPointList[10];
						spawnPoints[3] = spawnPointList[11];
						}
					
					
					}
				else if (lastPoint == crossPoint[7] || lastPoint == crossPoint[17]){
					nextPoint = crossPoint[8];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[15];
					spawnPoints[1] = spawnPointList[16];
					spawnPoints[2] = spawnPointList[17];
					spawnPoints[3] = spawnPointList[16];
					}
				
				
				break;
			
			
			case "Cross08":
				if (lastPoint == turnPoint[3]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[5];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[8];
						spawnPoints[1] = spawnPointList[9];
						spawnPoints[2] = spawnPointList[10];
						spawnPoints[3] = spawnPointList[11];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[6];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[13];
						spawnPoints[1] = spawnPointList[14];
						spawnPoints[2] = spawnPointList[13];
						spawnPoints[3] = spawnPointList[14];
						}
					
					
					}
				else if (lastPoint == crossPoint[17] || lastPoint == crossPoint[6]){
					nextPoint = turnPoint[3];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[29];
					spawnPoints[1] = spawnPointList[30];
					spawnPoints[2] = spawnPointList[29];
					spawnPoints[3] = spawnPointList[30];
					}
				
				
				break;
			
			
			case "Cross09":
				if (lastPoint == crossPoint[6]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[9];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[15];
						spawnPoints[1] = spawnPointList[16];
						spawnPoints[2] = spawnPointList[15];
						spawnPoints[3] = spawnPointList[16];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[10];
						readyToGo = true;
						
						// Four copies of one pool entry concentrate the whole wave at that spawn
						// location.
						spawnPoints[0] = spawnPointList[18];
						spawnPoints[1] = spawnPointList[18];
						spawnPoints[2] = spawnPointList[18];
						spawnPoints[3] = spawnPointList[18];
						}
					
					
					}
				else if (lastPoint == crossPoint[9] || lastPoint == crossPoint[10]){
					nextPoint = crossPoint[6];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[12];
					spawnPoints[1] = spawnPointList[31];
					spawnPoints[2] = spawnPointList[12];
					spawnPoints[3] = spawnPointList[31];
					}
				
				
				break;
			
			
			
			case "Cross10":
				// From deadEnd[2] the flags choose; arrivals from crossPoint[8] or [10] go back to
				// deadEnd[2].
				if (lastPoint == deadEnd[2]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[10];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[18];
						spawnPoints[1] = spawnPointList[18];
						spawnPoints[2] = spawnPointList[18];
						spawnPoints[3] = spawnPointList[18];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[8];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[13];
						spawnPoints[1] = spawnPointList[14];
						spawnPoints[2] = spawnPointList[13];
						spawnPoints[3] = spawnPointList[14];
						}
					
					
					}
				else if (lastPoint == crossPoint[8] || lastPoint == crossPoint[10]){
					nextPoint = deadEnd[2];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[15];
					spawnPoints[1] = spawnPointList[16];
					spawnPoints[2] = spawnPointList[15];
					spawnPoints[3] = spawnPointList[16];
					}
				
				
				break;
			
			
			case "Cross11":
				if (lastPoint == crossPoint[11]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[8];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[13];
						spawnPoints[1] = spawnPointList[14];
						spawnPoints[2] = spawnPointList[13];
						spawnPoints[3] = spawnPointList[14];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[9];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[15];
						spawnPoints[1] = spawnPointList[16];
						spawnPoints[2] = spawnPointList[15];
						spawnPoints[3] = spawnPointList[16];
						}
					
					
					}
				else if (lastPoint == crossPoint[9] || lastPoint == crossPoint[8]){
					nextPoint = crossPoint[11];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[19];
					spawnPoints[1] = spawnPointList[20];
					spawnPoints[2] = spawnPointList[19];
					spawnPoints[3] = spawnPointList[20];
					}
				
				
				break;
			
			
			
			case "Cross12":
				if (lastPoint == crossPoint[10]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[12];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[20];
						spawnPoints[1] = spawnPointList[32];
						spawnPoints[2] = spawnPointList[20];
						spawnPoints[3] = spawnPointList[32];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[13];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[21];
						spawnPoints[1] = spawnPointList[22];
						spawnPoints[2] = spawnPointList[21];
						spawnPoints[3] = spawnPointList[22];
						}
					
					
					}
				else if (lastPoint == crossPoint[13] || lastPoint == crossPoint[12]){
					nextPoint = crossPoint[10];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[15];
					spawnPoints[1] = spawnPointList[16];
					spawnPoints[2] = spawnPointList[17];
					spawnPoints[3] = spawnPointList[16];
					}
				
				
				break;
			
			
			case "Cross13":
				// From deadEnd[3] the flags choose; arrivals from crossPoint[11] or [13] go back
				// to deadEnd[3].
				if (lastPoint == deadEnd[3]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[13];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[21];
						spawnPoints[1] = spawnPointList[22];
						spawnPoints[2] = spawnPointList[21];
						spawnPoints[3] = spawnPointList[22];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[11];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[17];
						spawnPoints[1] = spawnPointList[18];
						spawnPoints[2] = spawnPointList[17];
						spawnPoints[3] = spawnPointList[18];
						}
					
					
					}
				else if (lastPoint == crossPoint[11] || lastPoint == crossPoint[13]){
					nextPoint = deadEnd[3];
					readyToGo = true;

					spawnPoints[0] = spawnPointList[20];
					spawnPoints[1] = spawnPointList[32];
					spawnPoints[2] = spawnPointList[20];
					spawnPoints[3] = spawnPointList[32];
					}
				
				
				break;
			
			
			case "Cross14":
				if (lastPoint == crossPoint[14]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[11];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[17];
						spawnPoints[1] = spawnPointList[18];
						spawnPoints[2] = spawnPointList[17];
						spawnPoints[3] = spawnPointList[18];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[12];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[20];
						spawnPoints[1] = spawnPointList[32];
						spawnPoints[2] = spawnPointList[20];
						spawnPoints[3] = spawnPointList[32];
						}
					
					}
				else if (lastPoint == crossPoint[11] || lastPoint == crossPoint[12]){
					nextPoint = crossPoint[14];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[24];
					spawnPoints[1] = spawnPointList[30];
					spawnPoints[2] = spawnPointList[24];
					spawnPoints[3] = spawnPointList[30];
					}
				
				
				break;
			
			
			
			case "Cross15":
				if (lastPoint == crossPoint[13]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[16];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[26];
						spawnPoints[1] = spawnPointList[25];
						spawnPoints[2] = spawnPointList[24];
						spawnPoints[3] = spawnPointList[25];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[15];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[31];
						spawnPoints[1] = spawnPointList[29];
						spawnPoints[2] = spawnPointList[28];
						spawnPoints[3] = spawnPointList[29];
						}
					
					
					}
				else if (lastPoint == crossPoint[16] || lastPoint == crossPoint[15]){
					nextPoint = crossPoint[13];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[19];
					spawnPoints[1] = spawnPointList[19];
					spawnPoints[2] = spawnPointList[19];
					spawnPoints[3] = spawnPointList[19];
					}
				
				
				break;
			
			
			case "Cross16":
				// Shares turnPoint[3] as its choosing approach with Cross08; arrivals from
				// crossPoint[16] or [14] return to turnPoint[3].
				if (lastPoint == turnPoint[3]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[14];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[21];
						spawnPoints[1] = spawnPointList[22];
						spawnPoints[2] = spawnPointList[21];
						spawnPoints[3] = spawnPointList[22];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[16];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[26];
						spawnPoints[1] = spawnPointList[25];
						spawnPoints[2] = spawnPointList[24];
						spawnPoints[3] = spawnPointList[25];
						}
					
					
					}
				else if (lastPoint == crossPoint[16] || lastPoint == crossPoint[14]){
					nextPoint = turnPoint[3];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[28];
					spawnPoints[1] = spawnPointList[31];
					spawnPoints[2] = spawnPointList[28];
					spawnPoints[3] = spawnPointList[31];
					}
				
				
				break;
			
			
			case "Cross17":
				// From crossPoint[2] the flags choose; arrivals from crossPoint[15] or [14]
				// continue to crossPoint[2].
				if (lastPoint == crossPoint[2]){
					if (GlobalVar.wayOnRight) {
						nextPoint = crossPoint[15];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[31];
						spawnPoints[1] = spawnPointList[29];
						spawnPoints[2] = spawnPointList[28];
						spawnPoints[3] = spawnPointList[29];
						}
					else if (GlobalVar.wayOnLeft) {
						nextPoint = crossPoint[14];
						readyToGo = true;
						
						spawnPoints[0] = spawnPointList[21];
						spawnPoints[1] = spawnPointList[22];
						spawnPoints[2] = spawnPointList[21];
						spawnPoints[3] = spawnPointList[22];
						}
					
					
					}
				else if (lastPoint == crossPoint[15] || lastPoint == crossPoint[14]){
					nextPoint = crossPoint[2];
					readyToGo = true;
					
					spawnPoints[0] = spawnPointList[4];
					spawnPoints[1] = spawnPointList[5];
					spawnPoints[2] = spawnPointList[6];
					spawnPoints[3] = spawnPointList[7];
					}
				
				
				break;
				
				
//##########################DeadEnd#####################################################			
	
			
			case "DeadEnd01":
				// Dead ends have a single exit, so lastPoint is not checked and the same target is
				// reassigned on every call.
				nextPoint = turnPoint[0];
				readyToGo = true;

				spawnPoints[0] = spawnPointList[2];
				spawnPoints[1] = spawnPointList[3];
				spawnPoints[2] = spawnPointList[4];
				spawnPoints[3] = spawnPointList[5];
				break;
			
			
			case "DeadEnd02":
				nextPoint = crossPoint[4];
				readyToGo = true;

				spawnPoints[0] = spawnPointList[8];
				spawnPoints[1] = spawnPointList[9];
				spawnPoints[2] = spawnPointList[8];
				spawnPoints[3] = spawnPointList[9];
				break;
			
			
			case "DeadEnd03":
				nextPoint = crossPoint[9];
				readyToGo = true;
				
				spawnPoints[0] = spawnPointList[18];
				spawnPoints[1] = spawnPointList[14];
				spawnPoints[2] = spawnPointList[17];
				spawnPoints[3] = spawnPointList[14];
				break;
			
			
			case "DeadEnd04":
				// All four slots repeat pool entry 19, as at Cross15's return branch, so the next
				// wave appears at one spot.
				nextPoint = crossPoint[12];
				readyToGo = true;
				
				spawnPoints[0] = spawnPointList[19];
				spawnPoints[1] = spawnPointList[19];
				spawnPoints[2] = spawnPointList[19];
				spawnPoints[3] = spawnPointList[19];
				break;
			
			
		}
	}
	
	public virtual void Main(){}
}
