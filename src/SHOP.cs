/*
 * Runs a shop screen where a camera slides along its z axis between items placed 5 units apart,
 * chosen by dragging, tapping, the arrow handlers or the BOX handlers. Every way of choosing
 * writes the selected index to arrPos and a camera target to finPos, sends a message to that entry
 * of skinsArr, and starts SETPRICE to refresh the price and action labels from PlayerPrefs and the
 * static price, tupe and buy. Update eases the camera toward finPos every frame and turns finished
 * drags into a slot choice. BUY records ownership and the chosen item in PlayerPrefs, then
 * OFFSETGAMEOPENABSOLUT resets the statics, sets unlock flags and loads another scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SHOP : MonoBehaviour
{
    /// <summary>
    /// Moved only by the Start coroutine, on its y axis, unlike camPos, which carries the sideways
    /// carousel motion on z.
    /// </summary>
    public Transform cameraPos;

    public float oldPos;

    public byte numb;

    /// <summary>
    /// Number of selectable slots: the last valid index is max - 1, and drags snap only within the
    /// range 0 to -max * 5.
    /// </summary>
    public byte max;

    public UnityEngine.UI.Image leftButtSpr;

    public UnityEngine.UI.Image rightButtSpr;

    public UnityEngine.UI.Button leftButt;

    public UnityEngine.UI.Button rightButt;

    public UnityEngine.UI.Text priceText;

    public UnityEngine.UI.Text buyText;

    public UnityEngine.UI.ScrollRect scrollRect;

    /// <summary>
    /// Read by SETPRICE for the label text and by BUY for the crystal check and deduction; reset to
    /// 0 whenever a scene is loaded from here.
    /// </summary>
    [NonSerialized]
    public static int price;

    /// <summary>
    /// 2 means not owned and 1 means owned, as worked out in SETPRICE for tupe 1; in tupe 2
    /// SETPRICE and BUY only read it.
    /// </summary>
    [NonSerialized]
    public static byte buy;

    /// <summary>
    /// Selects how SETPRICE and BUY behave: 1 is the crystal mode set in Awake, 2 the score mode,
    /// and 0, set before a scene change, makes both do nothing.
    /// </summary>
    [NonSerialized]
    public static byte tupe;

    /// <summary>
    /// Indexed by arrPos, so it needs at least max entries; BUY also uses its length to clear every
    /// OBJECTSET key.
    /// </summary>
    public GameObject[] skinsArr;

    public Animation[] skinsAnimArr;

    /// <summary>
    /// Selected slot index, shared by Update, LEFT, RIGHT, the BOX handlers, SETPRICE, BUY and
    /// FixedUpdate, and used as the suffix of the OBJECTBUY and OBJECTSET keys.
    /// </summary>
    public byte arrPos;

    /// <summary>
    /// Crystal thresholds: each entry at or below the saved MONEY sets its SHOWSHOPMON flag when a
    /// scene is loaded from here.
    /// </summary>
    public int[] shopPriceMoney;

    public int[] shopPriceRecord;

    /// <summary>
    /// Indexed by the saved BackGroundSet value, which must fall within this array.
    /// </summary>
    public string[] scenes;

    public byte tupe1NE;

    public byte tupe2NE;

    public byte tupe3NE;

    public Transform camPos;

    /// <summary>
    /// Pointer world x at press, subtracted from during a drag so the camera moves by how far the
    /// pointer travelled rather than where it is.
    /// </summary>
    public float offset;

    /// <summary>
    /// Camera z at press, the base that drag movement is added to.
    /// </summary>
    public float offset2;

    /// <summary>
    /// Scales pointer travel into camera travel; the minus sign in Update makes a leftward drag
    /// push the camera to higher z.
    /// </summary>
    public float speedGlob;

    public float speed;

    /// <summary>
    /// Raw unsnapped camera target from the latest drag frame, which is snapped to a slot once the
    /// drag ends.
    /// </summary>
    public float posTarget;

    public bool isDragging;

    /// <summary>
    /// Camera z that the easing eases toward; slot n is at -5n + 0.65, so slot 0 is 0.65 and slot 2
    /// is -9.35.
    /// </summary>
    public float finPos;

    public float touchDownX;

    public float touchDownY;

    /// <summary>
    /// Stays true after a tap because it is cleared only when the release point differs from the
    /// press point; the snap in Update runs only when it is false.
    /// </summary>
    public bool boll;

    /// <summary>
    /// Rounds a whole number to a multiple of 5 by its last digit r, which is never positive for
    /// values at or below zero: r of 0 or -1 rounds up, -2 to -6 goes to the 5 below the ten, -7 to
    /// -9 goes down to the next ten, and positive r gives 0. For example -11 gives -10, -13 gives
    /// -15, -18 gives -20 and 4 gives 0.
    /// </summary>
    public virtual int SnapToSlot(int val)
    {
        val = (int) Mathf.Floor(val);
        return !((val % 10) <= 0 && (val % 10) > -2) ? !((val % 10) <= -2 && (val % 10) > -7) ? ((val % 10) > -7) ? 0 : ((val - (val % 10)) - 10) : ((val - (val % 10)) - 5) : (val - (val % 10));
    }

    public virtual void Update()
    {
        // Pointer input is handled only above world y 2.7, so presses lower down neither drag nor
        // tap the carousel.
        if (!(Camera.main.ScreenToWorldPoint(new Vector2(0, Input.mousePosition.y)).y <= 2.7f))
        {
            if (Input.GetMouseButtonDown(0))
            {
                offset = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, 0)).x;
                offset2 = camPos.position.z;
                touchDownX = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, 0)).x;
                touchDownY = Camera.main.ScreenToWorldPoint(new Vector2(0, Input.mousePosition.y)).y;
            }

            if (Input.GetMouseButtonUp(0))
            {
                // A release at exactly the press coordinates counts as a tap: pressed right of x
                // -7.35 it calls LEFT, otherwise RIGHT.
                if (touchDownX == Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, 0)).x
                    && touchDownY == Camera.main.ScreenToWorldPoint(new Vector2(0, Input.mousePosition.y)).y)
                {
                    if (!(touchDownX <= -7.35f))
                        LEFT();
                    else
                        RIGHT();
                }
                else
                    boll = false;
            }

            // GetMouseButton is true on the press frame too, so even a tap sets isDragging and
            // boll.
            if (Input.GetMouseButton(0))
            {
                isDragging = true;
                boll = true;
                var pos = camPos.position;
                // Moves the camera 30% of the way to the drag target each frame, so it trails the
                // finger slightly.
                pos.z = Mathf.Lerp(camPos.position.z, (-Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, 0)).x + offset) * speedGlob + offset2, 0.3f);
                camPos.position = pos;
                posTarget = (-Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, 0)).x + offset) * speedGlob + offset2;
            }
            else
            {
                // On the release frame GetMouseButton is already false, so this snap runs in the
                // same frame that the drag cleared boll.
                if (isDragging && !boll)
                {
                    isDragging = false;
                    // The cast drops the fraction toward zero before snapping, so a target of
                    // -12.7 becomes -12 and then slot -15, which is index 3.
                    var x = SnapToSlot((int) posTarget);
                    if (x <= 0 && x > -max * 5)
                    {
                        finPos = SnapToSlot((int) posTarget) + 0.65f;
                        skinsArr[-x / 5].SendMessage("GiveMeYourPriceBitch");
                        arrPos = (byte) (-x / 5);
                        StartCoroutine_Auto(SETPRICE());
                        // Both arrows are fully opaque in the middle; alpha 0.5 marks the arrow
                        // whose end has been reached.
                        if (arrPos > 0 && arrPos < max - 1)
                        {
                            var leftColor = leftButtSpr.color;
                            leftColor.a = 1;
                            leftButtSpr.color = leftColor;
                            var rightColor = rightButtSpr.color;
                            rightColor.a = 1;
                            rightButtSpr.color = rightColor;
                        }
                        else
                        {
                            if (arrPos == 0)
                            {
                                var leftColor = leftButtSpr.color;
                                leftColor.a = 0.5f;
                                leftButtSpr.color = leftColor;
                                var rightColor = rightButtSpr.color;
                                rightColor.a = 1;
                                rightButtSpr.color = rightColor;
                            }

                            if (arrPos == max - 1)
                            {
                                var leftColor = leftButtSpr.color;
                                leftColor.a = 1;
                                leftButtSpr.color = leftColor;
                                var rightColor = rightButtSpr.color;
                                rightColor.a = 0.5f;
                                rightButtSpr.color = rightColor;
                            }
                        }
                    }
                    else if (x > 0)
                    {
                        finPos = 0.65f;
                        var leftColor = leftButtSpr.color;
                        leftColor.a = 0.5f;
                        leftButtSpr.color = leftColor;
                        var rightColor = rightButtSpr.color;
                        rightColor.a = 1;
                        rightButtSpr.color = rightColor;
                    }
                    else
                    {
                        // Anything snapped at or past -max * 5 clamps to the last slot.
                        finPos = (max - 1) * -5 + 0.65f;
                        arrPos = (byte) (max - 1);
                        skinsArr[arrPos].SendMessage("GiveMeYourPriceBitch");
                        StartCoroutine_Auto(SETPRICE());
                        var leftColor = leftButtSpr.color;
                        leftColor.a = 1;
                        leftButtSpr.color = leftColor;
                        var rightColor = rightButtSpr.color;
                        rightColor.a = 0.5f;
                        rightButtSpr.color = rightColor;
                    }
                }

                var pos = camPos.position;
                // Eases 10% of the remaining gap per frame, for example from 0.65 toward -4.35 the
                // first step lands at 0.15.
                pos.z = Mathf.Lerp(camPos.position.z, finPos, 0.1f);
                camPos.position = pos;
            }
        }
        // This easing runs when the pointer is at or below the 2.7 line, so the camera still
        // settles after taps on the UI.
        else if (!Input.GetMouseButton(0))
        {
            var pos = camPos.position;
            pos.z = Mathf.Lerp(camPos.position.z, finPos, 0.1f);
            camPos.position = pos;
        }
    }

    /// <summary>
    /// Steps one slot toward index 0 and does nothing at index 0, so arrPos never wraps below zero
    /// as a byte.
    /// </summary>
    public virtual void LEFT()
    {
        if (arrPos > 0)
        {
            arrPos--;
            // Reaching 0 dims the left arrow; any other index means a step away from the right
            // end, so the right arrow becomes opaque again.
            if (arrPos == 0)
            {
                var leftColor = leftButtSpr.color;
                leftColor.a = 0.5f;
                leftButtSpr.color = leftColor;
            }
            else
            {
                var rightColor = rightButtSpr.color;
                rightColor.a = 1;
                rightButtSpr.color = rightColor;
            }

            skinsArr[arrPos].SendMessage("GiveMeYourPriceBitch");
            StartCoroutine_Auto(SETPRICE());
            // The negation widens the byte to int before scaling, giving -5 * arrPos + 0.65, for
            // example -4.35 for index 1.
            finPos = -arrPos * 5 + 0.65f;
        }
    }

    /// <summary>
    /// Steps one slot toward max - 1 and does nothing at the last slot.
    /// </summary>
    public virtual void RIGHT()
    {
        if (arrPos < max - 1)
        {
            arrPos++;
            if (arrPos != 0)
            {
                var leftColor = leftButtSpr.color;
                leftColor.a = 1;
                leftButtSpr.color = leftColor;
            }

            if (arrPos == max - 1)
            {
                var rightColor = rightButtSpr.color;
                rightColor.a = 0.5f;
                rightButtSpr.color = rightColor;
            }

            skinsArr[arrPos].SendMessage("GiveMeYourPriceBitch");
            StartCoroutine_Auto(SETPRICE());
            finPos = -arrPos * 5 + 0.65f;
        }
    }

    /// <summary>
    /// Waits one frame before reading the statics and PlayerPrefs, so the labels come from the
    /// values present on the following frame.
    /// </summary>
    public virtual IEnumerator SETPRICE()
    {
        yield return null;
        if (tupe == 1)
        {
            // The saved OBJECTBUY flag is 1 once bought and 0 otherwise, so buy becomes 1 for
            // owned and 2 for not owned.
            buy = (byte) (2 - PlayerPrefs.GetInt("OBJECTBUY" + arrPos));
            if (buy == 2)
            {
                priceText.text = price + " CRYSTALS";
                // Only the label depends on affordability here; BUY repeats the MONEY check before
                // spending.
                if (PlayerPrefs.GetInt("MONEY") >= price)
                    buyText.text = "BUY";
                else
                    buyText.text = "NOT ENOUGH CRYSTALS";
            }
            else if (PlayerPrefs.GetInt("OBJECTSET" + arrPos) == 1)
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
        else if (tupe == 2)
            if (buy == 1)
            {
                if (PlayerPrefs.GetInt("OBJECTSET" + arrPos) == 1)
                    buyText.text = "SET";
                else
                    buyText.text = "APPLY";
                priceText.text = "OPENED";
            }
            else
            {
                priceText.text = price + " SCORE";
                buyText.text = "YOUR SCORE " + PlayerPrefs.GetInt("HIGHTSCORE");
            }
    }

    /// <summary>
    /// Runs before the first frame and forces crystal mode, so each time this component loads it
    /// starts with tupe 1.
    /// </summary>
    public virtual void Awake()
    {
        tupe = 1;
        StartCoroutine_Auto(SETPRICE());
    }

    /// <summary>
    /// A label reading SET means the selected item is already equipped, so pressing does nothing.
    /// </summary>
    public virtual void BUY()
    {
        if (buyText.text != "SET")
            if (tupe == 1)
            {
                // Buying deducts price from the saved MONEY before anything else is recorded.
                if (buy == 2 && PlayerPrefs.GetInt("MONEY") >= price)
                {
                    PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - price);
                    skinsArr[arrPos].SendMessage("IBuyYouNiger");
                    buyText.text = "SET";
                    priceText.text = "OPENED";
                    // Clearing every OBJECTSET key first leaves exactly one item marked as
                    // equipped.
                    for (int i = 0; i < skinsArr.Length; i++)
                        PlayerPrefs.SetInt("OBJECTSET" + i, 0);
                    PlayerPrefs.SetInt("OBJECTSET" + arrPos, 1);
                    PlayerPrefs.SetInt("OBJECTBUY" + arrPos, 1);
                    PlayerPrefs.SetInt("OBJECTSETSKIN", arrPos);
                    // Loads the next scene, so nothing after this call affects the current screen.
                    OFFSETGAMEOPENABSOLUT();
                }

                if (buy == 1)
                {
                    buyText.text = "SET";
                    priceText.text = "OPENED";
                    for (int j = 0; j < skinsArr.Length; j++)
                        PlayerPrefs.SetInt("OBJECTSET" + j, 0);
                    PlayerPrefs.SetInt("OBJECTSET" + arrPos, 1);
                    PlayerPrefs.SetInt("OBJECTBUY" + arrPos, 1);
                    PlayerPrefs.SetInt("OBJECTSETSKIN", arrPos);
                    OFFSETGAMEOPENABSOLUT();
                }
            }
            else if (tupe == 2 && buy == 1)
            {
                buyText.text = "SET";
                priceText.text = "OPENED";
                for (int k = 0; k < skinsArr.Length; k++)
                    PlayerPrefs.SetInt("OBJECTSET" + k, 0);
                PlayerPrefs.SetInt("OBJECTSET" + arrPos, 1);
                PlayerPrefs.SetInt("OBJECTBUY" + arrPos, 1);
                PlayerPrefs.SetInt("OBJECTSETSKIN", arrPos);
                OFFSETGAMEOPENABSOLUT();
            }
    }

    /// <summary>
    /// Resets the statics before loading so that the next screen starts from tupe 0, price 0 and
    /// buy 0.
    /// </summary>
    public virtual void OFFSETGAMEOPENABSOLUT()
    {
        price = 0;
        tupe = 0;
        buy = 0;
        // Unlock flags are only ever set to 1 here, never cleared, so once shown an entry stays
        // shown.
        for (byte i = 0; i < shopPriceMoney.Length; i++)
            if (shopPriceMoney[i] <= PlayerPrefs.GetInt("MONEY"))
                PlayerPrefs.SetInt("SHOWSHOPMON" + i, 1);
        for (byte j = 0; j < shopPriceRecord.Length; j++)
            if (shopPriceRecord[j] <= PlayerPrefs.GetInt("HIGHTSCORE"))
                PlayerPrefs.SetInt("SHOWSHOPSCORE" + j, 1);
        // Loads the scene named at the saved BackGroundSet index, unlike OFFSETGAMEOPEN, which
        // always loads SHOP_Selection.
        Application.LoadLevel(scenes[PlayerPrefs.GetInt("BackGroundSet")]);
    }

    public virtual void OFFSETGAMEOPEN()
    {
        price = 0;
        tupe = 0;
        buy = 0;
        for (byte i = 0; i < shopPriceMoney.Length; i++)
            if (shopPriceMoney[i] <= PlayerPrefs.GetInt("MONEY"))
                PlayerPrefs.SetInt("SHOWSHOPMON" + i, 1);
        for (byte j = 0; j < shopPriceRecord.Length; j++)
            if (shopPriceRecord[j] <= PlayerPrefs.GetInt("HIGHTSCORE"))
                PlayerPrefs.SetInt("SHOWSHOPSCORE" + j, 1);
        Application.LoadLevel("SHOP_Selection");
    }

    /// <summary>
    /// Restarts the selected item's animation whenever it stops, so it loops while selected;
    /// skinsAnimArr must have an entry at every reachable arrPos.
    /// </summary>
    public virtual void FixedUpdate()
    {
        if (!skinsAnimArr[arrPos].isPlaying)
            skinsAnimArr[arrPos].Play();
    }

    /// <summary>
    /// Drops the camera toward y 5.26 by a quarter of the remaining gap every 0.01 s. For example,
    /// 9.26 goes to 8.26 and then to 7.51. Within 0.01, where rounding would stall it, the final
    /// assignment then snaps it exactly to 5.26.
    /// </summary>
    public IEnumerator Start()
    {
        while (cameraPos.position.y > 5.26f + 0.01f)
        {
            var pos = cameraPos.position;
            pos.y = cameraPos.position.y - (cameraPos.position.y - 5.26f) / 4;
            cameraPos.position = pos;
            yield return new WaitForSeconds(0.01f);
        }

        var finalPos = cameraPos.position;
        finalPos.y = 5.26f;
        cameraPos.position = finalPos;
    }

    /// <summary>
    /// Jumps straight to slot 0 at z 0.65, dimming the left arrow because no item lies to its left.
    /// </summary>
    public virtual void BOX1()
    {
        finPos = 0.65f;
        skinsArr[0].SendMessage("GiveMeYourPriceBitch");
        arrPos = 0;
        var leftColor = leftButtSpr.color;
        leftColor.a = 0.5f;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    /// <summary>
    /// BOX2 to BOX12 follow one pattern: slot n at z -5n + 0.65 with both arrows opaque, matching
    /// what LEFT and RIGHT compute for the same index.
    /// </summary>
    public virtual void BOX2()
    {
        finPos = -4.35f;
        skinsArr[1].SendMessage("GiveMeYourPriceBitch");
        arrPos = 1;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX3()
    {
        finPos = -9.35f;
        skinsArr[2].SendMessage("GiveMeYourPriceBitch");
        arrPos = 2;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX4()
    {
        finPos = -14.35f;
        skinsArr[3].SendMessage("GiveMeYourPriceBitch");
        arrPos = 3;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX5()
    {
        finPos = -19.35f;
        skinsArr[4].SendMessage("GiveMeYourPriceBitch");
        arrPos = 4;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX6()
    {
        finPos = -24.35f;
        skinsArr[5].SendMessage("GiveMeYourPriceBitch");
        arrPos = 5;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX7()
    {
        finPos = -29.35f;
        skinsArr[6].SendMessage("GiveMeYourPriceBitch");
        arrPos = 6;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX8()
    {
        finPos = -34.35f;
        skinsArr[7].SendMessage("GiveMeYourPriceBitch");
        arrPos = 7;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX9()
    {
        finPos = -39.35f;
        skinsArr[8].SendMessage("GiveMeYourPriceBitch");
        arrPos = 8;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX10()
    {
        finPos = -44.35f;
        skinsArr[9].SendMessage("GiveMeYourPriceBitch");
        arrPos = 9;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX11()
    {
        finPos = -49.35f;
        skinsArr[10].SendMessage("GiveMeYourPriceBitch");
        arrPos = 10;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    public virtual void BOX12()
    {
        finPos = -54.35f;
        skinsArr[11].SendMessage("GiveMeYourPriceBitch");
        arrPos = 11;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 1;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }

    /// <summary>
    /// Dims the right arrow as the last slot, which matches the end state of LEFT, RIGHT and the
    /// drag snap only when max is 13.
    /// </summary>
    public virtual void BOX13()
    {
        finPos = -59.35f;
        skinsArr[12].SendMessage("GiveMeYourPriceBitch");
        arrPos = 12;
        var leftColor = leftButtSpr.color;
        leftColor.a = 1;
        leftButtSpr.color = leftColor;
        var rightColor = rightButtSpr.color;
        rightColor.a = 0.5f;
        rightButtSpr.color = rightColor;
        StartCoroutine_Auto(SETPRICE());
    }
}
