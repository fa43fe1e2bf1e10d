/*
 * An empty MonoBehaviour; the carburant scene attaches it to the object tagged blason.
 */
using UnityEngine;

public class ScoreBlason : MonoBehaviour {
}
