/********************************************************
 *  Function:       Loading滑动条文本枚举
 * ******************************************************/
public enum LoadingSliderTextType
{
    /// <summary>
    /// None is the implicit 0; the three LoadingGameData steps follow Logining in order.
    /// </summary>
    None,
    Vertifying,
    Downloading,
    Logining,
    LoadingGameData1,
    LoadingGameData2,
    LoadingGameData3,
}
