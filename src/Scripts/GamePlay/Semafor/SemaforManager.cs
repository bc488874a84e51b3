/*
 * Cycles a material's texture on a FixedUpdate tick counter: green at targTime1, blinking gray and
 * green during the last 199 ticks before targTime2, then red with the counter reset. Entering its
 * trigger while red calls Lose("Semafor").
 */
using UnityEngine;

public class SemaforManager : MonoBehaviour
{
	public Material mat;
	public Texture red;
	public Texture green;
	public Texture gray;
	public int timer;
	private int tickSignGreen;
	/// <summary>
	/// Зеленое изображение
	/// </summary>
	private int targTime1 = 500;
	/// <summary>
	/// Серое изображение
	/// </summary>
	private int targTime2 = 1000;
	public bool isGreen = true;
	
	void Start ()
	{
		// For example 600 gives green at tick 600, blinking from 901 to 1099 and red at 1100.
		targTime1 = Random.Range(500,800);
		targTime2 = targTime1 + 500; // разница между зеленым и серым
	}
	
	void FixedUpdate()
	{
		if (timer == targTime1)
		{
			mat.mainTexture = green;
			isGreen = true;
		}
		if (timer > targTime2 - 200 && timer < targTime2)
		{
			tickSignGreen++;
			if (tickSignGreen < 25)
			{
				mat.mainTexture = gray;
			}
			if (tickSignGreen > 25)
			{
				mat.mainTexture = green;
			}
			if (tickSignGreen > 50)
			{
				tickSignGreen = 0;
			}
		}
		if (timer >= targTime2)
		{
			mat.mainTexture = red;
			isGreen = false;
			timer = 0;
			tickSignGreen = 0;
		}
		timer++;
	}

	void OnTriggerEnter() {
		if (!isGreen) {
			FindObjectOfType<ControlAddon>().Lose("Semafor");
		}
	}
}
