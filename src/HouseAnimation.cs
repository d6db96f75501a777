/*
 * Flickers eight house lights on and off at random intervals, each on its own schedule, and
 * applies a public alpha value to a lightning sprite. OnEnable restarts the house animation,
 * switches every light off and seeds each light's timing. Update then adds the frame time to all
 * eight timers. Any light whose timer reaches its threshold is toggled, its timer is zeroed and a
 * new threshold is drawn.
 */
using UnityEngine;

public class HouseAnimation : MonoBehaviour {

	public GameObject light_1;
	public GameObject light_2;
	public GameObject light_3;
	public GameObject light_4;
	public GameObject light_5;
	public GameObject light_6;
	public GameObject light_7;
	public GameObject light_8;

	public tk2dSprite lightningSprite;
	/// <summary>
	/// Update copies this into the sprite's alpha every frame; OnEnable zeroes it, and nothing else
	/// in this class writes it.
	/// </summary>
	public float lightningAlpha;

	public Animation selfAnim;

	/// <summary>
	/// For each light, Timer counts seconds since its last toggle, Time is the random delay before
	/// the next toggle, and Counter is "0" while the light is off and "1" while it is on.
	/// </summary>
	float light_1_Timer;
	float light_1_Time;
	string light_1_Counter;
	float light_2_Timer;
	float light_2_Time;
	string light_2_Counter;
	float light_3_Timer;
	float light_3_Time;
	string light_3_Counter;
	float light_4_Timer;
	float light_4_Time;
	string light_4_Counter;
	float light_5_Timer;
	float light_5_Time;
	string light_5_Counter;
	float light_6_Timer;
	float light_6_Time;
	string light_6_Counter;
	float light_7_Timer;
	float light_7_Time;
	string light_7_Counter;
	float light_8_Timer;
	float light_8_Time;
	string light_8_Counter;

	void OnEnable ()
	{
		// Stopping before playing makes each enable restart the animation from its beginning
		// instead of resuming it.
		selfAnim.Stop();
		
		lightningAlpha = 0;

		// All lights start off so that each Counter of "0" set below matches the light's real
		// state.
		light_1.gameObject.SetActive(false);
		light_2.gameObject.SetActive(false);
		light_3.gameObject.SetActive(false);
		light_4.gameObject.SetActive(false);
		light_5.gameObject.SetActive(false);
		light_6.gameObject.SetActive(false);
		light_7.gameObject.SetActive(false);
		light_8.gameObject.SetActive(false);
		
		selfAnim.Play();
		
		// The integer overload excludes 11, so the head start is a whole number from 0 to 10
		// seconds, while Time is a float from 1 to 10. A head start at or above the delay, such as
		// Timer 7 against Time 3.2, switches the light on in the first Update.
		light_1_Timer = Random.Range(0,11);
		light_1_Time = Random.Range(1f,10f);
		light_1_Counter = "0";
		
		light_2_Timer = Random.Range(0,11);
		light_2_Time = Random.Range(1f,10f);
		light_2_Counter = "0";
		
		light_3_Timer = Random.Range(0,11);
		light_3_Time = Random.Range(1f,10f);
		light_3_Counter = "0";
		
		light_4_Timer = Random.Range(0,11);
		light_4_Time = Random.Range(1f,10f);
		light_4_Counter = "0";
		
		light_5_Timer = Random.Range(0,11);
		light_5_Time = Random.Range(1f,10f);
		light_5_Counter = "0";
		
		light_6_Timer = Random.Range(0,11);
		light_6_Time = Random.Range(1f,10f);
		light_6_Counter = "0";
		
		light_7_Timer = Random.Range(0,11);
		light_7_Time = Random.Range(1f,10f);
		light_7_Counter = "0";
		
		light_8_Timer = Random.Range(0,11);
		light_8_Time = Random.Range(1f,10f);
		light_8_Counter = "0";
	}
	
