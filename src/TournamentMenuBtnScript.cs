/*
 * An empty MonoBehaviour; it declares no members and adds no behaviour.
 */
using UnityEngine;

public class TournamentMenuBtnScript : MonoBehaviour {

	
}
