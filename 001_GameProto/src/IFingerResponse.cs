/// <summary>
/// Finger input responses: tap, timed lift-up, double click, and drag end onto a grid.
/// </summary>
public interface IFingerResponse
{
    void Tap();

    void ClickInPeriodTimeLiftUp();

    void DoubleClick();

    void DragEnd(MapGrid tagert, MapGrid lastEffectiveArea, bool canPutInto);
}