	void Update ()
	{
		// Rebuilds the colour from the sprite's current RGB, replacing only the alpha.
		lightningSprite.color = new Color(lightningSprite.color.r, lightningSprite.color.g, lightningSprite.color.b, lightningAlpha);


		light_1_Timer = light_1_Timer + Time.deltaTime;
		light_2_Timer = light_2_Timer + Time.deltaTime;
		light_3_Timer = light_3_Timer + Time.deltaTime;
		light_4_Timer = light_4_Timer + Time.deltaTime;
		light_5_Timer = light_5_Timer + Time.deltaTime;
		light_6_Timer = light_6_Timer + Time.deltaTime;
		light_7_Timer = light_7_Timer + Time.deltaTime;
		light_8_Timer = light_8_Timer + Time.deltaTime;
		
		// Example: with Timer 0 and Time 2.5 at 60 frames per second, this fires after about 150
		// frames. The timer is then set to 0 rather than reduced by Time, so the last frame's
		// overshoot is dropped.
		if (light_1_Timer >= light_1_Time)
		{
			switch(light_1_Counter)
			{
				// A Counter value other than "0" or "1" matches neither case, so the light is left
				// as it is, though its timer still resets.
				case "0":
				light_1.SetActive(true);
				light_1_Counter = "1";
				break;

				case "1":
				light_1.SetActive(false);
				light_1_Counter = "0";
				break;
			}
			
			light_1_Timer = 0;
			light_1_Time = Random.Range(1f,10f);
		}
		
		// The other seven lights repeat this same toggle with their own fields and share no state.
		if (light_2_Timer >= light_2_Time)
		{
			switch(light_2_Counter)
			{
				case "0":
				light_2.SetActive(true);
				light_2_Counter = "1";
				break;

				case "1":
				light_2.SetActive(false);
				light_2_Counter = "0";
				break;
			}
			
			light_2_Timer = 0;
			light_2_Time = Random.Range(1f,10f);
		}
		
		if (light_3_Timer >= light_3_Time)
		{
			switch(light_3_Counter)
			{
				case "0":
				light_3.SetActive(true);
				light_3_Counter = "1";
				break;

				case "1":
				light_3.SetActive(false);
				light_3_Counter = "0";
				break;
			}
			
			light_3_Timer = 0;
			light_3_Time = Random.Range(1f,10f);
		}
		
		if (light_4_Timer >= light_4_Time)
		{
			switch(light_4_Counter)
			{
				case "0":
				light_4.SetActive(true);
				light_4_Counter = "1";
				break;

				case "1":
				light_4.SetActive(false);
				light_4_Counter = "0";
				break;
			}
			
			light_4_Timer = 0;
			light_4_Time = Random.Range(1f,10f);
		}
		
		if (light_5_Timer >= light_5_Time)
		{
			switch(light_5_Counter)
			{
				case "0":
				light_5.SetActive(true);
				light_5_Counter = "1";
				break;

				case "1":
				light_5.SetActive(false);
				light_5_Counter = "0";
				break;
			}
			
			light_5_Timer = 0;
			light_5_Time = Random.Range(1f,10f);
		}
		
		if (light_6_Timer >= light_6_Time)
		{
			switch(light_6_Counter)
			{
				case "0":
				light_6.SetActive(true);
				light_6_Counter = "1";
				break;

				case "1":
				light_6.SetActive(false);
				light_6_Counter = "0";
				break;
			}
			
			light_6_Timer = 0;
			light_6_Time = Random.Range(1f,10f);
		}
		
		if (light_7_Timer >= light_7_Time)
		{
			switch(light_7_Counter)
			{
				case "0":
				light_7.SetActive(true);
				light_7_Counter = "1";
				break;

				case "1":
				light_7.SetActive(false);
				light_7_Counter = "0";
				break;
			}
			
			light_7_Timer = 0;
			light_7_Time = Random.Range(1f,10f);
		}
		
		if (light_8_Timer >= light_8_Time)
		{
			switch(light_8_Counter)
			{
				case "0":
				light_8.SetActive(true);
				light_8_Counter = "1";
				break;

				case "1":
				light_8.SetActive(false);
				light_8_Counter = "0";
				break;
			}
			
			light_8_Timer = 0;
			light_8_Time = Random.Range(1f,10f);
		}
	}
}
