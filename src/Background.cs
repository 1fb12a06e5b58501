/*
 * Picks which of the ground objects to show when the scene starts and records the matching
 * BackgroundsEnum in MatchPlay.currentBackground. Every ground is turned off first, then one is
 * turned on according to the parent mode: at random in tournament mode, by groundIDReference in
 * arcade mode, fixed per gully level, and the first ground otherwise.
 */
using UnityEngine;

public class Background : MonoBehaviour {
	public GameObject[] grounds = new GameObject[3];

	/// <summary>
	/// Read only in arcade mode; it is 1-based, so 1 selects grounds[0], and it must lie between 1
	/// and grounds.Length.
	/// </summary>
	public static int groundIDReference;
	// Use this for initialization
	void Start () {
		ChooseGround();
	}

	void ChooseGround(){
		for(int i=0; i<grounds.Length; i++){
			grounds[i].SetActive(false);
		}
		
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode){
			// Random.Range with int arguments excludes the upper bound, so with three grounds this
			// gives 0, 1 or 2; any value above 1 maps to Background03.
			int groundID = Random.Range(0, grounds.Length);
			Debug.Log("Random Ground ID: " + groundID);
			
			if(groundID == 0){
				grounds[groundID].SetActive(true);
				MatchPlay.currentBackground = BackgroundsEnum.Background01;
			}
			else if(groundID == 1){
				grounds[groundID].SetActive(true);
				MatchPlay.currentBackground = BackgroundsEnum.Background02;
			}
			else{
				grounds[groundID].SetActive(true);
				MatchPlay.currentBackground = BackgroundsEnum.Background03;
			}
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode){
			grounds[groundIDReference-1].SetActive(true);

			if(groundIDReference == 1){
				MatchPlay.currentBackground = BackgroundsEnum.Background01;
			}
			else if(groundIDReference == 2){
				MatchPlay.currentBackground = BackgroundsEnum.Background02;
			}
			else{
				MatchPlay.currentBackground = BackgroundsEnum.Background03;
			}
			
			Debug.Log("Ground Chosen: " + MatchPlay.currentBackground + ", GroundRefID: " + groundIDReference);
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode && GameConstants.currentMode == ModesEnum.Gully1){
			grounds[0].SetActive(true);
			MatchPlay.currentBackground = BackgroundsEnum.Background01;
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode && GameConstants.currentMode == ModesEnum.Gully2){
			grounds[1].SetActive(true);
			MatchPlay.currentBackground = BackgroundsEnum.Background02;
		}
		else if(GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode && GameConstants.currentMode == ModesEnum.Gully3){
			grounds[2].SetActive(true);
			MatchPlay.currentBackground = BackgroundsEnum.Background03;
		}
		else{
			grounds[0].SetActive(true);
			MatchPlay.currentBackground = BackgroundsEnum.Background01;
		}

		Debug.Log("Ground Chosen: " + MatchPlay.currentBackground);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
