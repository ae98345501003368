/*
 * Four income cards bought and paid in palki, the static stick stock in peremennnae. A carcpoc
 * call charges the card's price from palki, adds its current yield to obxiq, and raises the price
 * and the next yield. Update credits obxiq to palki on a 60-second Invoke cycle, shows each buy
 * button only while palki covers its price, and displays prices, yields and income. State loads in
 * Start and is rewritten every frame under palc-prefixed keys, which keeps it apart from the carta
 * keys of the stone cards.
 */
using UnityEngine;
using UnityEngine.UI;

public class palccart : MonoBehaviour
{

	//Расходы и доход каждой карточки
	public float plisplismonei = 100;
	public float plismonei = 50;
	public float plismonei1 = 50;
	public float plismonei2 = 50;
	public float plismonei3 = 50;

	public float yvelstoim = 50;
	public float yvelstoim1 = 50;
	public float yvelstoim2 = 50;
	public float yvelstoim3 = 50;

	public float cena = 100;
	public float cena1 = 100;
	public float cena2 = 100;
	public float cena3 = 100;

	public float pliscena = 50;
	public float pliscena1 = 50;
	public float pliscena2 = 50;
	public float pliscena3 = 50;

	public float LVL;
	public float LVL1;
	public float LVL2;
	public float LVL3;


	public GameObject Batton;
	public GameObject Batton1;
	public GameObject Batton2;
	public GameObject Batton3;



	public Text e1;
	public Text e2;
	public Text e3;
	public Text e4;

	public Text q1;
	public Text q2;
	public Text q3;
	public Text q4;

	public float wwer = 1;
	public Text ew;
	public float obxiq;

	public GameObject min;
	public GameObject min1;
	public GameObject plis;
	public GameObject min2;
	public GameObject plis3;
	/// <summary>
	/// Hides min2 and shows plis3; uuyttpopo below does the reverse, so the pair switch between
	/// those two objects.
	/// </summary>
	public void uuyttpopo1()
    {
		min2.SetActive(false);
		plis3.SetActive(true);
	}
	public void uuyttpopo()
	{
		min2.SetActive(true);
		plis3.SetActive(false);
	}
	public void exbatton()
	{
		min.SetActive(true);
		min1.SetActive(true);
		plis.SetActive(false);
	}
	public void carcpoc()
	{

		// Example with defaults: palki 120 allows one buy, leaving 20 palki, obxiq 50, cena 150
		// and plismonei 100. The button then hides until palki reaches 150.
		peremennnae.palki -= cena;
		obxiq += plismonei;
		LVL++;
		cena += pliscena;
		plismonei += yvelstoim;
	}
	public void carcpoc1()
	{

		peremennnae.palki -= cena1;
		obxiq += plismonei1;
		LVL1++;
		cena1 += pliscena1;
		plismonei1 += yvelstoim1;
	}
	public void carcpoc2()
	{

		peremennnae.palki -= cena2;
		obxiq += plismonei2;
		LVL2++;
		cena2 += pliscena2;
		plismonei2 += yvelstoim2;
	}
	public void carcpoc3()
	{

		peremennnae.palki -= cena3;
		obxiq += plismonei3;
		LVL3++;
		cena3 += pliscena3;
		plismonei3 += yvelstoim3;
	}
	/// <summary>
	/// Schedules one pliscam call in 60 seconds. Update calls this right after zeroing wwer, so
	/// income arrives about once a minute.
	/// </summary>
	public void Time()
	{
		Invoke("pliscam", 60);
	}
	public void pliscam()
	{
		wwer += 1;
	}
	void Start()
	{
		// Missing keys fall back to the current field values, so a fresh save starts from the
		// inspector defaults.
		obxiq = PlayerPrefs.GetFloat("palcobxiq", obxiq); //загрузка
		cena = PlayerPrefs.GetFloat("palccena", cena);
		cena1 = PlayerPrefs.GetFloat("palccena1", cena1);
		cena2 = PlayerPrefs.GetFloat("palccena2", cena2);
		cena3 = PlayerPrefs.GetFloat("palccena3", cena3);
		plismonei = PlayerPrefs.GetFloat("palcplismonei", plismonei);
		plismonei1 = PlayerPrefs.GetFloat("palcplismonei1", plismonei1);
		plismonei2 = PlayerPrefs.GetFloat("palcplismonei2", plismonei2);
		plismonei3 = PlayerPrefs.GetFloat("palcplismonei3", plismonei3);
		LVL = PlayerPrefs.GetFloat("palcLVL", LVL);
		LVL1 = PlayerPrefs.GetFloat("palcLVL1", LVL1);
		LVL2 = PlayerPrefs.GetFloat("palcLVL2", LVL2);
		LVL3 = PlayerPrefs.GetFloat("palcLVL3", LVL3);
	}

	void Update()
	{
		PlayerPrefs.SetFloat("palcobxiq", obxiq); // сохранение
		PlayerPrefs.SetFloat("palccena", cena);
		PlayerPrefs.SetFloat("palccena1", cena1);
		PlayerPrefs.SetFloat("palccena2", cena2);
		PlayerPrefs.SetFloat("palccena3", cena3);
		PlayerPrefs.SetFloat("palcplismonei", plismonei);
		PlayerPrefs.SetFloat("palcplismonei1", plismonei1);
		PlayerPrefs.SetFloat("palcplismonei2", plismonei2);
		PlayerPrefs.SetFloat("palcplismonei3", plismonei3);
		PlayerPrefs.SetFloat("palcLVL", LVL);
		PlayerPrefs.SetFloat("palcLVL1", LVL1);
		PlayerPrefs.SetFloat("palcLVL2", LVL2);
		PlayerPrefs.SetFloat("palcLVL3", LVL3);
		// The first frame after load pays at once, because wwer starts at 1 and is not saved.
		if (wwer >= 1)
		{
			peremennnae.palki += obxiq;
			wwer = 0;
			Time();
		}
		// Each button's pair of tests covers every value, so it is set once per frame and tracks
		// palki with no stored flag.
		if (peremennnae.palki < cena)
		{
			Batton.SetActive(false);
		}
		if (peremennnae.palki >= cena)
		{
			Batton.SetActive(true);
		}
		if (peremennnae.palki < cena1)
		{
			Batton1.SetActive(false);
		}
		if (peremennnae.palki >= cena1)
		{
			Batton1.SetActive(true);
		}
		if (peremennnae.palki < cena2)
		{
			Batton2.SetActive(false);
		}
		if (peremennnae.palki >= cena2)
		{
			Batton2.SetActive(true);
		}
		if (peremennnae.palki < cena3)
		{
			Batton3.SetActive(false);
		}
		if (peremennnae.palki >= cena3)
		{
			Batton3.SetActive(true);
		}
		e1.text = cena.ToString();
		e2.text = cena1.ToString();
		e3.text = cena2.ToString();
		e4.text = cena3.ToString();

		// These show what the next purchase adds to obxiq, not what each card already contributes.
		q1.text = plismonei.ToString();
		q2.text = plismonei1.ToString();
		q3.text = plismonei2.ToString();
		q4.text = plismonei3.ToString();

		ew.text = obxiq.ToString();

	}
}
