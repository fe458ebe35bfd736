/*
 * Runs a particle effect for two seconds, then stops emission and for 200 frames pulls every live
 * particle toward targetPoint. It then clears the particles and destroys its own object two
 * seconds later. The coroutine starts in OnEnable, so the target must be set before the first wait
 * ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleImploder : MonoBehaviour
{
    public Transform targetPoint;
    private ParticleSystem particleSystem;
    private Coroutine cor;
   
    void OnEnable()
    {
        particleSystem = GetComponent<ParticleSystem>();
        cor = StartCoroutine(Implode());
    }
    
	void OnDisable( ) {
	
		StopCoroutine( cor );

	}

    IEnumerator Implode()
    {
        particleSystem.Clear();
        particleSystem.Simulate(particleSystem.duration);
        
        particleSystem.Play();
        yield return new WaitForSeconds(2.0f);
        particleSystem.emissionRate = 0;
        // Sized once from the particles alive now; GetParticles fills at most this many each
        // frame.
        ParticleSystem.Particle[] particles = new ParticleSystem.Particle[particleSystem.particleCount];
        Debug.Log("1");

        float size = 0.1f;
        for (int i = 0; i < 200; i++)
        {
            int count = particleSystem.GetParticles(particles);
                for (int j = 0; j < count; j++)
                {
                    particles[j].position = Vector3.Lerp(particles[j].position, targetPoint.position, 5.0f * Time.deltaTime);
                    // Both clamp bounds are 0.1, so every particle is set to size 0.1 whatever its
                    // distance.
                    particles[j].size = Mathf.Clamp(size * ( particles[j].position - targetPoint.position ).sqrMagnitude / i, 0.1f, size);
                }

                particleSystem.SetParticles(particles, count);


            yield return null;
        }
        Debug.Log("2");

        particleSystem.Clear();
        yield return new WaitForSeconds(2.0f);
        DestroyObject(gameObject);
    }
}
