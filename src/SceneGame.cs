/*
 * Drives the enemy spawn schedule of a play session as a chain of coroutines polled by Update.
 * Each coroutine instantiates prefabs on timed waits and raises a completion flag at its end.
 * Update clears that flag and starts the next stage, so stages run one after another rather than
 * overlapping. Static level and bonus fields are shared with other classes. The endLEVEL flags,
 * which nothing in this class sets true, start the bonus rounds between stages. After the last
 * stage the cycle restarts at level one with a faster time scale.
 */
using UnityEngine;
using System.Collections;

using GoogleMobileAds.Api;

public class SceneGame : MonoBehaviour {

	/// <summary>
	/// Current stage number. Start and the final stage reset it to 1, and each finished bonus round
	/// adds one, so it picks which branch Update takes next.
	/// </summary>
	public static int LEVEL = 1;
	/// <summary>
	/// Counts completed waves of WaitL1S1B1, five per run; reset to 0 on Start and on each loop.
	/// </summary>
	public static int LEVEL1 = 0;
	public static int BONUS = 0;

	/// <summary>
	/// True while a bonus round coroutine is running, from its first step until its end.
	/// </summary>
	public static bool BONUSLive = false;
	public static bool endLEVEL1 = false;
	public static bool endLEVEL2 = false;
	public static bool endLEVEL3=false;

	public GameObject L1S1B1;
	public GameObject L1S1B2;
	public GameObject L1S1B3;
	public GameObject L1Buom;
	public GameObject Bonus;
	private bool L1S1B1Cp = false;

	/// <summary>
	/// Delay between spawns within a wave; the next field is the pause before the boss after the
	/// last wave.
	/// </summary>
	private float L1S1B1TimeMid = 1.0f;
	private float L1S1B1Time = 2.0f;
	
	private bool flagBonus1Cp = false;

	private bool flagBonus3Cp = false;

	public GameObject BossALevel1;

	
	public GameObject S1B1;
	private bool S1B1Cp = false;
	
	private float S1B1TimeMid = 0.7f;
	private float S1B1Time = 1.0f;
	
	public GameObject S2B1;
	public GameObject S2B1N1;
	private bool S2B1Cp = false;
	
	private float S2B1TimeMid = 0.7f;
	private float S2B1Time = 3.0f;
	
	public GameObject S3B1;
	public GameObject S3B2;
	private bool S3B1Cp = false;
	
	private float S3B1TimeMid = 0.7f;
	private float S3B1Time = 3.0f;
	
	public GameObject S4B1;
	public GameObject S4B2;
	public GameObject S4B3;
	private bool S4B1Cp = false;
	
	private float S4B1TimeMid = 0.7f;
	private float S4B1Time = 3.0f;
	
	public GameObject S5B1;
	public GameObject S5B2;
	public GameObject S5B3;
	private bool S5B1Cp = false;
	
	private float S5B1TimeMid = 0.7f;
	private float S5B1Time = 5.0f;
	
	
	private bool S6B1Cp = false;
	private float S6B1TimeMid = 1.0f;
	private float S6B1Time = 2.0f;


	public GameObject L4S1N1;
	public GameObject L4S1N2;
	private bool L4S1Cp = false;
	
	private float L4S1TimeMid = 1.0f;
	private float L4S1Time = 2.0f;

	public GameObject L4S1Bu1;
	
	public GameObject L4S2;
	
	private float L4S2TimeMid = 2.0f;
	private float L4S2Time = 3.0f;

	public GameObject L4S3;

	private float L4S3TimeMid = 2.0f;
	private float L4S3Time = 3.0f;

	public GameObject L4S4N1;
	public GameObject L4S4N2;

	private float L4S4TimeMid = 2.0f;
	private float L4S4Time = 3.0f;

	public GameObject L4S5N1;
	public GameObject L4S5N2;
	public GameObject L4S5Bu1;
	public GameObject L4S5Bu2;

	private float L4S5TimeMid = 2.0f;
	private float L4S5Time = 3.0f;

	public GameObject L4S6N2;

	
	public GameObject L4S7N1;
	public GameObject L4S7N2;
	public GameObject L4S8N2;

	public GameObject L4S9N1;
	public GameObject L4S9N2;
	public GameObject L4S9Bu1;

