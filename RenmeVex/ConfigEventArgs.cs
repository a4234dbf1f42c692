/// <summary>
/// 配置事件的事件参数
/// </summary>
public sealed class ConfigEventArgs : PayloadEventArgs<object>
{
    protected ConfigGroup config;
    protected PageSide view;

    /// <summary>
    /// 依据指定的配置组和视图构造事件参数
    /// </summary>
    /// <param name="group">配置组</param>
    /// <param name="side">视图</param>
    public ConfigEventArgs(ConfigGroup group, PageSide side)
    {
        // The payload inherited from the base class stays at its default value until SetPayload is
        // called.
        config = group;
        view = side;
    }

    /// <summary>
    /// 获取配置组
    /// </summary>
    /// <returns>配置组</returns>
    public ConfigGroup GetConfig()
    {
        return config;
    }

    /// <summary>
    /// 获取视图
    /// </summary>
    /// <returns>视图</returns>
    public PageSide GetView()
    {
        return view;
    }
}
