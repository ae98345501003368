using UnityEngine;
using UnityEngine.UI;
public class clikcscript : MonoBehaviour
{

	 /// <summary>
	 /// Static so upgrades and save code elsewhere can change click power directly.
	 /// </summary>
	 public static float plispalk = 1; // сила клика
	public static float pliscam = 1; // Сила клика по камню

	public Text palk; //вывод
	public Text energo;
	public GameObject batton; //кнопка	

	public GameObject palka; // спрайт
	void Start()
	{
		// A missing key yields 0, which makes clicks give nothing until another script sets the
		// value.
		plispalk = PlayerPrefs.GetFloat("Plisre"); //загрузка

	}

	public void Cliccbatton()
	{
		peremennnae.palki += plispalk; // пополняем
		peremennnae.energia -= 1; // вычитаем
		// Each click costs one energy and 0.0005 hunger, so 2000 clicks take the hunger bar from 1
		// to 0.
		peremennnae.golod -= 0.0005f;
	}


	void Update()
	{
		PlayerPrefs.SetFloat("Plisre", plispalk); // сохранение
		//кнопка вкл и выкл
		if (peremennnae.energia < 1)
		{
			batton.SetActive(false);
		}
		else
		{
			batton.SetActive(true);
		}
		//выводим
		palk.text = peremennnae.palki.ToString();
		energo.text = peremennnae.energia.ToString();
	}
}
