/*
 * Runs four upgradeable income cards paid for in camni, the static stone stock in peremennnae. A
 * carcpoc method charges one card's price, adds that card's current yield to the shared income
 * obxiq, then raises both the price and the next yield. Update pays obxiq into camni once per
 * 60-second Invoke cycle, shows each buy button only while camni covers its price, and writes
 * prices, yields and income to the texts. Start reads the saved values and Update rewrites them
 * every frame under carta-prefixed keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class cartascript : MonoBehaviour
{

	//Расходы и доход каждой карточки
	public float plisplismonei = 100;
	public float plismonei = 50; //плюсуемые монеты
	public float plismonei1 = 50;
	public float plismonei2 = 50;
	public float plismonei3 = 50;

	/// <summary>
	/// Added to a card's yield after each purchase, so with the defaults successive buys add 50,
	/// 100, 150 and so on to obxiq.
	/// </summary>
	public float yvelstoim = 50; // увеличение стоимости карточки
	public float yvelstoim1 = 50;
	public float yvelstoim2 = 50;
	public float yvelstoim3 = 50;

	public float cena = 100; // Стоимость карточки
	public float cena1 = 100;
	public float cena2 = 100;
	public float cena3 = 100;

	/// <summary>
	/// Added to a card's price after each purchase, so with the defaults prices run 100, 150, 200.
	/// </summary>
	public float pliscena = 50; // Плюсуется к стоимости карточки
	public float pliscena1 = 50;
	public float pliscena2 = 50;
	public float pliscena3 = 50;

	public float LVL; // просто переменная LVL
	public float LVL1;
	public float LVL2;
	public float LVL3;


	public GameObject Batton; //кнопки блоков
	public GameObject Batton1;
	public GameObject Batton2;
	public GameObject Batton3;



	public Text e1; //Вывод текста какой нибудь обычной переменной
	public Text e2;
	public Text e3;
	public Text e4;

	public Text q1;
	public Text q2;
	public Text q3;
	public Text q4;

	/// <summary>
	/// Payout gate. It starts at 1, so the first frame pays obxiq at once. It is zeroed on payout
	/// and brought back to 1 by pliscam 60 seconds later. It is not saved, so each scene start pays
	/// immediately.
	/// </summary>
	public float wwer = 1; // переменная таймера
	public Text r;
	public float obxiq;  // Переменная общего дохода ресурсов

	public GameObject min;
	public GameObject min1;
	public GameObject plis;

	//Включение и выключение нажатием
	public void Battonstsrt()
	{
		min.SetActive(false);
		min1.SetActive(false);
		plis.SetActive(true);
	}
	public void exbatton()
	{
		min.SetActive(true);
		min1.SetActive(true);
		plis.SetActive(false);
	}
	//Функция покупки
	public void carcpoc()
	{

		// With defaults, the first buy costs 100, adds 50 to obxiq and leaves cena 150 and
		// plismonei 100. The second costs 150 and adds 100, making obxiq 150. The affordability
		// test lives in Update, which shows Batton only while camni >= cena.
		peremennnae.camni -= cena; //вычитаем деньги за покупку 
		obxiq += plismonei; //добавление к доходу определённую сумму
		LVL++; //добавка уровня
		cena += pliscena; //Увеличение стоимости
		plismonei += yvelstoim; //и добавки к доходу плюсуем
	}
	/// <summary>
	/// Same steps as carcpoc for the second card, using the 1-suffixed fields; all four cards add
	/// into the one obxiq.
	/// </summary>
	public void carcpoc1()
	{

		peremennnae.camni -= cena1;
		obxiq += plismonei1;
		LVL1++;
		cena1 += pliscena1;
		plismonei1 += yvelstoim1;
	}
	public void carcpoc2()
	{

		peremennnae.camni -= cena2;
		obxiq += plismonei2;
		LVL2++;
		cena2 += pliscena2;
		plismonei2 += yvelstoim2;
	}
	public void carcpoc3()
	{

		peremennnae.camni -= cena3;
		obxiq += plismonei3;
		LVL3++;
		cena3 += pliscena3;
		plismonei3 += yvelstoim3;
	}
	//Запуск таймера условием
	public void Time()
	{
		// pliscam runs once, 60 seconds later. Update calls this only right after zeroing wwer, so
		// this path keeps at most one pending Invoke.
		Invoke("pliscam", 60);
	}
	//функция таймера
	public void pliscam()
	{
		wwer += 1;
	}
	void Start()
	{
		// Each key falls back to the field's current value when absent, so a first run keeps the
		// inspector defaults.
		obxiq = PlayerPrefs.GetFloat("cartaobxiq", obxiq); //загрузка
		cena = PlayerPrefs.GetFloat("cartacena", cena);
		cena1 = PlayerPrefs.GetFloat("cartacena1", cena1);
		cena2 = PlayerPrefs.GetFloat("cartacena2", cena2);
		cena3 = PlayerPrefs.GetFloat("cartacena3", cena3);
		plismonei = PlayerPrefs.GetFloat("cartaplismonei", plismonei);
		plismonei1 = PlayerPrefs.GetFloat("cartaplismonei1", plismonei1);
		plismonei2 = PlayerPrefs.GetFloat("cartaplismonei2", plismonei2);
		plismonei3 = PlayerPrefs.GetFloat("cartaplismonei3", plismonei3);
		LVL = PlayerPrefs.GetFloat("cartaLVL", LVL);
		LVL1 = PlayerPrefs.GetFloat("cartaLVL1", LVL1);
		LVL2 = PlayerPrefs.GetFloat("cartaLVL2", LVL2);
		LVL3 = PlayerPrefs.GetFloat("cartaLVL3", LVL3);
	}

	void Update()
	{
		// Saved every frame. The plisplismonei, pliscena and yvelstoim fields are not stored, so
		// they come from the inspector on each run.
		PlayerPrefs.SetFloat("cartaobxiq", obxiq); // сохранение
		PlayerPrefs.SetFloat("cartacena", cena);
		PlayerPrefs.SetFloat("cartacena1", cena1);
		PlayerPrefs.SetFloat("cartacena2", cena2);
		PlayerPrefs.SetFloat("cartacena3", cena3);
		PlayerPrefs.SetFloat("cartaplismonei", plismonei);
		PlayerPrefs.SetFloat("cartaplismonei1", plismonei1);
		PlayerPrefs.SetFloat("cartaplismonei2", plismonei2);
		PlayerPrefs.SetFloat("cartaplismonei3", plismonei3);
		PlayerPrefs.SetFloat("cartaLVL", LVL);
		PlayerPrefs.SetFloat("cartaLVL1", LVL1);
		PlayerPrefs.SetFloat("cartaLVL2", LVL2);
		PlayerPrefs.SetFloat("cartaLVL3", LVL3);
		//Тут просходит само условие и пополнение счёта
		if (wwer >= 1)
		{
			// Adds the whole income in one step; for example, an obxiq of 150 gives +150 camni per
			// cycle.
			peremennnae.camni += obxiq;
			wwer = 0;
			Time();
		}
		//В зависимости от требуемой суммы у нас кнопки будут то включатся то исчезать
		if (peremennnae.camni < cena)
		{
			Batton.SetActive(false);
		}
		if (peremennnae.camni >= cena)
		{
			Batton.SetActive(true);
		}
		if (peremennnae.camni < cena1)
		{
			Batton1.SetActive(false);
		}
		if (peremennnae.camni >= cena1)
		{
			Batton1.SetActive(true);
		}
		if (peremennnae.camni < cena2)
		{
			Batton2.SetActive(false);
		}
		if (peremennnae.camni >= cena2)
		{
			Batton2.SetActive(true);
		}
		if (peremennnae.camni < cena3)
		{
			Batton3.SetActive(false);
		}
		if (peremennnae.camni >= cena3)
		{
			Batton3.SetActive(true);
		}
		//Вывод текста на экран
		e1.text = cena.ToString();
		e2.text = cena1.ToString();
		e3.text = cena2.ToString();
		e4.text = cena3.ToString();

		// These are the yields the next purchase of each card adds to obxiq, not what the card
		// already earns.
		q1.text = plismonei.ToString();
		q2.text = plismonei1.ToString();
		q3.text = plismonei2.ToString();
		q4.text = plismonei3.ToString();

		r.text = obxiq.ToString();

	}
}
