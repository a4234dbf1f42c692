/*
 * Keeps a single, eagerly created list of ColumnKey plugins. The private constructor calls Clear,
 * which seeds the list with DefaultPlugin's instance, so the list is never empty right after
 * construction. FindPlugin scans in list order and returns the first plugin whose name compares
 * equal with ==, or null if none does. GetPlugins returns a read-only wrapper over the live list
 * rather than a copy.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// 服务中心类，用于实现服务提供者插件的管理
/// </summary>
public sealed class PluginRegistry
{
    #region 插件服务中心数据和构造函数

    private List<ColumnKey> _servicePluginsArray = new List<ColumnKey>();

    // 构造初始化
    private PluginRegistry()
    {
        Clear();
    }

    /// <summary>
    /// 自身静态引用
    /// </summary>
    private static readonly PluginRegistry Instance = new PluginRegistry();

    /// <summary>
    /// 清空各类插件
    /// </summary>
    private void Clear()
    {
        _servicePluginsArray.Clear();
        _servicePluginsArray.Add(DefaultPlugin.GetInstance());
    }

    #endregion

    #region 基本的可用操作

    /// <summary>
    /// 依据插件名称查找插件
    /// </summary>
    /// <param name="name">插件名称</param>
    /// <returns>找到的插件，找不到时为null</returns>
    public ColumnKey FindPlugin(string name)
    {
        foreach (ColumnKey service in _servicePluginsArray)
        {
            if (service.GetPluginName() == name)
            {
                return service;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取当前的服务提供者
    /// </summary>
    /// <returns>当前支持的服务提供者列表</returns>
    public ReadOnlyCollection<ColumnKey> GetPlugins()
    {
        return _servicePluginsArray.AsReadOnly();
    }

    /// <summary>
    /// 获取唯一实例
    /// </summary>
    /// <returns>唯一实例</returns>
    public static PluginRegistry GetInstance()
    {
        return Instance;
    }

    #endregion
}
