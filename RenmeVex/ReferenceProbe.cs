using System;

/// <summary>
/// 程序集路径MarshalByRef链接类
/// </summary>
public sealed class ReferenceProbe : MarshalByRefObject
{
	/// <summary>
	/// 初始化对象 程序集路径MarshalByRef链接类
	/// </summary>
	public ReferenceProbe( ) : base( )
	{
	}

	/// <summary>
	///获取程序集路径
	/// </summary>
	/// <param name="该程序集名字">该程序集名字</param>
	/// <returns></returns>
	public string GetLocationForName( string 该程序集名字 )
	{
		// 获取程序集
		System.Reflection.Assembly 该程序集 = null;
		try
		{
			// Any load failure is swallowed and reported as an empty string instead.
			该程序集 = System.Reflection.Assembly.LoadWithPartialName( 该程序集名字 );
		}
		catch ( Exception )
		{
		}

		// Pending window messages are processed on the calling thread whether or not the load
		// succeeded.
		System.Windows.Forms.Application.DoEvents( );

		// 如果获取成功 返回路径
		if ( 该程序集 != null && !string.IsNullOrEmpty( 该程序集.Location ) )
		{
			// An assembly without a file location, for example one loaded from bytes, also gives
			// an empty string.
			return 该程序集.Location;
		}

		// 未能获取程序集 返回空字符串
		return string.Empty;
	}
}
