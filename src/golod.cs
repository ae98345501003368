using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// Drains hunger by 0.01 every 6 seconds, draws the bar and shows the loss screen at zero.
/// </summary>
public class golod : MonoBehaviour
{
	private Image bar;
	public float maxgolog;
	public float erer = 1;//opredelyaem max golod` i tekushe` potrebleniye yedyi
	public float golodd12;
	public GameObject delite; 
	public GameObject plis;
	public GameObject delite1;
	void Start()
	{
		golodd12 = peremennnae.golod; //golod` v skript peremennaya

		bar = GetComponent<Image>();//prosto shkala

	}
	public void Time()
	{
		// erer is reset only by this delayed call, so one drain happens per 6 seconds no matter
		// the frame rate.
		Invoke("pliscam", 6f); // golodd potreblyayetsya kajdiye 6 sekund
	}
	public void pliscam()
	{
		erer = 1;
	}
	public void wewr() //golod perexodit na sustup (gg)
	{
		SceneManager.LoadScene(0);
	}
	void Update()
	{
		golodd12 = peremennnae.golod; //postonnaya obnovleniye per
		if (golodd12 <= 0) //otkluchayem knopki proyigrasha
		{
			delite.SetActive(true);
		}
		else
		{
			delite.SetActive(false);
		}
		//funkciya time
		if (erer == 1)
		{
			peremennnae.golod -= 0.01f;
			Time();
			erer = 0;
		}
		// maxgolog must be nonzero; hunger runs 0 to 1, so 1 fills the bar exactly.
		bar.fillAmount = golodd12 / maxgolog;


	}
}
