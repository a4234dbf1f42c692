/*
 * Holds the input and output MarshalByRefObject references exchanged with user code through
 * IUserCodeService. Because the class derives from MarshalByRefObject, callers in other
 * application domains reach it through a proxy. InitializeLifetimeService returns null, so its
 * remoting lease never expires.
 */
using System;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// 用户代码服务类，记录输入和输出参数对象
/// </summary>
public sealed class UserCodeHost : MarshalByRefObject, IUserCodeService
{
    private MarshalByRefObject _inputObj;
    private MarshalByRefObject _outputObj;

    public UserCodeHost()
    {
    }

    /// <summary>
    /// 输入物理参数对象
    /// </summary>
    public MarshalByRefObject InputObj
    {
        set
        {
            _inputObj = value;
        }

        get
        {
            return _inputObj;
        }
    }

    /// <summary>
    /// 输出物理参数对象
    /// </summary>
    public MarshalByRefObject OutputObj
    {
        set
        {
            _outputObj = value;
        }

        get
        {
            return _outputObj;
        }
    }

    /// <summary>
    /// 初始化对象的生命周期
    /// </summary>
    /// <returns>null</returns>
    /// <remarks>
    /// InitializeLifetimeService如果返回null，则表示对象永远存在
    /// 否则返回对象的初始生命周期
    /// </remarks> 
    public override object InitializeLifetimeService()
    {
        return null;
    }
}
