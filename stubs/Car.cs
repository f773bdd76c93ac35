// Stand-ins for the car controller and the engine sound: public fields only, no physics or sound.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public float maxEngineRPM = 7000f;
	public float maxspeed = 240f;
	public float engineRPM;
	public float speed;
	public float gasInput;
	public int direction = 1;
	public bool changingGear;
	public AudioClip engineClipOn;
	public AudioClip engineClipOff;
	public AudioClip engineClipIdle;
}

public class RealisticEngineSound_mobile : MonoBehaviour {
	public float maxRPMLimit;
	public float carMaxSpeed;
	public float engineCurrentRPM;
	public float carCurrentSpeed;
	public bool isShifting;
	public bool gasPedalPressing;
	public bool enableReverseGear = true;
	public bool isReversing;
}
