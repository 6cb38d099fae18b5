/// <summary>
/// Click output amounts, current cooldown time, a destroy flag and an init hook.
/// </summary>
public interface IClickOutput
{
    int ClickOutPutMaxMount { get; }

    int ClickOutPutCurrentMount { get; }

    float ClickOutPutCooldownCurrentTime { get; }

    bool ClickOutPutCanDestroy { get; }

    void ClickOutPutInit();
}
