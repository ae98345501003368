using UnityEngine;

public class energibaf : MonoBehaviour
{
	public float maxenerg1 = 100;
	public static float maxenerg = 100;
	public float timeaut = 10;
	public float timeaut1 = 1200;
	public GameObject BAtton;
	public GameObject canvas;
	public GameObject sprait;
	public GameObject spati;
	public GameObject batton;
	public GameObject batton2;


	void Start()
	{
		// With no saved value these load 0; peremennnae sets both to 100 on the first frames of a
		// new game.
		maxenerg = PlayerPrefs.GetFloat("max1");
		peremennnae.energia = PlayerPrefs.GetFloat("Energ3"); //Загрузка полоски энергии
	}

	public void BFRFRFR()
	{
		// The free refill is locked out for timeaut1 seconds, 1200 by default.
		peremennnae.energia = maxenerg; //полсняем полоску энергии на максимум
		taimer1();//запускаем таймер
		batton.SetActive(false); // отключаем кнопку
	}
	public void scenabaf()
	{
		canvas.SetActive(false); // скрываем канвас по нажатию
		sprait.SetActive(false);
		spati.SetActive(true);
	}
	public void najad()
	{
		canvas.SetActive(true); //его же доют включаем
		sprait.SetActive(true);
		spati.SetActive(false);
	}
	public void iat()
	{
		peremennnae.energia += 50; //трата ресоурсов за еду
		peremennnae.palki -= 100;
		peremennnae.golod += 50; //и пополнение голода
	}
	public void taimer1()
	{
		Invoke("setaer1", timeaut1);
	}
	public void setaer1()
	{
		batton.SetActive(true);
	}
	public void prokaxrf()
	{
		maxenerg += 100; //пополнение максимума пополнения энергии
		peremennnae.palki -= 500; //траты за него опят
	}
	void Update()
	{
		PlayerPrefs.SetFloat("max1", maxenerg); //save
		//кнопка скрывается в зависимости от голода
		if (peremennnae.golod >= 0.65f)
		{
			BAtton.SetActive(false);
		}
		if (peremennnae.golod < 0.65f)
		{
			BAtton.SetActive(true);
		}
		// Hunger is held to at most 1, the full bar.
		if (peremennnae.golod > 1) //ограничиваем максимум голода
		{
			peremennnae.golod = 1;
		}
		if (peremennnae.palki < 100) //кнопки отключения
		{
			BAtton.SetActive(false);
		}
		if (peremennnae.palki >= 100 && peremennnae.golod < 0.65f)
		{
			BAtton.SetActive(true);
		}
		if (peremennnae.palki < 500)
		{
			batton2.SetActive(false);
		}
		if (peremennnae.palki >= 500)
		{
			batton2.SetActive(true);
		}
	}
}
