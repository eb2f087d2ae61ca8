/*
 * Shows the saved money on start and loads shop scenes by name; exit loads the scene named at the
 * saved BackGroundSet index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable()]
public class Shop_Selection : MonoBehaviour
{
  public string[] scenes;
  public Text money;

  public virtual void Start()
  {
    money.text = PlayerPrefs.GetInt("MONEY") + String.Empty;
  }

  public virtual void SKINS_OPEN()
  {
    Application.LoadLevel("SHOP_SKINS");
  }

  public virtual void BACKGROUND_OPEN()
  {
    Application.LoadLevel("SHOP_BACKGROUND");
  }

  public virtual void EXIT()
  {
    // The saved index must lie within the scenes array, or the lookup throws.
    Application.LoadLevel(scenes[PlayerPrefs.GetInt("BackGroundSet")]);
  }
}
