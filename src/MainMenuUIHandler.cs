/*
 * Empty MonoBehaviour with no fields or methods, so it does nothing when attached.
 */
using UnityEngine;

public class MainMenuUIHandler : MonoBehaviour {
}
