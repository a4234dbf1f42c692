/// <summary>
/// 调试模式：how a script is run (Integrated: the built-in debugger; ExternalProcess: the runtime host, used under
/// Mono only) and how it is compiled (Debug, Release). BuildSession sets compiler options only for Debug and Release.
/// </summary>
public enum DebugMode
{
	Integrated,
	ExternalProcess,
	Debug,
	Release
}
