using System;
using System.Collections.Generic;

/// <summary>
/// 事件参数类
/// </summary>
public sealed class CsvRowsEventArgs : EventArgs
{
	private List<CsvChangeRange> _变更列表;

	/// <summary>
	/// 初始化事件参数
	/// </summary>
	public CsvRowsEventArgs( IEnumerable<CsvChangeRange> vars )
	{
		// The input is copied, so later changes to the source sequence do not affect these args. A
		// null sequence throws ArgumentNullException.
		_变更列表 = new List<CsvChangeRange>( vars );
	}

	/// <summary>
	/// 获取变更的列表
	/// </summary>
	public CsvChangeRange[] GetItems()
	{
		// Each call returns a new array, so callers cannot change the stored list.
		return _变更列表.ToArray();
	}
}
