using UnityEngine;

public class SetRPMFromCarRCC_V3 : MonoBehaviour {

    public enum ReleaseGasPedal{
        True,
        False
    }
    public ReleaseGasPedal releaseGasPedalAtShifting;

    public RCC_CarControllerV3 rccV3;
    public RealisticEngineSound_mobile res;

    private AudioClip noneClip;

    private GameObject car;
    private GameObject rccEngineOn;
    private GameObject rccEngineOff;
    private GameObject rccEngineIdle;
    private GameObject rccEngineReverse;

    private float gasPedalSensity = 0.01f;

	private void Start () {

        car = transform.root.gameObject;

        rccV3 = car.GetComponent<RCC_CarControllerV3>();

        res = gameObject.GetComponent<RealisticEngineSound_mobile>();
        res.maxRPMLimit = rccV3.maxEngineRPM;

        rccV3.engineClipOn = noneClip;
        rccV3.engineClipOff = noneClip;
        rccV3.engineClipIdle = noneClip;

        rccEngineOn = car.transform.Find("All Audio Sources/Engine Sound On AudioSource").gameObject;
        rccEngineOn.GetComponent<AudioSource>().clip = noneClip;

        rccEngineOff = car.transform.Find("All Audio Sources/Engine Sound Off AudioSource").gameObject;
        rccEngineOff.GetComponent<AudioSource>().clip = noneClip;

        rccEngineIdle = car.transform.Find("All Audio Sources/Engine Sound Idle AudioSource").gameObject;
        rccEngineIdle.GetComponent<AudioSource>().clip = noneClip;

        rccEngineReverse = car.transform.Find("All Audio Sources/Reverse Sound AudioSource").gameObject;
        rccEngineReverse.GetComponent<AudioSource>().clip = noneClip;

        res.carMaxSpeed = rccV3.maxspeed;
	}
	
	private void Update () {

        if (rccV3 != null)
        {
            res.engineCurrentRPM = rccV3.engineRPM;
            res.carCurrentSpeed = rccV3.speed;
            res.isShifting = rccV3.changingGear;

            if (releaseGasPedalAtShifting == ReleaseGasPedal.True)
            {
                if (rccV3.gasInput >= gasPedalSensity)
                {
                    if (rccV3.changingGear)
                        res.gasPedalPressing = false;
                    else
                        res.gasPedalPressing = true;
                }

                if (rccV3.gasInput < gasPedalSensity && rccV3.gasInput > -gasPedalSensity)
                    res.gasPedalPressing = false;

                if (rccV3.direction == -1)
                {
                    if (rccV3.gasInput <= -gasPedalSensity)
                        res.gasPedalPressing = true;

                    if (rccV3.changingGear)
                        res.gasPedalPressing = false;

                    if (res.enableReverseGear == true)
                    {
                        res.isReversing = true;
                    }
                }
                else
                {
                    res.isReversing = false;
                }

            }
            else
            {
                if (rccV3.gasInput >= gasPedalSensity)
                    res.gasPedalPressing = true;

                if (rccV3.gasInput < gasPedalSensity && rccV3.gasInput > -gasPedalSensity)
                    res.gasPedalPressing = false;

                if (rccV3.direction == -1)
                {
                    if (res.enableReverseGear == true)
                    {
                        res.isReversing = true;
                    }

                    if (rccV3.gasInput <= -gasPedalSensity)
                        res.gasPedalPressing = true;
                }
                else
                {
                    res.isReversing = false;
                }
            }
            
        }
        else
        {
            rccV3 = car.GetComponent<RCC_CarControllerV3>();
        }
	}
    public void ReleaseGasPedalAtShifting()
    {
        releaseGasPedalAtShifting = ReleaseGasPedal.True;
    }
    public void DontReleaseGasPedalAtShifting()
    {
        releaseGasPedalAtShifting = ReleaseGasPedal.False;
    }
}
