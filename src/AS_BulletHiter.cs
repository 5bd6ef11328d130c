using UnityEngine;

/// <summary>
/// Marks an animal that bullets can hit; Enemy fetches it and calls nothing on it.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {
}
