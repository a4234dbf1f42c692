/// <summary>
/// 通道宿主类
/// </summary>
public sealed partial class ChannelHost
{
	/// <summary>
	/// The finalizer falls back to 释放 when this host is collected; it runs on the finalizer thread,
	/// so 释放 must not need the UI thread.
	/// </summary>
	private System.Runtime.Remoting.Channels.IChannel combinedChannel = null;
	private UserCodeHost 交互数据仓 = new UserCodeHost();
	private DebuggerServiceHost 界面通信 = new DebuggerServiceHost();

	/// <summary>
	/// 初始化通道宿主
	/// </summary>
	public ChannelHost()
	{
	}

	/// <summary>
	/// 析构函数
	/// </summary>
	~ChannelHost()
	{
		this.释放();
	}
}

/// <summary>
/// 窗体宿主类
/// </summary>
public sealed class ParserHost
{
	/// <summary>
	/// The host holds a reference to this form, which keeps the form reachable for as long as the
	/// host is.
	/// </summary>
	private System.Windows.Forms.Form 界面窗体;

	/// <summary>
	/// 初始化窗体宿主类
	/// </summary>
	/// <param name="界面窗体">UI界面窗体</param>
	public ParserHost(System.Windows.Forms.Form 界面窗体)
	{
		this.界面窗体 = 界面窗体;
	}

	/// <summary>
	/// Opens the session's remoting channel (ipc://TempWorkFolder/...), through which a running script reaches the
	/// left and right data and the runtime host registers its debugger.
	/// </summary>
	public void Initialize()
	{
		DebuggerSession.GetInstance().GetChannelHost().Setup(AppConstants.TempWorkFolder, AppConstants.ReadmeFileName, AppConstants.LicenseFileName);
	}

	public void Uninitialize()
	{
		DebuggerSession.GetInstance().GetChannelHost().释放();
	}
}
