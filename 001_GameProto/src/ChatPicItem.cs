/*
 * Holds one public Image reference for a chat picture; Init does no work.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatPicItem : MonoBehaviour
{ 
    #region Inspector methods

    public Image chatPicItem;
    #endregion

    public void Init()
    {
        
    }
  
}
