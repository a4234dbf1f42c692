using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;

/// <summary>
/// 通道宿主类的建立与释放
/// </summary>
public sealed partial class ChannelHost
{
	private string 用户代码地址 = string.Empty;
	private string 调试服务地址 = string.Empty;

	/// <summary>
	/// Opens the IPC channel under the port name and publishes the user-code service and the debugger service under
	/// their object names (ipc://端口/名称). Full type filtering lets data objects, debuggers and their event
	/// delegates pass both ways. A second call while the channel is open does nothing.
	/// </summary>
	public void Setup(string 端口名, string 用户代码名, string 调试服务名)
	{
		if (combinedChannel != null)
		{
			return;
		}
		Hashtable 属性 = new Hashtable();
		属性["portName"] = 端口名;
		属性["name"] = 端口名;
		BinaryServerFormatterSinkProvider 服务端 = new BinaryServerFormatterSinkProvider();
		服务端.TypeFilterLevel = TypeFilterLevel.Full;
		IChannel 通道 = new IpcChannel(属性, new BinaryClientFormatterSinkProvider(), 服务端);
		ChannelServices.RegisterChannel(通道, false);
		combinedChannel = 通道;
		RemotingServices.Marshal(交互数据仓, 用户代码名, typeof(UserCodeHost));
		RemotingServices.Marshal(界面通信, 调试服务名, typeof(DebuggerServiceHost));
		用户代码地址 = string.Concat("ipc://", 端口名, "/", 用户代码名);
		调试服务地址 = string.Concat("ipc://", 端口名, "/", 调试服务名);
	}

	/// <summary>
	/// The URL a client (a script, the runtime host) reaches the IUserCodeService at; empty until Setup.
	/// </summary>
	public string GetUserCodeAddress()
	{
		return 用户代码地址;
	}

	public string GetDebuggerServiceAddress()
	{
		return 调试服务地址;
	}

	public UserCodeHost GetUserCodeHost()
	{
		return 交互数据仓;
	}

	public DebuggerServiceHost GetDebuggerServiceHost()
	{
		return 界面通信;
	}

	/// <summary>
	/// 释放: withdraws both services and closes the channel; safe to call again or from the finalizer.
	/// </summary>
	public void 释放()
	{
		IChannel 通道 = combinedChannel;
		combinedChannel = null;
		用户代码地址 = string.Empty;
		调试服务地址 = string.Empty;
		if (通道 == null)
		{
			return;
		}
		try
		{
			RemotingServices.Disconnect(交互数据仓);
			RemotingServices.Disconnect(界面通信);
			ChannelServices.UnregisterChannel(通道);
		}
		catch
		{
			// At shutdown the channel's listener may already be gone; the finalizer must not throw.
		}
	}
}
