/*
 * Hides its GameObject on the first Update after IsActive receives "1", resetting the flag to "0"
 * first.
 */
using UnityEngine;

public class Twitter : MonoBehaviour
{
    private string isActive;
    
	void Start()
	{
		isActive = "0";
	}

	void Update()
	{
		switch(isActive)
		{
			case "1":
				isActive = "0";
				gameObject.SetActive(false);
				break;
		}
	}

	public void IsActive(string value)
	{
		isActive = value;
	}
}
