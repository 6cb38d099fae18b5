/*
 * A Dropdown subclass that puts a chosen sorting layer name and order on the Canvas of each list
 * it creates. SetSortOrderLayer must run before the list opens for the values to take effect.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//下拉列表层级问题
public class DropDownExtend : Dropdown
{
    public string sortLayer;
    public int orderLayer;
    
    #region 对生成出来的UGUI的DropDown的LayerList的状态的变化
    //重载生成的下拉列表，动态创建下拉列表中的Template
    protected override GameObject CreateDropdownList(GameObject template)
    {
        GameObject obj = base.CreateDropdownList(template);
        obj.GetComponent<Canvas>().sortingLayerName = sortLayer;
        obj.GetComponent<Canvas>().sortingOrder = orderLayer;
        return obj;
    }

    public void SetSortOrderLayer(string sortLayer,int orderLayer)
    {
        this.sortLayer = sortLayer;
        this.orderLayer = orderLayer;
    }
    #endregion
}
