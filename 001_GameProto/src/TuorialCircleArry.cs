/*
 * Shows tutorial progress as a row of markers and controls alpaLeftButton. ShowSchedule switches
 * on the first maxIndex markers, marks the one at tagertIndex with its child "Image" and a short
 * scale pulse, and hides the button. From Awake until OnDestroy, Event_CanStop shows the button
 * again at half opacity.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TuorialCircleArry : MonoBehaviour
{
    public List<Transform> list;

    /// <summary>
    /// 跳过教程的按钮 只能后期不关不得使用
    /// </summary>
    public Transform alpaLeftButton;

    public void Awake()
    {
        // Subscribes to a static event; the handler is removed again in OnDestroy.
        TutorialResponse.Event_CanStop += Event_CanStop;
    }

    void OnDestroy()
    {
        TutorialResponse.Event_CanStop -= Event_CanStop;
    }

    void Event_CanStop()
    {
        alpaLeftButton.gameObject.SetActive(true);

        // Full white with alpha 0.5, so the button shows at half opacity.
        alpaLeftButton.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
    }

    /// <summary>
    /// 表示进度
    /// </summary>
    /// <param name="tagertIndex">目标现在关数</param>
    /// <param name="maxIndex">已经到达关数</param>
    public void ShowSchedule(int tagertIndex,int maxIndex)
    {
        // Every marker is hidden first, so markers at or past maxIndex stay off.
        for (int i=0;i<list.Count;i++)
        {
            list[i].gameObject.SetActive(false);
        }

        // With nothing reached, every marker stays hidden and the button is left as it was.
        if (maxIndex == 0)
        {
            return;
        }
        // maxIndex must not exceed list.Count, or list[i] throws.
        for (int i = 0; i < maxIndex; i++)
        {
            list[i].gameObject.SetActive(true);

            // tagertIndex counts from 1: a tagertIndex of 3 marks list[2].
            if (i== tagertIndex-1)
            {
                list[i].transform.Find("Image").GetComponent<Image>().enabled = true;

                // The pulse grows to 1.1 over 0.1 s, then shrinks back to 1 over 0.1 s, for 0.2 s
                // in all.
                Sequence mySequence = DOTween.Sequence();

                var a = list[i].transform.DOScale(1.1f, 0.1f);
                var b = list[i].transform.DOScale(1f, 0.1f);

                mySequence.Append(a);
                mySequence.Append(b);
            }
            else
            {
                list[i].transform.Find("Image").GetComponent<Image>().enabled = false;
            }
        }

        alpaLeftButton.gameObject.SetActive(false);

        if (tagertIndex == 1)
        {
        }
        else
        {
            alpaLeftButton.gameObject.SetActive(false);
        }

    }
}
