/*
 * Reveals a localized line character by character in random order. StartEffect wraps each
 * character in a colour tag with zero alpha, schedules one timer per character and shuffles the
 * index map count. Each timer makes one mapped character opaque and rebuilds the text; after the
 * last one, OnFinish restores the plain string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class TypewriterEffect : MonoBehaviour
{
    List<string> textString = new List<string>();
    private string words;
    private int currentPos=0;
    private int[] count;

    public TextMeshProUGUI myText;

    public void StartEffect()
    {
        words = L10NMgr.GetText(26700001);
        currentPos=0;
        myText.text = string.Empty;
        count = new int[words.Length];
        textString.Clear();
        for (int i = 0; i < words.Length; i++)
        {
            textString.Add("<color=#C75C5300>"
                      + words[i].ToString()
                      + "</color>");
            count[i] = i;
            // With int arguments, Random.Range excludes the maximum, so the delay is 0.1 or 0.2 s.
            float time = UnityEngine.Random.Range(1,3)*0.1f;

            TimerMgr.OpenOneTimerWithSecond(time, OnStartWriter, i, false);
        }
        washCardFun(count);
        VFXMgr.PlayDonationUpgradeVFX(myText.transform.position);
    }

    void OnStartWriter(object index)
    {
        // The timer's own index goes through the shuffled map, so the shuffle made after
        // scheduling decides which character appears.
        int currentIndex = count[(int)index];
        textString[currentIndex] = "<color=#C75C53FF>"
                                    + words[currentIndex].ToString()
                                    + "</color>";
        string text = string.Empty;
        for (int i = 0; i < words.Length; i++)
        {
            text = text + textString[i];
        }
        myText.text = text;
        currentPos++;
        if (currentPos >= words.Length)
        {
            OnFinish();
        }
    }

    public void OnFinish()
    {
        currentPos = 0;
        myText.text = words;
    }
    //随机打乱
    public void washCardFun(int[] int_array)
    {
        System.Random rd = new System.Random();
        int tmp, idx;
        for (int i = int_array.Length - 1; i > 0; i--)
        {
            //取随机数
            idx = rd.Next(0, i);
            //交换值
            tmp = int_array[i];
            int_array[i] = int_array[idx];
            int_array[idx] = tmp;
        }
    }
}
