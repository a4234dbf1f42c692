/*
 * Pairs a ContextCommand, which supplies the title, description and icon, with a dictionary copy
 * of every entry from an IResourceReader. The copy is made once in the constructor, so later
 * lookups never go back to the reader. GetString and GetBitmap return null both for a missing key
 * and for a value of the other type.
 */
using System.Collections.Generic;
using System.Resources;
using System.Drawing;

/// <summary>
/// 资源读取器类
/// </summary>
public sealed class ResourceCatalog
{
    private ContextCommand _provider;

    //获取字符串需缓存起来，否则每次都会产生RESX的I/O操作，效率太低
    private Dictionary<string, object> _dictResource = new Dictionary<string, object>();

    /// <summary>
    /// 资源读取器构造函数
    /// </summary>
    /// <param name="provider">服务提供者</param>
    /// <param name="reader">资源读取器</param>
    public ResourceCatalog(ContextCommand provider, IResourceReader reader)
    {
        _provider = provider;
        // The reader is fully enumerated here and then not kept or disposed, so the caller remains
        // its owner.
        FillDictResource(reader);
    }

    #region 高级资源获取方法

    /// <summary>
    /// 获取标题
    /// </summary>
    /// <returns>标题</returns>
    public string GetTitle()
    {
        return _provider.GetText();
    }

    /// <summary>
    /// 获取描述
    /// </summary>
    /// <returns>描述</returns>
    public string GetDescription()
    {
        return _provider.GetDetail();
    }

    /// <summary>
    /// 获取图标
    /// </summary>
    /// <returns>图标</returns>
    public Bitmap GetIcon()
    {
        return _provider.GetBitmap();
    }

    #endregion

    #region 更加灵活的方法

    /// <summary>
    /// 依据资源查找的键获取字符串形式资源
    /// </summary>
    /// <param name="key">资源查找的键</param>
    /// <returns>返回的资源</returns>
    public string GetString(string key)
    {
        string result = null;

        if (_dictResource.ContainsKey(key))
        {
            // The as cast yields null when the stored value is not a string. GetBitmap does the
            // same for values that are not a Bitmap.
            result = _dictResource[key] as string;
        }

        return result;
    }

    /// <summary>
    /// 依据资源查找的键获取图像形式的资源
    /// </summary>
    /// <param name="key">资源查找的键</param>
    /// <returns>返回的资源</returns>
    public Bitmap GetBitmap(string key)
    {
        Bitmap result = null;

        if (_dictResource.ContainsKey(key))
        {
            result = _dictResource[key] as Bitmap;
        }

        return result;
    }

    #endregion

    /// <summary>
    /// 从资源资源读取器中获取内容，先清除原有的，然后再添加
    /// </summary>
    /// <param name="reader">资源读取器</param>
    private void FillDictResource(IResourceReader reader)
    {
        _dictResource.Clear();

        string key;
        foreach (System.Collections.DictionaryEntry entry in reader)
        {
            key = entry.Key as string;
            // Entries with non-string keys are skipped. For duplicate keys the first value read is
            // kept and later ones are ignored.
            if (key != null && !_dictResource.ContainsKey(key))
            {
                _dictResource.Add(key, entry.Value);
            }
        }
    }
}
