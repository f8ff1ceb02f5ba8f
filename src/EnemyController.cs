/*
 * Builds a hidden pool of enemies for the current scene, then releases them one at a time at
 * random spawn points. Start first turns the static SubLevelSelectionCounter into the static
 * EnemyGenerateCounter through checkForSubLevel. It then runs CloningZombiesAtStart, which picks a
 * prefab mix by scene name and count bracket, instantiates each enemy inactive with a random
 * EnimyAI speed, and yields after each one. When the pool is complete, the coroutine hands its
 * real size to PlayerController and calls generateEnemy, which reschedules itself through Invoke
 * until the list is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Needs EnemyList, EnemySpawnPoint, Obj_PlayerController_script and both interval bounds set in
/// the Inspector. Only the scenes _PlayArea and _PlayArea_2 get level counts or enemies; any other
/// scene builds an empty pool.
/// </summary>
public class EnemyController : MonoBehaviour {
	
	
	/// <summary>
	/// Positions where pooled enemies appear. generateEnemy draws an index with the int
	/// Random.Range, whose upper bound is exclusive, so every entry can be picked and none past the
	/// end. The array must hold at least one entry whenever the pool still has enemies.
	/// </summary>
	public Transform[] EnemySpawnPoint;
	/// <summary>
	/// Prefabs indexed by enemy type, and each one used must carry an EnimyAI component. At the
	/// highest brackets _PlayArea reads indices 0 to 5 and _PlayArea_2 reads 0 to 8, so those
	/// levels need six or nine entries. Each index gets the same speed range in every bracket,
	/// rising from 0.6–1.2 for index 0 to 2.7–3.2 for index 8.
	/// </summary>
	public GameObject[] EnemyList;
	/// <summary>
	/// Requested enemy total, written by checkForSubLevel and read by the coroutine to choose a
	/// bracket. Being static, it keeps its last value across scene loads. A
	/// SubLevelSelectionCounter outside 1–30 therefore leaves the previous count in place, or 0 if
	/// none was ever set.
	/// </summary>
	public static int EnemyGenerateCounter ;


	/// <summary>
	/// This is static, so the level that the menu or PlayNextLevel stores survives the scene load
	/// and is read by checkForSubLevel.
	/// </summary>
	public static int SubLevelSelectionCounter;


	/// <summary>
	/// The coroutine calls UpdateEnemyTarget on this reference without a check once the pool is
	/// built, so it must be assigned.
	/// </summary>
	public PlayerController Obj_PlayerController_script;

	
	/// <summary>
	/// Enemies that are created and inactive but not yet released. The coroutine appends to it and
	/// generateEnemy removes one random entry per call. Each enemy is therefore activated at most
	/// once, and an empty list ends the release chain.
	/// </summary>
	public List<GameObject> GeneratedEnemyList = new List<GameObject>();

	/// <summary>
	/// Lower bound, in seconds, of the random gap between releases. Both bounds go to the float
	/// Random.Range, which can return either end. For example, 1 and 3 give gaps anywhere from 1 to
	/// 3 seconds.
	/// </summary>
	public float EnemyGeneraorIntervalMin;
	public float EnemyGeneraorIntervalMax;
	/// <summary>
	/// Scratch reference shared by the coroutine and generateEnemy, holding whichever enemy was
	/// most recently created or released.
	/// </summary>
	GameObject tempGameObject;

	/// <summary>
	/// The order matters: checkForSubLevel must set EnemyGenerateCounter before the coroutine reads
	/// it to pick a bracket.
	/// </summary>
	void Start () {

		checkForSubLevel ();

		// Because the coroutine is started by string name, StopCoroutine with the same name can
		// halt it. The pool fills over later frames, so no enemies exist yet when Start returns.
		StartCoroutine ("CloningZombiesAtStart");
		
	}

	/// <summary>
	/// Each bracket divides the counter by its number of prefab types with integer division, so the
	/// remainder is dropped. In _PlayArea a counter of 23 falls in the 21–30 bracket: 23/3 = 7 of
	/// each of three types, 21 enemies in all. Yielding after every instance spreads creation
	/// across frames instead of building the whole pool in one. The list order varies between
	/// brackets, but release picks at random, so only the totals matter.
	/// </summary>
	IEnumerator CloningZombiesAtStart(){

		Debug.Log ("Zombie Creation Started!!");

		// The scene name selects the prefab mix. Any other name skips both branches, leaves the
		// list empty, sets the target to 0 and makes generateEnemy stop on its first call.
		string ThemeName = Application.loadedLevelName;


		/// For The First Greveyard Theme

		if (ThemeName == "_PlayArea") {



			// Counts of 10 or less use only prefab 0, one per count. A count of zero or below
			// skips the loop entirely and gives an empty pool.
			if(EnemyGenerateCounter <= 10){
				
				for(int i=0;i<EnemyGenerateCounter;i++){
					
					
					// Every enemy is created at this controller's position. Its real spawn point
					// is applied only when generateEnemy releases it.
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					// The float Random.Range includes both ends, so the speed lies anywhere in
					// 0.6–1.2. This branch sets speed before deactivating, the others after.
					// GetComponent finds the component on an inactive object either way.
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					// Stays inactive until generateEnemy moves and activates it.
					tempGameObject.SetActive(false);
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			else if(EnemyGenerateCounter > 10 && EnemyGenerateCounter <= 20){
				
				
				// From 11 to 20, two types get counter/2 each. A count of 15 yields 7 + 7 = 14
				// enemies, while even counts such as 20 come out exact.
				for(int i = 0;i < EnemyGenerateCounter/2 ;i++){
					
					
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i = 0;i < EnemyGenerateCounter/2 ;i++){
					
					
					// The second type is drawn from the faster 1–2 range.
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				
			}
			
			else if(EnemyGenerateCounter > 20 && EnemyGenerateCounter <= 30){
				
				
				// From 21 to 30, three types get counter/3 each. A count of 25 gives 8 each, 24
				// enemies.
				for(int i=0;i < EnemyGenerateCounter/3 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				for(int i=0;i < EnemyGenerateCounter/3 ;i++){
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/3 ;i++){
					
					// The third type appears from this bracket on, with speeds of 1.5–2.5.
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
			}
			
			else if(EnemyGenerateCounter > 30 && EnemyGenerateCounter <= 40){
				
				// From 31 to 40, four types get counter/4 each. A count of 35 gives 8 each, 32
				// enemies, and 40 gives exactly 10 each.
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					
					// The fourth type's 1.7–2.3 range sits inside the third type's range.
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			
			else if(EnemyGenerateCounter > 40 && EnemyGenerateCounter <= 50){
				
				// From 41 to 50, this scene uses a single loop that makes one of each of five
				// types per pass, rather than one loop per type. A count of 43 gives 8 passes and
				// 40 enemies.
				for(int i=0; i < EnemyGenerateCounter/5 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			
			else if(EnemyGenerateCounter > 50){
				
				// Any count above 50 in this scene uses six types in separate loops, with no upper
				// bracket. The top level's 200 gives 33 each, 198 enemies.
				for(int i=0; i < EnemyGenerateCounter/6 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/6 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/6 ;i++){
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/6 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/6 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/6 ;i++){
					
					
					// Prefab 5 shares prefab 4's 2.3–2.5 range.
					tempGameObject = Instantiate(EnemyList[5] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			
		}

			/// For Second Graveyard Theme

		else if (ThemeName == "_PlayArea_2") {



			// The second scene uses the same brackets up to 40. Its 41–50 bracket uses separate
			// loops, and further brackets up to and above 150 add types until nine are in use.
			if(EnemyGenerateCounter <= 10){
				
				for(int i=0;i<EnemyGenerateCounter;i++){
					
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			else if(EnemyGenerateCounter > 10 && EnemyGenerateCounter <= 20){
				
				
				for(int i = 0;i < EnemyGenerateCounter/2 ;i++){
					
					
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i = 0;i < EnemyGenerateCounter/2 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				
			}
			
			else if(EnemyGenerateCounter > 20 && EnemyGenerateCounter <= 30){
				
				
				for(int i=0;i < EnemyGenerateCounter/3 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				for(int i=0;i < EnemyGenerateCounter/3 ;i++){
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/3 ;i++){
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					
					GeneratedEnemyList.Add(tempGameObject);
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
			}
			
			else if(EnemyGenerateCounter > 30 && EnemyGenerateCounter <= 40){
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/4 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			
			else if(EnemyGenerateCounter > 40 && EnemyGenerateCounter <= 50){
				
				// From 41 to 50, five types each get counter/5 in their own loop. Level 7's 45
				// gives 9 each, exactly 45.
				for(int i=0; i < EnemyGenerateCounter/5 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/5 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/5 ;i++){
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/5 ;i++){
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
				
				for(int i=0;i < EnemyGenerateCounter/5 ;i++){
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			
			
			else if(EnemyGenerateCounter > 50  && EnemyGenerateCounter <=70){
				
				// From 51 to 70, each pass creates one of each of six types. Level 10's 57 gives 9
				// passes, 54 enemies.
				for(int i=0; i < EnemyGenerateCounter/6 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[5] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			//// Another Level
			else if(EnemyGenerateCounter > 70  && EnemyGenerateCounter <=100){
				
				// From 71 to 100, each pass creates seven types. Level 24's 100 gives 14 passes
				// and 98 enemies.
				for(int i=0; i < EnemyGenerateCounter/7 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();

					
					tempGameObject = Instantiate(EnemyList[5] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					// Prefab 6 first appears in this bracket, with the same 2.3–2.5 range as
					// prefabs 4 and 5.
					tempGameObject = Instantiate(EnemyList[6] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}
			//// Another Lvel
			
			else if(EnemyGenerateCounter > 100  && EnemyGenerateCounter <=150){
				
				// From 101 to 150, each pass creates eight types. Level 28's 145 gives 18 passes,
				// 144 enemies.
				for(int i=0; i < EnemyGenerateCounter/8 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					tempGameObject = Instantiate(EnemyList[5] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[6] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					// Prefab 7 is drawn from 2.5–2.7, above all earlier types.
					tempGameObject = Instantiate(EnemyList[7] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.5f,2.7f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}

			//// Another Lvel  More than 150
			
			else if(EnemyGenerateCounter > 150 ){
				
				Debug.Log ("Enemy are More than 150");

				// Above 150, each pass creates nine types. Level 29's 173 gives 19 passes and 171
				// enemies, and level 30's 203 gives 22 passes and 198.
				for(int i=0; i < EnemyGenerateCounter/9 ;i++){
					
					tempGameObject = Instantiate(EnemyList[0] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (0.6f,1.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[1] , transform.position , transform.rotation) as GameObject;
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1f,2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[2] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.5f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[3] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (1.7f,2.3f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[4] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					tempGameObject = Instantiate(EnemyList[5] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					tempGameObject = Instantiate(EnemyList[6] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.3f,2.5f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
					
					tempGameObject = Instantiate(EnemyList[7] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.5f,2.7f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();


					// Prefab 8 appears only in this bracket and is the fastest, at 2.7–3.2.
					tempGameObject = Instantiate(EnemyList[8] , transform.position , transform.rotation) as GameObject;
					
					
					tempGameObject.SetActive(false);
					
					tempGameObject.GetComponent<EnimyAI>().MovementSpeed = Random.Range (2.7f,3.2f);
					
					GeneratedEnemyList.Add(tempGameObject);
					
					
					yield return new WaitForEndOfFrame();
					
				}
				
			}


			
		}


		Debug.Log("Final Enemy Count :" + GeneratedEnemyList.Count);
		
		// Uses the actual pool size rather than EnemyGenerateCounter, so the dropped remainder
		// does not count toward the target. The static field is assigned before UpdateEnemyTarget
		// is called.
		PlayerController.enemyTarget = GeneratedEnemyList.Count;
		Obj_PlayerController_script.UpdateEnemyTarget();

		
		// The first release happens as soon as the pool is complete; each later one follows
		// through the Invoke inside generateEnemy.
		generateEnemy ();

	}

	/// <summary>
	/// Releases one pooled enemy and schedules the next call. Each call that finds the list
	/// non-empty queues exactly one more Invoke, so a single chain runs. Any extra outside call
	/// starts a second, parallel chain over the same list.
	/// </summary>
	public void generateEnemy(){
		
		// An empty list ends the chain. CancelInvoke also clears any other pending generateEnemy
		// invokes on this component.
		if(GeneratedEnemyList.Count == 0){
			
			CancelInvoke("generateEnemy");
			return;
			
		}
		
		// The int Random.Range excludes its upper bound, so the index is always in 0..Count-1.
		// With 3 enemies left, it is 0, 1 or 2.
		int index = Random.Range(0,GeneratedEnemyList.Count);
		
		tempGameObject = GeneratedEnemyList[index];
		
		// Removing the entry ensures the enemy is never activated twice and lets the count reach
		// zero.
		GeneratedEnemyList.RemoveAt(index);
		
		int tempIndex = Random.Range(0,EnemySpawnPoint.Length);
		
		// The position is set while the enemy is still inactive, so it first appears at the chosen
		// spawn point.
		tempGameObject.transform.position = EnemySpawnPoint[tempIndex].position;
		
		tempGameObject.SetActive(true);


		// A new delay is drawn each time. The call that releases the last enemy still schedules
		// one more, which then hits the empty check and cancels.
		Invoke ("generateEnemy", Random.Range (EnemyGeneraorIntervalMin, EnemyGeneraorIntervalMax));



	}

	/// <summary>
	/// Maps SubLevelSelectionCounter values 1 to 30 to an enemy count for each scene. The counts
	/// grow with the level, pushing later levels into brackets with more prefab types. Unmatched
	/// values and other scenes leave EnemyGenerateCounter untouched.
	/// </summary>
	public void checkForSubLevel(){


		if (Application.loadedLevelName == "_PlayArea") {

			switch (SubLevelSelectionCounter) {

			case 1:

				// Levels 1 and 2 stay in the single-type bracket.
				EnemyGenerateCounter = 5;

				break;

			case 2:

				EnemyGenerateCounter = 8;

				break;

			case 3:

				EnemyGenerateCounter = 12;

				break;

			case 4:

				EnemyGenerateCounter = 15;

				break;
			case 5:

				EnemyGenerateCounter = 18;

				break;

			case 6:

				// A count of 20 is the top of the two-type bracket, giving exactly 10 of each.
				EnemyGenerateCounter = 20;

				break;

			case 7:

				EnemyGenerateCounter = 23;

				break;

			case 8:

				EnemyGenerateCounter = 25;

				break;

			case 9:

				EnemyGenerateCounter = 28;

				break;

			case 10:

				// A count of 30 is the top of the three-type bracket, giving 10 of each.
				EnemyGenerateCounter = 30;

				break;

			case 11:

				EnemyGenerateCounter = 33;

				break;

			case 12:

				EnemyGenerateCounter = 35;

				break;


			case 13:

				EnemyGenerateCounter = 38;

				break;

			case 14:

				// A count of 40 gives exactly 10 of each of four types.
				EnemyGenerateCounter = 40;

				break;

			case 15:

				EnemyGenerateCounter = 43;

				break;

			case 16:

				EnemyGenerateCounter = 45;

				break;

			case 17:

				EnemyGenerateCounter =48;

				break;


			case 18:
				
				// From level 18 on, counts pass 50 and move to the six-type path; 55 gives 9 each,
				// 54 enemies.
				EnemyGenerateCounter =55;
				
				break;

			case 19:
				
				EnemyGenerateCounter =59;
				
				break;

			case 20:
				
				EnemyGenerateCounter =66;
				
				break;

			case 21:
				
				EnemyGenerateCounter =71;
				
				break;

			case 22:
				
				EnemyGenerateCounter =77;
				
				break;

			case 23:
				
				EnemyGenerateCounter =84;
				
				break;

			case 24:
				
				EnemyGenerateCounter =92;
				
				break;

			case 25:
				
				EnemyGenerateCounter =100;
				
				break;
			case 26:
				
				EnemyGenerateCounter =111;
				
				break;
			case 27:
				
				EnemyGenerateCounter =121;
				
				break;
			case 28:
				
				EnemyGenerateCounter =132;


				break;
			case 29:
				
				EnemyGenerateCounter =148;
				
				break;
			case 30:
				
				// A count of 200 gives 33 of each of six types, 198 enemies.
				EnemyGenerateCounter =200;
				
				break;


			}

		}



		/// 2nd theme greveyard

		else if (Application.loadedLevelName == "_PlayArea_2") {
			
			switch (SubLevelSelectionCounter) {
				
			case 1:
				
				// The second scene starts higher. Its level 1 count of 10 is still single-type,
				// while level 2's 17 already uses two types, 8 each, 16 enemies.
				EnemyGenerateCounter = 10;
				
				break;
				
			case 2:
				
				EnemyGenerateCounter = 17;
				
				break;
				
			case 3:
				
				EnemyGenerateCounter = 22;
				
				break;
				
			case 4:
				
				EnemyGenerateCounter = 27;
				
				break;
			case 5:
				
				EnemyGenerateCounter = 35;
				
				break;
				
			case 6:
				
				EnemyGenerateCounter = 41;
				
				break;
				
			case 7:
				
				EnemyGenerateCounter = 45;
				
				break;
				
			case 8:
				
				// A count of 51 is the first in the six-type interleaved bracket, giving 8 passes
				// and 48 enemies.
				EnemyGenerateCounter = 51;
				
				break;
				
			case 9:
				
				EnemyGenerateCounter = 54;
				
				break;
				
			case 10:
				
				EnemyGenerateCounter = 57;
				
				break;
				
			case 11:
				
				EnemyGenerateCounter = 61;
				
				break;
				
			case 12:
				
				EnemyGenerateCounter = 66;
				
				break;
				
				
			case 13:
				
				EnemyGenerateCounter = 69;
				
				break;
				
			case 14:
				
				EnemyGenerateCounter = 72;
				
				break;
				
			case 15:
				
				EnemyGenerateCounter = 76;
				
				break;
				
			case 16:
				
				EnemyGenerateCounter = 79;
				
				break;
				
			case 17:
				
				EnemyGenerateCounter =81;
				
				break;
				
				
			case 18:
				
				EnemyGenerateCounter =83;
				
				break;
				
			case 19:
				
				EnemyGenerateCounter =86;
				
				break;
				
			case 20:
				
				EnemyGenerateCounter =90;
				
				break;
				
			case 21:
				
				EnemyGenerateCounter =93;
				
				break;
				
			case 22:
				
				EnemyGenerateCounter =97;
				
				break;
				
			case 23:
				
				EnemyGenerateCounter =99;
				
				break;
				
			case 24:
				
				EnemyGenerateCounter =100;
				
				break;
				
			case 25:
				
				// A count of 103 crosses into the eight-type bracket, giving 12 passes and 96
				// enemies.
				EnemyGenerateCounter =103;
				
				break;
			case 26:
				
				EnemyGenerateCounter =118;
				
				break;
			case 27:
				
				EnemyGenerateCounter =132;
				
				break;
			case 28:
				
				EnemyGenerateCounter =145;
				
				
				break;
			case 29:
				
				EnemyGenerateCounter =173;
				
				break;
			case 30:

				// A count of 203 is past 150, so nine types are used: 22 passes, 198 enemies.
				EnemyGenerateCounter =203;

				Debug.Log("Level 30");
				
				break;
				
				
			}
			
		}

		//end 2nd theme

	}

	// Update is called once per frame
	void Update () {
	
	}
}
