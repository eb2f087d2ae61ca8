/*
 * Runs a shop screen for choosing a ground. The left and right arrows step a selection through
 * GroundArr, notify the selected ground object by SendMessage, start and stop the matching sky
 * objects and slide the camera 5 units along z. SETPRICE then fills the price and button texts
 * from the static price, buy and tupe and from PlayerPrefs. BUY either spends crystals or applies
 * an already opened ground, records it as the only set ground, and calls OFFSETGAMEOPENABSOLUT,
 * which flags affordable shop entries and loads the scene stored for that ground. Update fades the
 * background sprites around the selection every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SHOP_GROUND : MonoBehaviour
{
    public Transform cameraPos;
    public float oldPos;
    /// <summary>
    /// One-based position of the selection, kept between 1 and max by LEFT and RIGHT, which move it
    /// together with arrPos.
    /// </summary>
    public byte numb;
    public byte max;
    public Image leftButtSpr;
    public Image rightButtSpr;
    public Button leftButt;
    public Button rightButt;
    public Text priceText;
    public Text buyText;
    /// <summary>
    /// Static, so it is shared by all instances and kept across scene loads; SETPRICE shows it and
    /// BUY spends it, and both leave-shop methods reset it to 0.
    /// </summary>
    [NonSerialized]
    public static int price;
    [NonSerialized]
    public static byte buy;
    /// <summary>
    /// 1 selects crystal pricing and 2 selects score unlocking in SETPRICE and BUY; any other value
    /// makes SETPRICE change nothing.
    /// </summary>
    [NonSerialized]
    public static byte tupe;
    public GameObject[] GroundArr;
    public byte arrPos;
    public int[] shopPriceMoney;
    public int[] shopPriceRecord;
    public SpriteRenderer[] BackGroundArr;
    public GameObject[] skyArr;
    public string[] scenes;

    public virtual IEnumerator LEFT()
    {
        if (numb > 1)
        {
            numb = (byte)(numb - 1);
            // At the first option the left arrow is dimmed to half alpha; any step left means the
            // right arrow can no longer be at its end, so it is restored.
            if (numb == 1)
            {
                Color source = leftButtSpr.color;
                source.a = 0.5f;
                leftButtSpr.color = source;
            }
            {
                Color source2 = rightButtSpr.color;
                source2.a = 1;
                rightButtSpr.color = source2;
            }
            // Both arrows stay disabled for the whole slide, so another press cannot start an
            // overlapping move; they are enabled again at the end, even when no move happened.
            leftButt.interactable = false;
            rightButt.interactable = false;
            // The ground at the new index is messaged before arrPos itself moves.
            GroundArr[arrPos - 1].SendMessage("GiveMeYourPriceBitch");
            arrPos = (byte)(arrPos - 1);
            // The empty catch covers sky indices past either end of skyArr, for example arrPos + 1
            // beyond the last sky.
            try
            {
                skyArr[arrPos].SendMessage("START");
            }
            catch (Exception)
            {
            }
            try
            {
                skyArr[arrPos + 1].SendMessage("STOP");
            }
            catch (Exception)
            {
            }
            StartCoroutine_Auto(SETPRICE());
            // Moves 0.5 per step, so a 5-unit slide takes about 10 steps of roughly one frame
            // each.
            while (cameraPos.position.z < (oldPos + 5))
            {
                cameraPos.position = new Vector3(cameraPos.position.x, cameraPos.position.y, cameraPos.position.z + 0.5f);
                yield return new WaitForSeconds(0.001f);
            }
            // Snapping to oldPos + 5 removes float drift from the steps, and oldPos then becomes
            // the base for the next slide.
            cameraPos.position = new Vector3(cameraPos.position.x, cameraPos.position.y, oldPos + 5);
            oldPos = cameraPos.position.z;
        }
        leftButt.interactable = true;
        rightButt.interactable = true;
    }

    /// <summary>
    /// Each frame moves the current sprite's alpha 30% of the way toward 1 and its neighbours 30%
    /// toward 0, for example 1 to 0.7 to 0.49; at arrPos 0 the index -1 throws and the empty catch
    /// skips it.
    /// </summary>
    public virtual void Update()
    {
        try
        {
            Color color = BackGroundArr[arrPos + 1].color;
            color.a = Mathf.Lerp(BackGroundArr[arrPos + 1].color.a, 0, 0.3f);
            BackGroundArr[arrPos + 1].color = color;
        }
        catch (Exception)
        {
        }
        try
        {
            Color color = BackGroundArr[arrPos].color;
            color.a = Mathf.Lerp(BackGroundArr[arrPos].color.a, 1, 0.3f);
            BackGroundArr[arrPos].color = color;
        }
        catch (Exception)
        {
        }
        try
        {
            Color color = BackGroundArr[arrPos - 1].color;
            color.a = Mathf.Lerp(BackGroundArr[arrPos - 1].color.a, 0, 0.3f);
            BackGroundArr[arrPos - 1].color = color;
        }
        catch (Exception)
        {
        }
    }

    public virtual IEnumerator RIGHT()
    {
        if (numb < max)
        {
            // These checks run before numb grows: leaving 1 restores the left arrow, and with max
            // 5 a press at 4 dims the right arrow before numb becomes 5.
            if (numb == 1)
            {
                Color source = leftButtSpr.color;
                source.a = 1;
                leftButtSpr.color = source;
            }
            if (numb == (max - 1))
            {
                Color source2 = rightButtSpr.color;
                source2.a = 0.5f;
                rightButtSpr.color = source2;
            }
            numb = (byte)(numb + 1);
            leftButt.interactable = false;
            rightButt.interactable = false;
            GroundArr[arrPos + 1].SendMessage("GiveMeYourPriceBitch");
            arrPos = (byte)(arrPos + 1);
            try
            {
                skyArr[arrPos].SendMessage("START");
            }
            catch (Exception)
            {
            }
            try
            {
                skyArr[arrPos - 1].SendMessage("STOP");
            }
            catch (Exception)
            {
            }
            StartCoroutine_Auto(SETPRICE());
            while (cameraPos.position.z > (oldPos - 5))
            {
                cameraPos.position = new Vector3(cameraPos.position.x, cameraPos.position.y, cameraPos.position.z - 0.5f);
                yield return new WaitForSeconds(0.001f);
            }
            cameraPos.position = new Vector3(cameraPos.position.x, cameraPos.position.y, oldPos - 5);
            oldPos = cameraPos.position.z;
        }
        leftButt.interactable = true;
        rightButt.interactable = true;
    }

    public virtual IEnumerator SETPRICE()
    {
        // Waits one frame, so the statics are read only after that frame has passed.
        yield return null;
        if (tupe == 1)
        {
            // An unset GROUNDBUY key reads 0, giving buy 2 for a ground not yet owned, while a
            // stored 1 gives buy 1 for an owned ground.
            buy = (byte)(2 - PlayerPrefs.GetInt("GROUNDBUY" + arrPos));
            if (buy == 2)
            {
                priceText.text = price + " CRYSTALS";
                if (PlayerPrefs.GetInt("MONEY") >= price)
                {
                    buyText.text = "BUY";
                }
                else
                {
                    buyText.text = "NOT ENOUGH CRYSTALS";
                }
            }
            else if (PlayerPrefs.GetInt("GROUNDSET" + arrPos) == 1)
            {
                buyText.text = "SET";
                priceText.text = "OPENED";
            }
            else
            {
                buyText.text = "APPLY";
                priceText.text = "OPENED";
            }
        }
        else
        {
            if (tupe != 2)
            {
                yield break;
            }
            // In score mode buy is not read from PlayerPrefs here, so it keeps whatever value it
            // already holds.
            if (buy == 1)
            {
                if (PlayerPrefs.GetInt("GROUNDSET" + arrPos) == 1)
                {
                    buyText.text = "SET";
                }
                else
                {
                    buyText.text = "APPLY";
                }
                priceText.text = "OPENED";
            }
            else
            {
                priceText.text = price + " SCORE";
                buyText.text = "YOUR SCORE " + PlayerPrefs.GetInt("HIGHTSCORE");
            }
        }
    }

    public virtual void Awake()
    {
        // Crystal mode is set before the first SETPRICE, which reads it a frame later.
        tupe = 1;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BUY()
    {
        // A ground showing SET is already applied, so pressing again does nothing.
        if (buyText.text == "SET")
        {
            return;
        }
        if (tupe == 1)
        {
            // Only an unowned ground that the player can afford is bought; buy stays 2 afterwards,
            // so the owned-ground branch below does not also run.
            if (buy == 2 && PlayerPrefs.GetInt("MONEY") >= price)
            {
                PlayerPrefs.SetInt("MONEY", (PlayerPrefs.GetInt("MONEY") - price));
                GroundArr[arrPos].SendMessage("IBuyYouNiger");
                buyText.text = "SET";
                priceText.text = "OPENED";
                // Every GROUNDSET flag is cleared first, so only the chosen ground ends up marked
                // as set.
                for (int i = 0; i < GroundArr.Length; ++i)
                {
                    PlayerPrefs.SetInt("GROUNDSET" + i, 0);
                }
                PlayerPrefs.SetInt("GROUNDSET" + arrPos, 1);
                PlayerPrefs.SetInt("GROUNDBUY" + arrPos, 1);
                // This index later picks the scene to load from scenes.
                PlayerPrefs.SetInt("BackGroundSet", arrPos);
                OFFSETGAMEOPENABSOLUT();
            }
            if (buy == 1)
            {
                buyText.text = "SET";
                priceText.text = "OPENED";
                for (int j = 0; j < GroundArr.Length; ++j)
                {
                    PlayerPrefs.SetInt("GROUNDSET" + j, 0);
                }
                PlayerPrefs.SetInt("GROUNDSET" + arrPos, 1);
                PlayerPrefs.SetInt("GROUNDBUY" + arrPos, 1);
                PlayerPrefs.SetInt("BackGroundSet", arrPos);
                OFFSETGAMEOPENABSOLUT();
            }
        }
        else if (tupe == 2 && buy == 1)
        {
            buyText.text = "SET";
            priceText.text = "OPENED";
            for (int k = 0; k < GroundArr.Length; ++k)
            {
                PlayerPrefs.SetInt("GROUNDSET" + k, 0);
            }
            PlayerPrefs.SetInt("GROUNDSET" + arrPos, 1);
            PlayerPrefs.SetInt("GROUNDBUY" + arrPos, 1);
            PlayerPrefs.SetInt("BackGroundSet", arrPos);
            OFFSETGAMEOPENABSOLUT();
        }
    }

    public virtual void OFFSETGAMEOPENABSOLUT()
    {
        // Clears the shared statics before the scene changes.
        price = 0;
        tupe = 0;
        buy = 0;
        // Marks each money-priced entry whose price is at most the current crystals; these flags
        // are only ever set to 1 here, never cleared.
        for (byte i = 0; i < shopPriceMoney.Length; ++i)
        {
            if (shopPriceMoney[i] <= PlayerPrefs.GetInt("MONEY"))
            {
                PlayerPrefs.SetInt("SHOWSHOPMON" + i, 1);
            }
        }
        for (byte j = 0; j < shopPriceRecord.Length; ++j)
        {
            if (shopPriceRecord[j] <= PlayerPrefs.GetInt("HIGHTSCORE"))
            {
                PlayerPrefs.SetInt("SHOWSHOPSCORE" + j, 1);
            }
        }
        // Loads the scene listed for the stored ground index, so scenes must have an entry for
        // every index that can be stored.
        Application.LoadLevel(scenes[PlayerPrefs.GetInt("BackGroundSet")]);
    }

    public virtual void OFFSETGAMEOPEN()
    {
        price = 0;
        tupe = 0;
        buy = 0;
        for (byte i = 0; i < shopPriceMoney.Length; ++i)
        {
            if (shopPriceMoney[i] <= PlayerPrefs.GetInt("MONEY"))
            {
                PlayerPrefs.SetInt("SHOWSHOPMON" + i, 1);
            }
        }
        for (byte j = 0; j < shopPriceRecord.Length; ++j)
        {
            if (shopPriceRecord[j] <= PlayerPrefs.GetInt("HIGHTSCORE"))
            {
                PlayerPrefs.SetInt("SHOWSHOPSCORE" + j, 1);
            }
        }
        // Does the same bookkeeping as OFFSETGAMEOPENABSOLUT but returns to the selection scene
        // instead of a ground scene.
        Application.LoadLevel("SHOP_Selection");
    }

    /// <summary>
    /// Because it returns IEnumerator, Unity runs Start as a coroutine, so the camera eases down
    /// over several frames.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Eases the camera down by a quarter of the remaining distance each step, for example
        // 10.28 to 9.28, until within 0.01, where rounding would stall it, then snaps to 6.28.
        while (cameraPos.position.y > 6.28f + 0.01f)
        {
            cameraPos.position = new Vector3(cameraPos.position.x, cameraPos.position.y - (cameraPos.position.y - 6.28f) / 4, cameraPos.position.z);
            yield return new WaitForSeconds(0.01f);
        }
        cameraPos.position = new Vector3(cameraPos.position.x, 6.28f, cameraPos.position.z);
    }
}
