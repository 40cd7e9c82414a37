/*
 * Spawns audience sprites at two spawn points, reusing hidden objects from a pool before
 * instantiating new copies of the template. SpawnAudience always fills point A and, on about half
 * the calls, also point B. Each spawned object gets a random sprite and a "ResetConstantMove"
 * broadcast, while ReclaimAudience hides objects and returns them to the pool.
 */
using UnityEngine;
using System.Collections;

public class AudienceController : MonoBehaviour {
	
	public Transform spawnPointA;
	public Transform spawnPointB;
	public Sprite[] audienceSprites;
	public GameObject audienceTemplate;

	private ArrayList audienceReusePool = new ArrayList();
	
	void Start () {
	}
	
	void Update () {

	}
	
	/// <summary>
	/// Arguments that are not GameObjects are ignored and never enter the pool.
	/// </summary>
	public void ReclaimAudience(object obj){
		if(obj is GameObject){
			GameObject target = obj as GameObject;
			target.SetActive(false);
			audienceReusePool.Add(target);
		}
	}
	
	/// <summary>
	/// 执行观众的生成
	/// </summary>
	public void SpawnAudience(){
		if (!audienceTemplate) return;
		if (audienceSprites == null || audienceSprites.Length == 0) return;
		if (!spawnPointA || !spawnPointB) return;
		
		// Integer Random.Range excludes the upper bound, so this yields 1 or 2, and only 2 also
		// fills point B.
		int numberToSpawn = Random.Range(1,3); // 每次生成1-2个观众
		
		GameObject newAudienceA = DoSpawn();
		newAudienceA.transform.parent = spawnPointA;
		newAudienceA.transform.localPosition = new Vector3(0,0,0);
		NGUITools.SetActive(newAudienceA,true);
		int target = Random.Range(0,audienceSprites.Length);
		newAudienceA.GetComponent<SpriteRenderer>().sprite = audienceSprites[target];
		
		newAudienceA.BroadcastMessage("ResetConstantMove");
		
		if(numberToSpawn > 1){
			GameObject newAudienceB = DoSpawn();
			newAudienceB.transform.parent = spawnPointB;
			newAudienceB.transform.localPosition = new Vector3(0,0,0);
			target = Random.Range(0,audienceSprites.Length);
			newAudienceB.GetComponent<SpriteRenderer>().sprite = audienceSprites[target];
			NGUITools.SetActive(newAudienceB,true);
			newAudienceB.BroadcastMessage("ResetConstantMove");
		}
	}
	
	/// <summary>
	/// 创建观众物体
	/// </summary>
	private GameObject DoSpawn(){
		if(audienceReusePool.Count > 0){
			// The oldest reclaimed object is taken first, so pooled objects are reused in the
			// order they were returned.
			GameObject tmpObj = audienceReusePool[0] as GameObject;
			audienceReusePool.RemoveAt(0);
			return tmpObj;
		}
		return Instantiate(audienceTemplate) as GameObject;
	}

}
