using UnityEngine;

/// <summary>
/// The jeep's motor in SafariMode: while enabled it drives the jeep on at its MoveSpeed, as
/// vehicleMove moves a vehicle. The scene keeps it off until MakeLevelFail hands over to the player.
/// </summary>
public class AIDriverMotor : vehicleMove {
}
