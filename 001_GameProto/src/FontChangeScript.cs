/*
 * On Start, applies the shared GlobalVariable.font to this object's Text when a font is set.
 */
using UnityEngine;
using UnityEngine.UI;
public class FontChangeScript : MonoBehaviour {
    Text mText;

    // Use this for initialization
    void Start () {
        SetFont();
    }
	
	public void SetFont () {
        // The Text is fetched lazily, so SetFont also works if it is called before Start.
        if (mText==null)
        {
            mText = gameObject.GetComponent<Text>();
        }
        if (GlobalVariable.font != null)
        {
            mText.font = GlobalVariable.font;
        }
    }

    private void OnEnable()
    {
       
    }
}
