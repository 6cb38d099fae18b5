/// <summary>
/// Scene tip kinds: text, icon, both, confirm button click or double click.
/// </summary>
public enum SenceTipEnum
{
    Text = 0,
    Icon,
    TextAndIcon,
    ClickConfirmButton,
    DoubleClick
}
