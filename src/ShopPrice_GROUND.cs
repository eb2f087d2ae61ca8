/*
 * Holds one ground item's price and ownership flag, sets that flag on Awake from saved
 * preferences, and copies its values into SHOP_GROUND's static fields.
 */
using System;
using UnityEngine;

[Serializable()]
public class ShopPrice_GROUND : MonoBehaviour
{

  public int price;

  public byte buy;

  public byte tupe;

  public byte numb;

  public virtual void Awake()
  {
    if (tupe == 1)
      buy = (byte)(2 - PlayerPrefs.GetInt("GROUNDBUY" + numb));
    if (tupe == 2 && PlayerPrefs.GetInt("HIGHTSCORE") >= price)
    {
      buy = 1;
    }
  }

  public virtual void GiveMeYourPriceBitch()
  {
    SHOP_GROUND.price = price;
    SHOP_GROUND.buy = buy;
    SHOP_GROUND.tupe = tupe;
  }

  public virtual void IBuyYouNiger()
  {
    buy = 1;
  }
}
