/*
 * Holds one chain-score entry's rarity label, rarity color and score in ChainScoreData, and a list
 * item that redraws its two text fields each time its Data is assigned.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ChainScoreData
{
    //品阶
    public int rarity;
    //品阶对应的字符串
    public string rarityString;
    //品阶对应的颜色
    public Color rarityColor;
    //得分
    public int score;
}

/// <summary>
/// 连锁得分Item
/// </summary>
public class ChainScoreItem : APWrapContentItem
{
    //品阶文字
    public TextMeshProUGUI rarityStringText;
    //分数文字
    public TextMeshProUGUI scoreText;

    //数据
    private ChainScoreData data;

    public ChainScoreData Data
    {
        get { return data; }
        set
        {
            data = value;
            RefreshUI();
        }
    }

    /// <summary>
    /// Called only from the Data setter; a score of 15 is shown as "+15".
    /// </summary>
    private void RefreshUI()
    {
        rarityStringText.text = data.rarityString;
        rarityStringText.color = data.rarityColor;
        scoreText.text = string.Format("+{0}", data.score);
    }
}
