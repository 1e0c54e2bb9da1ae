/// <summary>
/// Fades this object's Light toward highIntensity while On is set and toward 0 otherwise, starting
/// dark. Each frame Lerp closes fadeSpeed × deltaTime of the gap, about 3% at 60 fps with the
/// default 2.
/// </summary>
public class LightController : UnityEngine.MonoBehaviour 
{
	public bool On;
	
	public float fadeSpeed = 2f;
	public float highIntensity = 2f;
	
	float targetIntensity;

	void Start () 
	{
		//Fade all the lights out when game starts
		
		light.intensity = 0f;
	}
	
	void Update () 
	{
		
		if(On == true)
		{
			light.intensity = UnityEngine.Mathf.Lerp(light.intensity, highIntensity, fadeSpeed * UnityEngine.Time.deltaTime);
		}
		else
		{
			light.intensity = UnityEngine.Mathf.Lerp(light.intensity, 0f, fadeSpeed * UnityEngine.Time.deltaTime);
		}
		
	}
}
