using UnityEngine;

/// <summary>
/// A component that scenes switch on and off; nothing else is called on it.
/// </summary>
public class AIDriverMotor : MonoBehaviour {
}
