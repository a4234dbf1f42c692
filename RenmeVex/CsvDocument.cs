using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// CSV 表格内容：行、列、标题行；从文件载入并保存到文件
/// </summary>
public sealed class CsvDocument : SerializableItem, ICsvFile, IListSource
{
	private readonly CsvRowCollection 行集合;
	private bool 首行为标题;
	private EventHandler 已更改;
	private EventHandler<LocationEventArgs> 单元格已更新;

	public CsvDocument()
	{
		行集合 = new CsvRowCollection(this);
		行集合.AddRowsChangedHandler(new EventHandler<CsvRowsEventArgs>(行集合_已更改));
		行集合.AddRowChangedHandler(new EventHandler<LocationEventArgs>(行_已更改));
	}

	public ICsvRows Rows
	{
		get { return 行集合; }
	}

	public ICsvColumns Columns
	{
		get { return 行集合.GetColumns(); }
	}

	/// <summary>
	/// The first row while FirstRowIsHeader is set, else null.
	/// </summary>
	public ICsvRow HeaderRow
	{
		get { return 行集合.GetHeaderRow(); }
	}

	public bool FirstRowIsHeader
	{
		get { return 首行为标题; }
		set
		{
			首行为标题 = value;
			RaiseChanged();
		}
	}

	public string this[int row, int column]
	{
		get { return 行集合[row].Cells[column]; }
		set { 行集合[row].Cells[column] = value; }
	}

	/// <summary>
	/// Leaves one empty column and no rows.
	/// </summary>
	public void Clear()
	{
		Columns.Clear();
	}

	/// <summary>
	/// Changes between BeginUpdate and EndUpdate are reported once, at the end.
	/// </summary>
	public void BeginUpdate()
	{
		行集合.BeginBatch();
	}

	public void EndUpdate()
	{
		行集合.EndBatch();
	}

	public void LoadFromFile(string 文件名, char 分隔符, Encoding 编码)
	{
		SetContent(File.ReadAllText(文件名, 编码), 分隔符);
	}

	public void SaveToFile(string 文件名, char 分隔符, LineTerminator 行终止符, Encoding 编码)
	{
		File.WriteAllText(文件名, GetContent(分隔符, 行终止符), 编码);
	}

	/// <summary>
	/// Every row, its cells joined by the separator, each row ended by the terminator. Cells that hold
	/// the separator, a quote or a line break are quoted, with quotes doubled.
	/// </summary>
	public string GetContent(char 分隔符, LineTerminator 行终止符)
	{
		string 行尾 = 行终止符 == LineTerminator.Lf ? "\n" : 行终止符 == LineTerminator.Cr ? "\r" : 行终止符 == LineTerminator.CrLf ? "\r\n" : Environment.NewLine;
		StringBuilder 文本 = new StringBuilder();
		foreach (ICsvRow 行 in 行集合)
		{
			for (int i = 0; i < 行.Cells.Count; i++)
			{
				if (i > 0)
					文本.Append(分隔符);
				string 值 = 行.Cells[i];
				if (值.IndexOfAny(new char[] { 分隔符, '"', '\r', '\n' }) >= 0)
					值 = "\"" + 值.Replace("\"", "\"\"") + "\"";
				文本.Append(值);
			}
			文本.Append(行尾);
		}
		return 文本.ToString();
	}

	/// <summary>
	/// Replaces the table with the rows of a CSV text; rows end at CR, LF or CRLF outside quotes, and
	/// the columns grow to the longest row.
	/// </summary>
	public void SetContent(string 文本, char 分隔符)
	{
		List<string[]> 行列表 = new List<string[]>();
		List<string> 字段 = new List<string>();
		StringBuilder 值 = new StringBuilder();
		bool 引号内 = false;
		for (int i = 0; i < 文本.Length; i++)
		{
			char c = 文本[i];
			if (引号内)
			{
				if (c != '"')
					值.Append(c);
				else if (i + 1 < 文本.Length && 文本[i + 1] == '"')
					值.Append(文本[++i]);
				else
					引号内 = false;
			}
			else if (c == '"')
				引号内 = true;
			else if (c == 分隔符)
			{
				字段.Add(值.ToString());
				值.Length = 0;
			}
			else if (c == '\r' || c == '\n')
			{
				if (c == '\r' && i + 1 < 文本.Length && 文本[i + 1] == '\n')
					i++;
				字段.Add(值.ToString());
				值.Length = 0;
				行列表.Add(字段.ToArray());
				字段.Clear();
			}
			else
				值.Append(c);
		}
		// A last row without a line end.
		if (值.Length > 0 || 字段.Count > 0)
		{
			字段.Add(值.ToString());
			行列表.Add(字段.ToArray());
		}

		BeginUpdate();
		try
		{
			Clear();
			foreach (string[] 行 in 行列表)
				行集合.Add(行);
		}
		finally
		{
			EndUpdate();
		}
	}

	public void AddChanged(EventHandler handler)
	{
		已更改 = (EventHandler)Delegate.Combine(已更改, handler);
	}

	public void RemoveChanged(EventHandler handler)
	{
		已更改 = (EventHandler)Delegate.Remove(已更改, handler);
	}

	public void AddCellUpdated(EventHandler<LocationEventArgs> handler)
	{
		单元格已更新 = (EventHandler<LocationEventArgs>)Delegate.Combine(单元格已更新, handler);
	}

	public void RemoveCellUpdated(EventHandler<LocationEventArgs> handler)
	{
		单元格已更新 = (EventHandler<LocationEventArgs>)Delegate.Remove(单元格已更新, handler);
	}

	private void RaiseChanged()
	{
		if (已更改 != null)
			已更改(this, EventArgs.Empty);
	}

	private void 行集合_已更改(object sender, CsvRowsEventArgs e)
	{
		RaiseChanged();
	}

	/// <summary>
	/// A cell change carries the row in the first index and the column in the second.
	/// </summary>
	private void 行_已更改(object sender, LocationEventArgs e)
	{
		if (e.GetAction() == ColumnAction.Update && 单元格已更新 != null)
			单元格已更新(this, e);
	}

	/// <summary>
	/// The layout item holds the table as comma separated text.
	/// </summary>
	internal override void SaveTo(ConfigItem 配置项)
	{
		LayoutSettings 设置 = (LayoutSettings)配置项;
		设置.SetText(GetContent(',', LineTerminator.CrLf));
		设置.SetHasHeader(首行为标题);
	}

	internal override void LoadFrom(ConfigItem 配置项)
	{
		LayoutSettings 设置 = (LayoutSettings)配置项;
		SetContent(设置.GetText(), ',');
		FirstRowIsHeader = 设置.GetHasHeader();
	}

	internal override bool IsEmpty()
	{
		return 行集合.Count == 0;
	}

	internal override Type GetInterfaceType()
	{
		return typeof(ICsvFile);
	}

	bool IListSource.ContainsListCollection
	{
		get { return false; }
	}

	IList IListSource.GetList()
	{
		return (IList)行集合.GetRowsView();
	}
}
