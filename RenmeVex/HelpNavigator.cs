using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// 帮助导航: which help topic belongs to which control (a fixed ResourceKey, or a KeyProvider that
/// is asked each time), and opening a topic: the page of that name in the help folder of the
/// vendor's site (AppConstants.InstallHelpFolder).
/// </summary>
public sealed class HelpNavigator
{
	public delegate ResourceKey KeyProvider();

	private readonly Dictionary<Control, KeyProvider> 主题表 = new Dictionary<Control, KeyProvider>();

	public void RegisterTipGroup(Control control, KeyProvider provider)
	{
		主题表[control] = provider;
	}

	public void RegisterTipGroup(Control control, ResourceKey key)
	{
		RegisterTipGroup(control, () => key);
	}

	/// <summary>
	/// Shows the topic of the control, or of its nearest parent that has one.
	/// </summary>
	public void ShowHelp(Control control)
	{
		for (; control != null; control = control.Parent)
		{
			KeyProvider provider;
			ResourceKey key;
			if (主题表.TryGetValue(control, out provider) && (key = provider()) != null)
			{
				ShowTopic(key);
				return;
			}
		}
	}

	public static void ShowTopic(ResourceKey key)
	{
		HelpService.OpenLink(AppConstants.InstallHelpFolder + key.GetValue());
	}
}