	private float L4S9TimeMid = 1.0f;
	private float L4S9Time = 1.0f;

	/// <summary>
	/// Shared interstitial instance, replaced each time Start runs.
	/// </summary>
	public static InterstitialAd interstitial;

	void Start () {


		// Resets the speed-up from earlier loops, since the static TimeScale keeps its value
		// across scene loads.
		Time.timeScale=1.0f;
		VariableStatic.TimeScale=1.0f;
		VariableStatic.gameOver=false;
		
		LEVEL1 = 0;
		LEVEL = 1;
		BONUS=0;
		BONUSLive = false;

		endLEVEL1 = false;
		endLEVEL2 = false;
		endLEVEL3=false;
		
		// LEVEL was set to 1 just above, so the first wave always starts here.
		if (LEVEL == 1) {

			StartCoroutine(WaitL1S1B1());
		}
		GoogleAnalytics.LogScreen("Game Play");
		RequestInterstitial();
	}

	private void RequestInterstitial()
	{

		string adUnitId = "YOUR_AD_UNIT_ID";

		interstitial = new InterstitialAd(adUnitId);

		// Builds a request with no targeting options and starts loading; this class never shows
		// the ad.
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	void Update () {
		// Nothing advances once the game is over: coroutines already running keep going, but no
		// next stage is started.
		if(!VariableStatic.gameOver){
			// Each flag is cleared before its coroutine starts, so a flag that is true for one
			// frame starts exactly one coroutine.
			if(endLEVEL1){
				endLEVEL1=false;
				StartCoroutine(WaitBonus1());			
			}
			// flagBonus1Cp is set by WaitBonus1 after LEVEL++, so LEVEL tells which bonus just
			// ended: 2 repeats the mixed waves, and 3 starts the S1 to S5 chain.
			if(flagBonus1Cp && LEVEL==2){
				flagBonus1Cp=false;
				StartCoroutine(WaitL1S1B1());
			}
			
			if(endLEVEL2){
				endLEVEL2=false;
				StartCoroutine(WaitBonus1());			
			}
			if(flagBonus1Cp && LEVEL==3){
				flagBonus1Cp=false;
				StartCoroutine(WaitS1B1());
			}
			
			if(S1B1Cp){
				S1B1Cp=false;
				StartCoroutine(WaitS2B1());
			}
			
			
			// Each S stage starts the next one and drops one extra L1Buom between them.
			if(S2B1Cp){
				S2B1Cp=false;
				Instantiate(L1Buom);
				StartCoroutine(WaitS3B1());
			}
			if(S3B1Cp){
				S3B1Cp=false;
				Instantiate(L1Buom);
				StartCoroutine(WaitS4B1());
			}
			if(S4B1Cp){
				S4B1Cp=false;
				Instantiate(L1Buom);
				StartCoroutine(WaitS5B1());
			}
			if(S5B1Cp){
				S5B1Cp=false;
				StartCoroutine(WaitS6B1());
				Instantiate(BossALevel1);
			}
			
			if(endLEVEL3){
				endLEVEL3=false;
				StartCoroutine(WaitBonus3());			
			}
			if(flagBonus3Cp){
				flagBonus3Cp=false;
				StartCoroutine(WaitL4S1N1());
			}
			

			// End of the full cycle: stage values go back to level one and the time scale grows by
			// 0.2, e.g. 1.0, then 1.2, then 1.4. This shortens every WaitForSeconds in later
			// loops, since those waits use scaled time.
			if(L4S1Cp){
				L4S1Cp=false;
				LEVEL1 = 0;
				LEVEL = 1;
				BONUS=0;
				VariableStatic.TimeScale+=0.2f;
				Time.timeScale=VariableStatic.TimeScale;
				StartCoroutine(WaitL1S1B1());
			}

		}
	}
	
	/// <summary>
	/// Spawns 5 waves of 5 random enemies, one every L1S1B1TimeMid seconds, then a boss after
	/// L1S1B1Time seconds. At LEVEL 2 the range widens to 0 to 3, so L1Buom can appear;
	/// Random.Range with ints excludes the upper bound.
	/// </summary>
	IEnumerator WaitL1S1B1(){
		L1S1B1Cp=false;
		
		for(int j=0;j<5;j++){
			
			for(int i=0;i<5;i++){
				int r = Random.Range(0,3);
				if(LEVEL==2){
					r = Random.Range(0,4);
				}
				if(r==0){
					Instantiate(L1S1B1);
				}
				else if(r==1){
					
					Instantiate(L1S1B2);
				}else if(r==2){
					Instantiate(L1S1B3);
				}else {
					Instantiate(L1Buom);
				}
				yield return new WaitForSeconds(L1S1B1TimeMid);
			}
			// One wave done; after the outer loop LEVEL1 has grown by 5.
			LEVEL1++;
		}
		
		yield return new WaitForSeconds(L1S1B1Time);
		Instantiate(BossALevel1);
		L1S1B1Cp=true;
	}
	
	/// <summary>
	/// Bonus round: shows the Bonus object and waits 3 seconds. It then spawns 50 random enemies
	/// 0.3 seconds apart and raises LEVEL after a 4 second pause.
	/// </summary>
	IEnumerator WaitBonus1(){

		BONUSLive=true;
		
		// Cleared first so Update cannot react to the previous round's flag while this one runs.
		flagBonus1Cp = false;
		Instantiate(Bonus);
		yield return new WaitForSeconds(3.0f);

		for(int j=0;j<5;j++){
			for(int i=0;i<10;i++){
				int r = Random.Range(0,3);
				if(LEVEL==2){
					r = Random.Range(0,4);
				}
				if(r==0){
					Instantiate(L1S1B1);
				}
				else if(r==1){
				
					Instantiate(L1S1B2);
				}else if(r==2){
					Instantiate(L1S1B3);
				}else {
					Instantiate(L1Buom);
				}
				yield return new WaitForSeconds(0.3f);
			}
		}
		yield return new WaitForSeconds(4.0f);
		LEVEL++;
		flagBonus1Cp=true;
		BONUSLive=false;
	}
	
	
	
	IEnumerator initLevel1(){
		L1S1B1Cp=false;
		for(int i=0;i<5;i++){
			StartCoroutine(WaitL1S1B1());
			yield return new WaitForSeconds(L1S1B1Time);
		}
		
		L1S1B1Cp=true;
	}
	
	IEnumerator WaitS1B1(){
		S1B1Cp=false;
		
		for(int i=0;i<5;i++){
			Instantiate(this.S1B1);
			yield return new WaitForSeconds(S1B1TimeMid);
			
		}
		yield return new WaitForSeconds(S1B1Time);
		S1B1Cp=true;
	}
	
	IEnumerator WaitS2B1(){
		S2B1Cp=false;
		for(int i=0;i<5;i++){
			Instantiate(this.S2B1);
			Instantiate(this.S2B1N1);
			yield return new WaitForSeconds(S2B1TimeMid);
		}
		yield return new WaitForSeconds(S2B1Time);
		S2B1Cp=true;
	}
	
	IEnumerator WaitS3B1(){
		S3B1Cp=false;
		for(int i=0;i<5;i++){
			Instantiate(this.S3B1);
			Instantiate(this.S3B2);
			yield return new WaitForSeconds(S3B1TimeMid);
		}
		yield return new WaitForSeconds(S3B1Time);
		S3B1Cp=true;
	}
	
	IEnumerator WaitS4B1(){
		S4B1Cp=false;
		for(int i=0;i<5;i++){
			Instantiate(this.S4B1);
			Instantiate(this.S4B2);
			Instantiate(this.S4B3);
			yield return new WaitForSeconds(S4B1TimeMid);
		}
		yield return new WaitForSeconds(S4B1Time);
		S4B1Cp=true;
	}
	
	IEnumerator WaitS5B1(){
		S5B1Cp=false;
		
		for(int i=0;i<5;i++){
			Instantiate(this.S5B1);
			Instantiate(this.S5B2);
			Instantiate(this.S5B3);
			yield return new WaitForSeconds(S5B1TimeMid);
		}
		yield return new WaitForSeconds(S5B1Time);
		S5B1Cp=true;
		
	}
	
	
	/// <summary>
	/// Spawns 10 L1Buom one S6B1TimeMid apart. It raises no flag, so the chain waits for endLEVEL3
	/// to go on.
	/// </summary>
	IEnumerator WaitS6B1(){
		for(int i=0;i<10;i++){
			
			Instantiate(L1Buom);
			yield return new WaitForSeconds(S6B1TimeMid);
		}
		yield return new WaitForSeconds(S6B1Time);
	}
	
	
	/// <summary>
	/// Like WaitBonus1 but with 100 spawns, always drawing from all four prefabs.
	/// </summary>
	IEnumerator WaitBonus3(){
		
		BONUSLive=true;
		
		flagBonus3Cp = false;
		Instantiate(Bonus);
		yield return new WaitForSeconds(3.0f);
		
		for(int j=0;j<5;j++){
			for(int i=0;i<20;i++){
				int r = Random.Range(0,4);

					if(r==0){
						Instantiate(L1S1B1);
					}
					else if(r==1){
						
						Instantiate(L1S1B2);
					}else if(r==2){
						Instantiate(L1S1B3);
					}else {
						Instantiate(L1Buom);
					}

				yield return new WaitForSeconds(0.3f);
			}
		}
		yield return new WaitForSeconds(4.0f);
		LEVEL++;
		flagBonus3Cp=true;
		BONUSLive=false;
	}
	
	/// <summary>
	/// Long scripted stage: eight groups of five spawns with pauses, then a boss, then ten grouped
	/// spawns. After a final 8 second wait it sets L4S1Cp, which makes Update restart the cycle.
	/// </summary>
	IEnumerator WaitL4S1N1(){
		L4S1Cp=false;
		
		for(int i=0;i<5;i++){
			Instantiate(L4S1N1);
			Instantiate(L4S1N2);
			// Only the first three rows add L4S1Bu1.
			if(i<3){
				Instantiate(L4S1Bu1);
			}
			yield return new WaitForSeconds(L4S1TimeMid);
		}
		yield return new WaitForSeconds(L4S1Time);
		
		for(int i=0;i<5;i++){
			Instantiate(L4S2);
			yield return new WaitForSeconds(L4S2TimeMid);
		}
		yield return new WaitForSeconds(L4S2Time);
		
		for(int i=0;i<5;i++){
			Instantiate(L4S3);
			yield return new WaitForSeconds(L4S3TimeMid);
		}
		yield return new WaitForSeconds(L4S3Time);
		
	
		for(int i=0;i<5;i++){
			Instantiate(L4S4N1);
			Instantiate(L4S4N2);
			yield return new WaitForSeconds(L4S4TimeMid);
		}
		yield return new WaitForSeconds(L4S4Time);

		for(int i=0;i<5;i++){
			Instantiate(L4S5N1);
			Instantiate(L4S5N2);
			Instantiate(L4S5Bu1);
			Instantiate(L4S5Bu2);
			yield return new WaitForSeconds(L4S5TimeMid);
		}
		yield return new WaitForSeconds(L4S5Time);
		
		for(int i=0;i<5;i++){
			Instantiate(L4S5N1);
			Instantiate(L4S6N2);
			Instantiate(L4S5Bu1);
			Instantiate(L4S5Bu2);
			yield return new WaitForSeconds(L4S5TimeMid);
		}
		yield return new WaitForSeconds(L4S5Time);

		for(int i=0;i<5;i++){
			Instantiate(L4S7N1);
			Instantiate(L4S7N2);
			Instantiate(L4S5Bu1);
			Instantiate(L4S5Bu2);
			yield return new WaitForSeconds(L4S5TimeMid);
		}
		yield return new WaitForSeconds(L4S5Time);

		for(int i=0;i<5;i++){
			Instantiate(L4S7N1);
			Instantiate(L4S8N2);
			Instantiate(L4S5Bu1);
			Instantiate(L4S5Bu2);
			yield return new WaitForSeconds(L4S5TimeMid);
		}
		yield return new WaitForSeconds(L4S5Time);
		
		Instantiate(BossALevel1);
		
		for(int i=0;i<10;i++){
			Instantiate(L4S9N1);
			Instantiate(L4S9N2);
			Instantiate(L4S9Bu1);
			yield return new WaitForSeconds(L4S9TimeMid);
		}
		yield return new WaitForSeconds(L4S9Time);

		yield return new WaitForSeconds(8.0f);
		L4S1Cp=true;
	}
	
	
}
