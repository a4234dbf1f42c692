using System;
using System.IO;

/// <summary>
/// 许可数据: the licence state the program runs under. Without a code that KeyValidator accepts it
/// is a trial of TrialDays days from the release date (AppConstants.ReleaseDate); with one it is
/// registered, or expired once the key's date has passed. Nothing else changes it.
/// </summary>
internal sealed class db
{
	private const int TrialDays = 30;

	// The validator that accepted a code; null while unregistered.
	private KeyValidator 校验器;

	/// <summary>
	/// Checks the code stored by an earlier registration, if any.
	/// </summary>
	public db()
	{
		try
		{
			string[] 行 = File.ReadAllLines(ValidatorBase.GetLicenseFilePath());
			if (行.Length >= 2)
			{
				Accept(行[0], 行[1], true);
			}
		}
		catch (Exception)
		{
		}
	}

	public ViewMode GetViewMode()
	{
		if (校验器 == null)
		{
			return ViewMode.Trial;
		}
		return 校验器.GetLicenseKey().GetExpiry() < DateTime.Today ? ViewMode.Expired : ViewMode.Registered;
	}

	/// <summary>
	/// The trial days left, 0 once they are gone.
	/// </summary>
	public int GetRemainingDays()
	{
		return Math.Max(0, TrialDays - (DateTime.Today - AppConstants.ReleaseDate.Date).Days);
	}

	public int FreeDaysLeft
	{
		get { return GetRemainingDays(); }
	}

	public EditionType Edition
	{
		get { return 校验器 != null ? 校验器.GetLicenseKey().GetEdition() : EditionType.None; }
	}

	public string LicIssuedTo
	{
		get { return 校验器 != null ? 校验器.GetUserName() : string.Empty; }
	}

	public LicenseKey LicenseKey
	{
		get { return 校验器 != null ? 校验器.GetLicenseKey() : null; }
	}

	/// <summary>
	/// Registers the program when KeyValidator accepts the code for the account.
	/// </summary>
	public bool TryActivate(string code, string account)
	{
		return !string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(account) && Accept(account, code, false);
	}

	private bool Accept(string account, string code, bool isLocal)
	{
		KeyValidator 新校验器 = new KeyValidator();
		if (!新校验器.Validate(account, code, isLocal))
		{
			return false;
		}
		校验器 = 新校验器;
		AppConstants.IsActivated = true;
		return true;
	}
}
