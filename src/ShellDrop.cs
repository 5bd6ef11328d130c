using UnityEngine;

/// <summary>
/// The sound and hit effect only work if an AudioSource is on the same object.
/// </summary>
[RequireComponent (typeof (AudioSource))]

public class ShellDrop : MonoBehaviour {
	
	AudioSource audiosource;
	
	public GameObject ParticleHit;
	
	// The list of sound effects to play when the shell falls
	public AudioClip[] Sounds;
	
	void Start() {
		// Make sure an Audiosource Exists
		if (GetComponent<AudioSource>() != null && Sounds != null && Sounds.Length > 0) {
			audiosource = GetComponent<AudioSource>();
		}
	}

	void Update()
	{
		 if (audiosource != null && Sounds != null && Sounds.Length > 0) {
			// Pitch follows the time scale, so slow motion sounds lower. It never goes below 0.5,
			// so a time scale of 0.2 still plays at half pitch.
			audiosource.pitch = Time.timeScale;
			if(audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
		}
	}
	// When this object hits a collider
	void OnCollisionEnter(Collision collision) {
		if (audiosource != null && Sounds != null && Sounds.Length > 0) {
        	audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
		}

        if (ParticleHit)
        {
			GameObject part = Instantiate(ParticleHit, transform.position, transform.rotation);
            // Each spawned effect is removed after three seconds.
            Destroy(part, 3.0f);
        }
	}
}
