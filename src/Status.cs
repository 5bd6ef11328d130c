using UnityEngine;

namespace mysc
{
	/// <summary>
	/// Whether this animal is dead; the tutorial waits for its target through the static flag.
	/// </summary>
	public class Status : MonoBehaviour {

		public bool AnimalisDead;
		public static bool ForTheIntroLevelAnimDead;

		void Start () {
			ForTheIntroLevelAnimDead = false;
		}
	}
}
