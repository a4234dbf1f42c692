using System;

/// <summary>
/// 泛型事件参数
/// </summary>
public class PayloadEventArgs<T0> : EventArgs
{
    /// <summary>
    /// Protected so that derived argument types can set the payload directly without calling
    /// SetPayload.
    /// </summary>
    protected T0 payload;

    /// <summary>
    /// 获取数值
    /// </summary>
    /// <returns>待获取的数值</returns>
    public T0 GetPayload()
    {
        return payload;
    }

    /// <summary>
    /// 设置数值
    /// </summary>
    /// <param name="value">数值</param>
    public void SetPayload(T0 value)
    {
        this.payload = value;
    }
}
