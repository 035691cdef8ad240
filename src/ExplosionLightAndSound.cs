/*
 * Flashes the attached Light up and back down over lightFullTime seconds, plays any AudioSource
 * once on spawn, then disables the light and itself. Start captures the inspector intensity as the
 * peak and precomputes the half time. Update builds a tent-shaped parameter that rises from 0 to 1
 * over the first half and falls back to 0 over the second, then shapes it with CubeInterp.
 */
using UnityEngine;

[RequireComponent(typeof(Light))]
    
public class ExplosionLightAndSound : MonoBehaviour
{
    AudioSource audioSource;

    public float lightFullTime = 0.1f;

    float lightCurTime;
    float maxLightIntensity;

    float lightHalfFullTime;
    float rcpLightHalfFullTime;

    void Start()
    {
        audioSource = gameObject.GetComponent<AudioSource>();

        maxLightIntensity = GetComponent<Light>().intensity;
        lightCurTime = 0.0f;
        lightHalfFullTime = lightFullTime * 0.5f;
        rcpLightHalfFullTime = 1.0f / lightHalfFullTime;

        GetComponent<Light>().enabled = true;

        if (audioSource != null)
        {
            // Stopping first makes playback begin from the start of the clip.
            audioSource.Stop();
            audioSource.Play();
        }
    }


    void Update()
    {
        if (GetComponent<Light>() == null)
        {
            enabled = false;
            return;
        }

        lightCurTime += Time.deltaTime;

        if (lightCurTime < lightFullTime)
        {
            float lightInterp;
            float lightHalfInterpParam;

            if (lightCurTime < lightHalfFullTime)
            {
                lightHalfInterpParam = lightCurTime;
            }
            else
            {
                lightHalfInterpParam = lightFullTime - lightCurTime;
            }


            // With lightFullTime 0.1, at 0.075 s the parameter is (0.1 - 0.075) * 20 = 0.5.
            lightHalfInterpParam *= rcpLightHalfFullTime;

            lightInterp = CubeInterp.getFloat(lightHalfInterpParam);
            GetComponent<Light>().intensity = maxLightIntensity * lightInterp;
        }
        else
        {
            GetComponent<Light>().enabled = false;
            enabled = false;
        }
    }
}
