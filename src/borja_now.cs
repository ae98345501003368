using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the stick-to-stone rate by random drift and executes trades at the rounded rate dox.
/// </summary>
public class borja_now : MonoBehaviour
{
	public GameObject Yv;
	public GameObject Ni;

	public float dox;
	public float h1; //случайная переменная плюс
	public float j1; //итоговая плюс
	public float h; //случайная переменная минус
	public float j; //итоговая минус
	public float r; //случайное время минус
	public float r1; //случайное время плюс

	public float d; //время для минуса
	public float d1; //время для плюса
	public float f; //счётчик тайминга
	private float rate;

	public float i;
	public float s1;
	public float Kk;
	public float Lk;

	public Text q;

	public GameObject b;
	public GameObject c;

    
    private void Start()
    {
        // The integer overload returns 1 to 8, so the starting rate is 1.1 to 1.8.
		rate = Random.Range(1, 9) / 10f + 1;
		rand();
	}
	public void birja_Ex()
	{
		b.SetActive(false);
		c.SetActive(true);
	}
	public void birja_En()
	{
		b.SetActive(true);
		c.SetActive(false);
	}
	public void Bat_Lk_1()
	{
		peremennnae.palki -= 1;
		// One stick buys dox stones; at dox 1.5, ten sticks give 15 stones.
		peremennnae.camni += dox;
	}
	public void Bat_Lk_10()
	{
		peremennnae.palki -= 10;
		peremennnae.camni += dox * 10;
	}
	public void Bat_Lk_1000()
	{
		peremennnae.palki -= 1000;
		peremennnae.camni += dox * 1000;
	}
	public void Bat_Lk_10000()
	{

		peremennnae.palki -= 10000;
		peremennnae.camni += dox * 10000;
	}
	public void Bat_Kk_1()
	{
		// Buying sticks divides by the rate, rounded to two decimals through a string; at dox 1.5
		// one stone gives 0.67 sticks.
		peremennnae.palki += float.Parse((1 / dox).ToString("#.##"));
		peremennnae.camni -= 1;
	}
	public void Bat_Kk_10()
	{
		peremennnae.palki += float.Parse((10 / dox).ToString("#.##"));
		peremennnae.camni -= 10;
	}
	public void Bat_Kk_1000()
	{
		peremennnae.palki += float.Parse((1000 / dox).ToString("#.##"));
		peremennnae.camni -= 1000;
	}
	public void Bat_Kk_10000()
	{
		peremennnae.palki += float.Parse((10000 / dox).ToString("#.##"));
		peremennnae.camni -= 10000;
	}

	//функция рандомного выбора
	public void rand()
	{
		// The integer overload returns 0, 1 or 2: 0 drifts the rate down, 2 up, 1 holds it.
		i = Random.Range(0, 3); // Выбор цифр
		// The mode is kept for 20 to 119 seconds before being redrawn.
		f = Random.Range(20, 120); //случайное время (переменная таймера)
	}

	void Update()
	{
		s1 += Time.deltaTime; //увелечине таймера

		Lk = peremennnae.palki;
		Kk = peremennnae.camni;
		//котоновка счётчика времени efect true/false
		if (s1 >= f)
		{
				rand();	
				s1 = 0;
		}
		//сама функция изменения курса
		if (i == 0)
		{
			Ni.SetActive(true);
			Yv.SetActive(false);
			d += Time.deltaTime; //увечение врмени

			// A new threshold is drawn every frame, so a step fires once the counter passes
			// whichever value of 5 to 49 is drawn that frame.
			r = Random.Range(5, 50); //случайное время минус
			if (d >= r)
			{
				float extra = Random.Range(0f, 1.5f); // случайные значнения 
				h = Random.Range(5, 90); // случаное время
				// Dividing the float field gives 0.05 to 0.89; with extra added a downward step can
				// reach about 2.39.
				j = h / 100;  // Создаётся случайное значение минуса
				j = j + extra; // плюсуем с рнадомным значнением
				rate -= j; //обновляем курс
				d = 0;	   // телепортируем счётчик в 0
			}

		}
		if (i == 2) // Логика путсёкоч сститесра плюс
		{
Ni.SetActive(false);
			Yv.SetActive(true);
			d1 += Time.deltaTime;

			r1 = Random.Range(5, 50);
			if (d1 >= r1)
			{
				h1 = Random.Range(5, 90);
				// Upward steps use only 0.05 to 0.89, so rises are smaller than falls.
				j1 = h1 / 100;
				rate = rate + j1;
				d1 = 0;
			}

		}
		//Давай ограничим цену
		// Under 0.005 the rate would round to no text at all, which float.Parse can't read.
		if (rate < 0.005f)
		{
			rate = 0.5f;
		}
		if (rate >= 50)
		{
			rate = 25.6f;
		}

		//Вывод цены в текст на экран
		string text = rate.ToString("#.##");
		// Parsing the rounded text means trades use exactly the displayed price.
		dox = float.Parse(text);
		q.text = text;
	}
}
