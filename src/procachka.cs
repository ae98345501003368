/*
 * Sells click-strength upgrades for palki. procahf adds 1 to clikcscript.plispalk, charges
 * minpalc, bumps the static level LVLtpo and raises the price by plysr. Update saves the level and
 * price every frame, shows the buy button only while palki covers minpalc, and displays both.
 */
using UnityEngine;
using UnityEngine.UI;

public class procachka : MonoBehaviour
{
	public float minpalc = 50; //Стартовая стоимость
	public float plysr = 150; //плюсутые к стоимости ресурсы
	public static float LVLtpo = 1; //ВТоо переменная lvl

	public GameObject minys1;
	public GameObject miny2;
	public GameObject plis;
	public GameObject Battoncach;
	public Text Text;
	public Text Text2;
	public Text wtyf;
	void Start()
	{
		// With no saved key, LVLtpo reads 0, while minpalc keeps its inspector value.
		LVLtpo = PlayerPrefs.GetFloat("Lvlto1");
		minpalc = PlayerPrefs.GetFloat("minpalc1", minpalc);
	}
	public void tyda()
	{
		minys1.SetActive(false);
		miny2.SetActive(false);
		plis.SetActive(true);
	}
	public void nazad()
	{
		minys1.SetActive(true);
		miny2.SetActive(true);
		plis.SetActive(false);
	}
	public void procahf()
	{
		// With defaults the costs run 50, 200, 350, because each purchase adds plysr (150) to
		// minpalc.
		clikcscript.plispalk += 1; //добавки
		peremennnae.palki -= minpalc; //траты
		LVLtpo += 1;
		minpalc += plysr;
	}
	void Update()
	{
		PlayerPrefs.SetFloat("Lvlto1", LVLtpo);
		PlayerPrefs.SetFloat("minpalc1", minpalc);
		if (peremennnae.palki < minpalc) //Кнопка и стоимость
		{
			Battoncach.SetActive(false);
		}
		if (peremennnae.palki >= minpalc)
		{
			Battoncach.SetActive(true);
		}
		Text.text = LVLtpo.ToString();
		Text2.text = LVLtpo.ToString();
		wtyf.text = minpalc.ToString();
	}
}
