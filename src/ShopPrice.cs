using UnityEngine;
using System;

[Serializable]
public class ShopPrice : MonoBehaviour
{

	public int price;
	public byte buy;
	//тупе 1 - скин за центы 2 - скин за высоту 3 - скин дня
	public byte tupe;
	public byte numb;

	public void Awake()
	{

		// Stored 1 means bought and gives buy 1; an unset key reads 0 and gives buy 2.
		if (tupe == 1)
			buy = (byte)(2 - PlayerPrefs.GetInt("OBJECTBUY" + numb));
		if (tupe == 2)
			if (PlayerPrefs.GetInt("HIGHTSCORE") >= price)
				buy = 1;
		if (tupe == 3)
		{
			if (PlayerPrefs.GetInt("OBJECTBUY" + numb) != 1)
			{
				// DAYDOG counts the shop's openings while LASTDAY is today or the day before, so it
				// builds over days in a row. The item unlocks when the count equals price, and an
				// older LASTDAY restarts it at 1.
				if ((DateTime.Now.AddDays(-1).DayOfYear == PlayerPrefs.GetInt("LASTDAY")) ||
					(DateTime.Now.DayOfYear == PlayerPrefs.GetInt("LASTDAY")))
				{
					PlayerPrefs.SetInt("LASTDAY", DateTime.Now.DayOfYear);
					
					if (price == PlayerPrefs.GetInt("DAYDOG"))
					{
						PlayerPrefs.SetInt("OBJECTBUY" + numb, 1);
						buy = 1;
					}
					PlayerPrefs.SetInt("DAYDOG", PlayerPrefs.GetInt("DAYDOG") + 1);
				}
				else
				{
					PlayerPrefs.SetInt("LASTDAY", DateTime.Now.DayOfYear);
					PlayerPrefs.SetInt("DAYDOG", 1);
				}
			}
			else 
				buy = (byte)(2 - PlayerPrefs.GetInt("OBJECTBUY" + numb));
		}
	}

	public void GiveMeYourPriceBitch()
	{
		SHOP.price = price;
		SHOP.buy = buy;
		SHOP.tupe = tupe;
	}

	public void IBuyYouNiger(){
		buy = 1;
	}

}
