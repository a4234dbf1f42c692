using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;
using static Ui;

/// <summary>
/// Splash, language, help, About and the licence dialogs, through their own classes (the main
/// window needs the project document, which the real StringTable cannot make).
/// </summary>
public class ShellTests
{
	static Localizer English()
	{
		Localizer.GetInstance().ChangeLanguage("en");
		return Localizer.GetInstance();
	}

	[Fact]
	public void SplashShowsStartingThenEachLoadedAssemblyAndTheMainFormsProgress()
	{
		English();
		// Made by name: its base class is in Microsoft.VisualBasic, which the tests do not reference.
		object app = Activator.CreateInstance(typeof(AboutForm).Assembly.GetType("StartupApplication"));
		// Only the calls below reach this splash, not the assemblies the runner loads meanwhile.
		AppDomain.CurrentDomain.AssemblyLoad -= (AssemblyLoadEventHandler)Delegate.CreateDelegate(typeof(AssemblyLoadEventHandler), app, app.GetType().GetMethod("OnAssemblyLoaded", Any));
		Call(app, "OnCreateSplashScreen");
		using (AboutForm splash = (AboutForm)app.GetType().GetProperty("SplashScreen").GetValue(app))
		{
			Label status = (Label)Get(splash, "状态标签"), detail = (Label)Get(splash, "消息标签");
			Assert.Equal("Starting...", status.Text);
			Call(app, "OnAssemblyLoaded", null, new AssemblyLoadEventArgs(typeof(Assert).Assembly));
			Assert.Equal("Loading xunit.assert.dll...", status.Text);
			// An emitted assembly has no file.
			Call(app, "OnAssemblyLoaded", null, new AssemblyLoadEventArgs(AppDomain.CurrentDomain.DefineDynamicAssembly(new System.Reflection.AssemblyName("rvsplash"), System.Reflection.Emit.AssemblyBuilderAccess.Run)));
			Assert.Equal("Loading ...", status.Text);
			Call(app, "OnProgressChanged", null, new ChangeArgs("Opening the last file...", "a.rvx"));
			Assert.Equal(new[] { "Opening the last file...", "a.rvx" }, new[] { status.Text, detail.Text });
		}
	}

	[Fact]
	public void LanguageMenuListsTheShippedLanguagesAndASwitchRelabelsOpenWindows()
	{
		Localizer localizer = English();
		Assert.Equal(new[] { "en", "zh-CN" }, localizer.GetLanguages().Select(c => c.GetName()));
		int changes = 0;
		EventHandler<EventArgs> count = delegate { changes++; };
		localizer.AddLanguageChangedHandler(count);
		try
		{
			using (OptionsDialog dialog = new OptionsDialog())
			{
				Assert.Equal("Registration", dialog.Text);
				localizer.ChangeLanguage("zh-CN");
				Assert.Equal("注册", dialog.Text);
				Assert.Equal("zh-CN", localizer.GetCurrentLanguage().GetName());
				// A language that is not shipped is refused and leaves the current one.
				Assert.Throws<ArgumentException>(() => localizer.ChangeLanguage("fr"));
				Assert.Equal("注册", dialog.Text);
			}
		}
		finally
		{
			localizer.ChangeLanguage("en");
			localizer.RemoveLanguageChangedHandler(count);
		}
		Assert.Equal(2, changes);
	}

