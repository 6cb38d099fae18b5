/*
 * Health bar that sets a fill fraction, a current/total label and evenly spaced divider lines,
 * with the divider count taken from GetLineCount.
 */
using UnityEngine;
using TMPro;

public class HPSlider : MonoBehaviour
{
    /// <summary>
    /// 进度条
    /// </summary>
    public APSlider slider;

    /// <summary>
    /// 血量
    /// </summary>
    public TextMeshProUGUI bloodText;

    /// <summary>
    /// 大图rect组件
    /// </summary>
    public RectTransform rect;

    public RectTransform[] line;
    Vector2[] pos;


    public void InitializeHpSlider(float currentValue, float totalValue)
    {
        slider.SetValueWithOutAnimation(currentValue / totalValue);

        // 初始化格数锚点坐标
        int lineCount = GetLineCount(totalValue);
        float intervalWidth = rect.rect.width / lineCount;
        for (int i = 0; i < line.Length; i++)
        {
            line[i].gameObject.SetActive(i < lineCount - 1);
            line[i].anchoredPosition = new Vector2(intervalWidth * (i + 1), line[i].anchoredPosition.y);
        }
        bloodText.text = GlobalVariable.IntToString(currentValue) + "/" + GlobalVariable.IntToString(totalValue);
    }

    public void SetValueWithAniamtion(float currentValue, float totalValue)
    {
        slider.Value = currentValue / totalValue;

        bloodText.text = GlobalVariable.IntToString(currentValue) + "/" + GlobalVariable.IntToString(totalValue);
    }

    /// <summary>
    /// 根据怪物血量上限 规范进度条上当前的分格数字
    /// </summary>
    /// <param name="totalCount"></param>
    private int GetLineCount(float totalCount)
    {
        int basicCount = 10;
        if (totalCount > 200000)
        {
            return 10;
        }
        if (totalCount > 100000)
        {
            basicCount = 20000;
        }
        else
        {
            // Grows the step tenfold until at most 10 cells remain. For 3500 it tries 10, 100 and
            // 1000, giving ceil(3.5) = 4. Above 200000 the count is fixed at 10, and above 100000
            // each cell is 20000, so 150000 gives 8.
            while (Mathf.CeilToInt(totalCount / basicCount) > 10)
            {
                basicCount *= 10;
            }
        }

        return Mathf.CeilToInt(totalCount / basicCount);
    }
}
