/*
 * Makes a Light flicker by drifting its local position and intensity between randomly chosen
 * target states. Start records the rest position and intensity. Whenever the countdown reaches
 * zero, flickeringStep snaps to the current target, makes it the new previous state, and picks a
 * fresh interval, intensity multiplier and offset inside a sphere of movementRadius. Between
 * switches it blends the previous and next states using CubeInterp weights.
 */
using UnityEngine;

   public class LightFlickering:MonoBehaviour
    {

        public float movementRadius = 0.2f ;

        public float minIntencityMultiplier = 0.8f;
        public float maxIntencityMultiplier = 1.2f;
        public float averageFlickeringInterval = 0.2f;

        /// <summary>
        /// Fractional spread of the interval: with the defaults, each interval is drawn from 0.2 *
        /// 0.7 = 0.14 to 0.2 * 1.3 = 0.26 seconds.
        /// </summary>
        public float flickeringIntervalPlusMinusPercentFromAverage = 0.3f;

        Vector3 startLocalPosition;
        float startLightIntencity;

        float prevLightIntencity;
        float nextLightIntencity;

        float timeLeftForNextState;
        float curTimeIntervalLength;

        Vector3 prevStateLocalPosition;
        Vector3 nextStateLocalPosition;

        void Start()
        {

            startLocalPosition = gameObject.transform.localPosition;
            startLightIntencity =  gameObject.GetComponent<Light>().intensity;
            nextLightIntencity = startLightIntencity;

            prevStateLocalPosition = startLocalPosition;
            nextStateLocalPosition = startLocalPosition;
            // A zero countdown makes the first Update pick a target immediately.
            timeLeftForNextState = 0.0f;
        }

        void Update()
        {
            flickeringStep();
        }

        void flickeringStep()
        {
            timeLeftForNextState -= Time.deltaTime;

            if (timeLeftForNextState <= 0)
            {
                gameObject.transform.localPosition = nextStateLocalPosition;
                gameObject.GetComponent<Light>().intensity = nextLightIntencity;

                prevLightIntencity = nextLightIntencity;
                prevStateLocalPosition = nextStateLocalPosition;

                curTimeIntervalLength = Random.Range(averageFlickeringInterval * (1.0f - flickeringIntervalPlusMinusPercentFromAverage),
                                   averageFlickeringInterval * (1.0f + flickeringIntervalPlusMinusPercentFromAverage));

                timeLeftForNextState = curTimeIntervalLength;

                nextLightIntencity = startLightIntencity * Random.Range(minIntencityMultiplier, maxIntencityMultiplier);
                nextStateLocalPosition = startLocalPosition +
                                            movementRadius * Random.insideUnitSphere;
            }
            else
            {
                // t runs from 1 just after a switch down toward 0, so the weight on the previous
                // state shrinks and the next state takes over.
                float t = timeLeftForNextState/curTimeIntervalLength ;

                //interp
                float interpCoeffPrev = CubeInterp.getFloat(t);
                float interpCoeffNext = 1.0f - interpCoeffPrev;

                gameObject.transform.localPosition = prevStateLocalPosition * interpCoeffPrev + nextStateLocalPosition * interpCoeffNext;
                gameObject.GetComponent<Light>().intensity = prevLightIntencity * interpCoeffPrev + nextLightIntencity * interpCoeffNext;
            }
        }

}
