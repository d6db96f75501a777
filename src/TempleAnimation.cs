/*
 * Keeps two light sprites at one shared alpha by copying the public alpha field onto both every
 * frame; OnEnable starts them dark.
 */
using UnityEngine;

public class TempleAnimation : MonoBehaviour
{
	public tk2dSprite light_R;
	public tk2dSprite light_L;
	public float alpha;
	
	void OnEnable()
	{
		light_R.color = new Color(light_R.color.r, light_R.color.g, light_R.color.b, 0f);
		light_L.color = new Color(light_L.color.r, light_L.color.g, light_L.color.b, 0f);
		alpha = 0f;
	}

	
	void Update()
	{
		light_R.color = new Color(light_R.color.r, light_R.color.g, light_R.color.b, alpha); //매니저에 설정된 값대로 알파값을 조정해준다
		light_L.color = new Color(light_L.color.r, light_L.color.g, light_L.color.b, alpha); //매니저에 설정된 값대로 알파값을 조정해준다
	}
}
