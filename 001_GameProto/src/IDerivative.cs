using UnityEngine;

/// <summary>
/// Implemented by objects that produce DerivativeCurrentMount of resource every DerivativeTime.
/// </summary>
public interface IDerivative
{
    bool ShowProgressbar { get; }

    /// <summary>
    /// 多少时间产生一次资源
    /// </summary>
    float DerivativeTime { get; }
    /// <summary>
    /// 一次产生资源的数值
    /// </summary>
    int DerivativeCurrentMount { get; }

    void DerivativeInit();
}
