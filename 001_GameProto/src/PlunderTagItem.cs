/*
 * Holds the UI references and the report order index for one plunder report entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlunderTagItem : MonoBehaviour
{
  public Image iconImage;
  public Image plunderTagText;
  public Button plunderTagItem;//战报button
  public int index;   //战报顺序号
}