	[Fact]
	public void HelpOpensTheTopicOfTheNearestControlThatHasOne()
	{
		HelpNavigator help = new HelpNavigator();
		ResourceKey paneTopic = null;
		using (Panel page = new Panel())
		{
			TextBox editor = new TextBox(), other = new TextBox();
			page.Controls.Add(editor);
			help.RegisterTipGroup(page, ResourceKeys.InfoKey);
			// A pane asks for its topic each time; with no target it has none and its page's is used.
			help.RegisterTipGroup(editor, () => paneTopic);
			Assert.StartsWith(AppConstants.InstallHelpFolder + ResourceKeys.InfoKey.GetValue(), Boxes(() => help.ShowHelp(editor)).Single());
			paneTopic = ResourceKeys.FooterKey;
			Assert.StartsWith(AppConstants.InstallHelpFolder + ResourceKeys.FooterKey.GetValue(), Boxes(() => help.ShowHelp(editor)).Single());
			Assert.Empty(Boxes(() => help.ShowHelp(other)));
		}
		// F1 in a registration dialog opens its prompt topic.
		using (OptionsDialog dialog = new OptionsDialog())
		{
			Assert.StartsWith(AppConstants.InstallHelpFolder + ResourceKeys.PromptKey.GetValue(), Boxes(() => typeof(BaseForm).GetMethod("OnHelpKeyDown", Any).Invoke(dialog, new object[] { dialog, new KeyEventArgs(Keys.F1) })).Single());
		}
	}

	[Fact]
	public void ProgramStartsAsATrialWhoseDaysAreGoneAndAboutSaysUnregistered()
	{
		Assert.Equal(ViewMode.Trial, LicenseManager.jt().GetViewMode());
		Assert.Equal(0, LicenseManager.jt().GetRemainingDays());
		English();
		using (AboutForm2 about = new AboutForm2())
		{
			Assert.Equal("Unregistered", ((KryptonLabel)Get(about, "lblLIT")).Text);
			Assert.Equal("Unknown edition", ((KryptonLabel)Get(about, "lblEdition")).Text);
		}
	}

	[Theory]
	[InlineData(true, "ab", "ABCDE-FGHJK-LMNPQ-RSTUV", false)]
	[InlineData(true, "alice", "ABCDE-FGHJK-LMNPQ", false)]
	[InlineData(true, "alice", "ABCDE-FGHJK-LMNPQ-RSTUV", true)]
	[InlineData(false, "alice", " ", false)]
	[InlineData(false, "alice", "AAAAABBBBBCCCCCDDDDD", true)]
	public void RegistrationDialogRefusesEveryCodeAndStaysOpen(bool nag, string account, string code, bool checkedByLicence)
	{
		string refused = English().ResolveUIString(checkedByLicence ? "REG_CODE_REFUSED" : "REG_CODE_MISSING");
		int asked = 0;
		using (BaseForm dialog = nag ? (BaseForm)new NagDialog(0, 0) : new OptionsDialog())
		{
			// What MainForm.OnConnectRequested does with a submitted code.
			dialog.it((s, e) => { asked++; e.SetHandled(LicenseManager.jt().TryActivate(e.GetText(), e.GetSource())); });
			dialog.Show();
			((KryptonTextBox)Get(dialog, nag ? "accountIdTextBox" : "项目名称")).Text = account;
			((KryptonTextBox)Get(dialog, nag ? "registrationCodeTextBox" : "项目位置")).Text = code;
			Assert.Equal(new[] { refused }, Boxes(((KryptonButton)Get(dialog, nag ? "submitButton" : "创建")).PerformClick));
			Assert.Equal(checkedByLicence ? 1 : 0, asked);
			Assert.True(dialog.Visible);
		}
		Assert.Equal(ViewMode.Trial, LicenseManager.jt().GetViewMode());
	}

	[Fact]
	public void TrialNagLocksCancelAndClosingUntilItsCountdownEnds()
	{
		using (NagDialog dialog = new NagDialog(0, 2))
		{
			dialog.Show();
			KryptonButton cancel = (KryptonButton)Get(dialog, "cancelButton");
			Assert.False(cancel.Enabled);
			dialog.Close();
			Assert.True(dialog.Visible);
			for (DateTime end = DateTime.Now.AddSeconds(10); !cancel.Enabled && DateTime.Now < end; Thread.Sleep(50))
			{
				Application.DoEvents();
			}
			Assert.True(cancel.Enabled);
			dialog.Close();
			Assert.False(dialog.Visible);
		}
	}
}
