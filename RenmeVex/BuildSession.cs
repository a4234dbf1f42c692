using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 编译选项类
/// </summary>
public sealed class BuildSession
{
	private List<string> 引用列表 = new List<string>();
	private List<string> 文件列表 = new List<string>();
	private string 启动文件 = string.Empty;
	private DebugMode 调试模式 = DebugMode.Release;
	private EventHandler<CompilerErrorsEventArgs> 编译错误 = null;

	/// <summary>
	/// 初始化对象 编译选项类
	/// </summary>
	public BuildSession()
	{

	}

	/// <summary>
	/// 添加编译错误处理
	/// </summary>
	public void AddErrorHandler(EventHandler<CompilerErrorsEventArgs> 处理器)
	{
		// Lock-free add: the loop retries whenever another thread replaced the handler between the
		// read and the compare-exchange, so no subscription is lost.
		EventHandler<CompilerErrorsEventArgs> 当前 = this.编译错误;
		EventHandler<CompilerErrorsEventArgs> 原值;
		do
		{
			原值 = 当前;
			EventHandler<CompilerErrorsEventArgs> 新值 = (EventHandler<CompilerErrorsEventArgs>)Delegate.Combine(原值, 处理器);
			当前 = System.Threading.Interlocked.CompareExchange(ref this.编译错误, 新值, 原值);
		}
		while (当前 != 原值);
	}

	/// <summary>
	/// 删除编译错误处理
	/// </summary>
	public void RemoveErrorHandler(EventHandler<CompilerErrorsEventArgs> 处理器)
	{
		EventHandler<CompilerErrorsEventArgs> 当前 = this.编译错误;
		EventHandler<CompilerErrorsEventArgs> 原值;
		do
		{
			原值 = 当前;
			// Removing a handler that was never added leaves the value unchanged, so the exchange
			// still succeeds and the loop ends.
			EventHandler<CompilerErrorsEventArgs> 新值 = (EventHandler<CompilerErrorsEventArgs>)Delegate.Remove(原值, 处理器);
			当前 = System.Threading.Interlocked.CompareExchange(ref this.编译错误, 新值, 原值);
		}
		while (当前 != 原值);
	}

	public List<string> GetReferencedAssemblies()
	{
		return 引用列表;
	}

	public List<string> GetSourceFiles()
	{
		return 文件列表;
	}

	public string GetOutputPath()
	{
		return 启动文件;
	}

	public void SetOutputPath(string 路径)
	{
		启动文件 = 路径;
	}

	public DebugMode GetDebugMode()
	{
		return 调试模式;
	}

	public void SetDebugMode(DebugMode 模式)
	{
		调试模式 = 模式;
	}

	/// <summary>
	/// 编译源文件
	/// </summary>
	/// <returns>是否编译成功</returns>
	public bool Build()
	{
		// There must be at least one source file and an output path; both are checked before the
		// provider is created.
		if (文件列表.Count == 0)
		{
			throw new Lantevex.RenmeVex.App.AppException(StringTable.Lookup(-2117078053));
		}
		if (启动文件 == string.Empty)
		{
			throw new Lantevex.RenmeVex.App.AppException(StringTable.Lookup(-2117077960));
		}

		CompilerResults 结果 = null;
		CodeDomProvider 编译器 = null;
		try
		{
			编译器 = CodeDomProvider.CreateProvider(StringTable.Lookup(-2117077992));
			CompilerParameters 参数 = new CompilerParameters();
			参数.GenerateExecutable = true;
			// Only Debug and Release set compiler options; any other mode compiles with none.
			if (调试模式 == DebugMode.Debug)
			{
				参数.CompilerOptions = StringTable.Lookup(-2117077997);
			}
			else if (调试模式 == DebugMode.Release)
			{
				参数.CompilerOptions = StringTable.Lookup(-2117077889);
			}
			参数.OutputAssembly = 启动文件;
			参数.GenerateInMemory = false;
			// Debug information is produced in every mode, and the executable is written to disk.
			参数.IncludeDebugInformation = true;
			参数.TreatWarningsAsErrors = false;
			参数.ReferencedAssemblies.Add(StringTable.Lookup(-2117077948));
			参数.ReferencedAssemblies.Add(Path.Combine(HelpService.GetInstallDirectory(), AppConstants.SampleFileName));
			foreach (string 引用 in 引用列表)
			{
				// Duplicates are skipped by exact string match, so the same assembly given by a
				// different path is added twice.
				if (!参数.ReferencedAssemblies.Contains(引用))
				{
					参数.ReferencedAssemblies.Add(引用);
				}
			}
			结果 = 编译器.CompileAssemblyFromFile(参数, 文件列表.ToArray());
		}
		catch (Exception 异常)
		{
			// Provider creation and compiler failures are rethrown as AppException, with the
			// original kept as the inner exception.
			throw new Lantevex.RenmeVex.App.AppException(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117077850)), 异常);
		}
		finally
		{
			// The provider is released after every build, whether it succeeds or fails.
			if (编译器 != null)
			{
				编译器.Dispose();
			}
		}

		// Warnings never fail the build; only errors make it return false, after the handlers
		// receive the full error collection.
		if (结果 != null && 结果.Errors.HasErrors)
		{
			// Read once, so a handler removed on another thread meanwhile cannot leave it null.
			EventHandler<CompilerErrorsEventArgs> 处理程序 = 编译错误;
			if (处理程序 != null)
			{
				处理程序(this, new CompilerErrorsEventArgs(结果.Errors));
			}
			return false;
		}
		return true;
	}
}

/// <summary>
/// 编译时发生错误事件参数类
/// </summary>
public sealed class CompilerErrorsEventArgs : EventArgs
{
	private System.CodeDom.Compiler.CompilerErrorCollection 编译_错误集;

	/// <summary>
	/// 初始化编译时发生错误事件参数类
	/// </summary>
	/// <param name="编译_错误集">编译错误集合</param>
	public CompilerErrorsEventArgs( System.CodeDom.Compiler.CompilerErrorCollection 编译_错误集 )
	{
		this.编译_错误集 = 编译_错误集;
	}

	/// <summary>
	/// 获取编译错误集合
	/// </summary>
	public System.CodeDom.Compiler.CompilerErrorCollection GetErrors()
	{
		return 编译_错误集;
	}
}
