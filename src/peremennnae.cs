using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the shared resources as statics and saves them to PlayerPrefs on every frame.
/// </summary>
public class peremennnae : MonoBehaviour
{
	public static float palki = 0; // Количество палок
	public static float energia = 100; //Энергия
	public static float camni = 100; //камни
	public static float golod = 1; // голод
	public Text w;
	public Text r;
	public Text t;
    private float setUp;//проверка для первоначальной настройки первого входа
	public float start1;
	void Start()
	{
		//Загрузка данных
		golod = PlayerPrefs.GetFloat("golid");
		clikcscript.pliscam = PlayerPrefs.GetFloat("pliscami");
		clikcscript.plispalk = PlayerPrefs.GetFloat("plispalki");
		camni = PlayerPrefs.GetFloat("cam0");
		palki = PlayerPrefs.GetFloat("Palcr3");
		start1 = PlayerPrefs.GetFloat("start1122");
		
		// setUp is never loaded before this check, so it is always 0 here and hunger is always set
		// to 1 at start.
		if (setUp == 0)//полние унификативы хх=0 Едим мы провекру
		{
			golod = 1;
	
			setUp = 1;//меняем значение на 1 после настройки худов
			PlayerPrefs.SetFloat("hhh", setUp); // сохраняем
		}
		setUp = PlayerPrefs.GetFloat("hhh"); // выгружаем при заходе
	}
    private void Update()
    {
		//сохранения
		PlayerPrefs.SetFloat("golid", golod);
		PlayerPrefs.SetFloat("pliscami", clikcscript.pliscam);
		PlayerPrefs.SetFloat("plispalki", clikcscript.plispalk);
		PlayerPrefs.SetFloat("Palcr3", palki);
		PlayerPrefs.SetFloat("Energ3", energia);
		PlayerPrefs.SetFloat("cam0", camni); 
		//заново начинаем при нажартии кнопки заново начать
		if (start1 == 1)
		{
			procachka.LVLtpo = 1;
			clikcscript.plispalk = 1;
			energibaf.maxenerg = 100;
			energia = 100;
			camni = 100;
		}
		start1++;
		PlayerPrefs.SetFloat("start1122", start1);
		// Capping at 100 and dropping to 10 means the value never returns to 1 once play has
		// begun.
		if (start1 >= 100)//ограничиваем значнение старт1 чтобы не паниковать
		{ 
			start1 = 10;
		}
		//Текст и вывод на экран
		w.text = camni.ToString();
		t.text = camni.ToString();
		r.text = palki.ToString();
		// Rounding to two decimals each frame stops float fractions from trades building up.
		palki = float.Parse(palki.ToString("0.##"));
		camni = float.Parse(camni.ToString("0.##"));
	}
}
