using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;

/// <summary>
/// 本地化类: the program's texts in the current language. The languages are the plain .resx files
/// in the "lang" folder beside the program, one a culture (e.g. lang/en.resx); the one matching the
/// user's UI culture is taken at start, else English. A key with no text gives the key itself.
/// NagDialog and the about box still reach the instance as Instance and the lookup as Translate and
/// GetMessageInfo, which forward to GetInstance and ResolveUIString.
/// </summary>
public sealed class Localizer
{
	private static readonly object 锁 = new object();
	private static Localizer 实例;

	private readonly List<ContextCommand> 语言列表 = new List<ContextCommand>();
	private readonly Dictionary<string, string> 语言文件 = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
	private ContextCommand 当前语言;
	private ResourceCatalog 当前资源;

	/// <summary>
	/// Raised after the current language changed, so open windows relabel themselves.
	/// </summary>
	public event EventHandler<EventArgs> LanguageChangeEvent;

	private Localizer()
	{
	}

	#region 实例

	public static Localizer GetInstance()
	{
		lock (锁)
		{
			if (实例 == null)
			{
				// Set before loading: loading raises AssemblyLoad, whose splash handler asks for this
				// instance again and then gets the keys themselves until the language is loaded.
				实例 = new Localizer();
				实例.LoadLanguages();
			}
			return 实例;
		}
	}

	public static Localizer Instance()
	{
		return GetInstance();
	}

	#endregion

	#region 语言

	private void LoadLanguages()
	{
		string 目录 = Path.Combine(HelpService.GetInstallDirectory(), "lang");
		if (!Directory.Exists(目录))
		{
			return;
		}
		foreach (string 文件 in Directory.GetFiles(目录, "*.resx"))
		{
			string 名称 = Path.GetFileNameWithoutExtension(文件);
			CultureInfo 文化;
			try
			{
				文化 = CultureInfo.GetCultureInfo(名称);
			}
			catch (ArgumentException)
			{
				continue;
			}
			语言文件[名称] = 文件;
			语言列表.Add(new ContextCommand(名称, 文化.NativeName, 文化.EnglishName, ImageResources.Load32LanguageXml()));
		}
		语言列表.Sort((a, b) => string.CompareOrdinal(a.GetName(), b.GetName()));

		CultureInfo 界面文化 = CultureInfo.CurrentUICulture;
		foreach (string 名称 in new string[] { 界面文化.Name, 界面文化.TwoLetterISOLanguageName, "en" })
		{
			if (语言文件.ContainsKey(名称))
			{
				SetLanguage(名称);
				return;
			}
		}
		if (语言列表.Count > 0)
		{
			SetLanguage(语言列表[0].GetName());
		}
	}

	private void SetLanguage(string 名称)
	{
		ContextCommand 语言 = 语言列表.Find(c => string.Equals(c.GetName(), 名称, StringComparison.OrdinalIgnoreCase));
		if (语言 == null)
		{
			throw new ArgumentException(名称);
		}
		using (ResXResourceReader 读取器 = new ResXResourceReader(语言文件[名称]))
		{
			当前资源 = new ResourceCatalog(语言, 读取器);
		}
		当前语言 = 语言;
	}

	/// <summary>
	/// The languages the program ships, by name.
	/// </summary>
	public ContextCommand[] GetLanguages()
	{
		return 语言列表.ToArray();
	}

	/// <summary>
	/// The current language (null when no language file was found).
	/// </summary>
	public ContextCommand GetCurrentLanguage()
	{
		return 当前语言;
	}

	/// <summary>
	/// Makes the named language current and tells the open windows. An unknown name throws.
	/// </summary>
	public void ChangeLanguage(string 名称)
	{
		SetLanguage(名称);
		EventHandler<EventArgs> 处理 = LanguageChangeEvent;
		if (处理 != null)
		{
			处理(this, EventArgs.Empty);
		}
	}

	#endregion

	#region 文本

	/// <summary>
	/// The text of the key in the current language, or the key itself when it has none.
	/// </summary>
	public string ResolveUIString(string key)
	{
		string 文本 = 当前资源 == null ? null : 当前资源.GetString(key);
		return 文本 ?? key;
	}

	public string Translate(string key)
	{
		return ResolveUIString(key);
	}

	public string GetMessageInfo(string key)
	{
		return ResolveUIString(key);
	}

	#endregion

	#region 语言变更事件

	public void AddLanguageChangedHandler(EventHandler<EventArgs> handler)
	{
		LanguageChangeEvent += handler;
	}

	public void RemoveLanguageChangedHandler(EventHandler<EventArgs> handler)
	{
		LanguageChangeEvent -= handler;
	}

	#endregion
}
