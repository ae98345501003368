/*
 * Shows each of eight trade buttons only while the shared stock can cover its trade. The P buttons
 * follow peremennnae.palki and the C buttons follow peremennnae.camni, at thresholds of 1, 10,
 * 1000 and 10000. These are the same amounts that borja_now's Bat_Lk and Bat_Kk methods subtract
 * from those two stocks.
 */
using UnityEngine;
using UnityEngine.UI;

public class birja : MonoBehaviour
{

	public GameObject ABttonP1;
	public GameObject ABttonP2;
	public GameObject ABttonP3;
	public GameObject ABttonP4;
	/// <summary>
	/// C1 to C4 use the same four thresholds as P1 to P4, tested against camni instead of palki.
	/// </summary>
	public GameObject ABttonC1;
	public GameObject ABttonC2;
	public GameObject ABttonC3;
	public GameObject ABttonC4;
	public GameObject s1;

	public GameObject sp2;

	public GameObject c0;


	void Update()
	{
		//условия к кнопкам для продажи ресурсов
		

		if (peremennnae.palki < 1)
		{
			ABttonP1.SetActive(false);
		}
		// Each pair of tests covers every real value, so every button is set exactly once per
		// frame and nothing is cached between frames.
		if (peremennnae.palki >= 1)
		{
			ABttonP1.SetActive(true);
		}
		if (peremennnae.palki < 10)
		{
			ABttonP2.SetActive(false);
		}
		if (peremennnae.palki >= 10)
		{
			ABttonP2.SetActive(true);
		}
		if (peremennnae.palki < 1000)
		{
			ABttonP3.SetActive(false);
		}
		if (peremennnae.palki >= 1000)
		{

			ABttonP3.SetActive(true);
		}
		if (peremennnae.palki < 10000)
		{
			ABttonP4.SetActive(false);
		}
		if (peremennnae.palki >= 10000)
		{
			ABttonP4.SetActive(true);
		}
		if (peremennnae.camni < 1)
		{
			ABttonC1.SetActive(false);
		}
		if (peremennnae.camni >= 1)
		{
			ABttonC1.SetActive(true);
		}
		if (peremennnae.camni < 10)
		{
			ABttonC2.SetActive(false);
		}
		if (peremennnae.camni >= 10)
		{
			ABttonC2.SetActive(true);
		}
		if (peremennnae.camni < 1000)
		{
			ABttonC3.SetActive(false);
		}
		if (peremennnae.camni >= 1000)
		{
			ABttonC3.SetActive(true);
		}
		if (peremennnae.camni < 10000)
		{
			ABttonC4.SetActive(false);
		}
		if (peremennnae.camni >= 10000)
		{
			ABttonC4.SetActive(true);
		}
	}

}
