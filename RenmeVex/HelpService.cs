using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 辅助服务类: folders, files, links, clipboard, window placement and thread marshalling used
/// all over the program.
/// </summary>
internal static class HelpService
{
	#region 目录

	/// <summary>
	/// The folder the program runs from; the language files, the samples and the user code
	/// interface assembly are found here.
	/// </summary>
	public static string GetInstallDirectory()
	{
		// CodeBase, not Location: a shadow-copied assembly (as under a test runner) still finds
		// the files beside its original.
		return Path.GetDirectoryName(new Uri(typeof(HelpService).Assembly.CodeBase).LocalPath);
	}

	/// <summary>
	/// The user's own folder of this program (configuration, backup), created when missing.
	/// </summary>
	public static string GetAppFolder()
	{
		string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(HelpService).Assembly.GetName().Name);
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>
	/// A new empty folder under the temporary folder for one build and run.
	/// </summary>
	public static string GetWorkFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), AppConstants.TempWorkFolder, Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>
	/// Removes the work folder of the previous run, if any.
	/// </summary>
	public static void PrepareWorkFolder(string oldFolder)
	{
		try
		{
			if (!string.IsNullOrEmpty(oldFolder) && Directory.Exists(oldFolder))
			{
				Directory.Delete(oldFolder, true);
			}
		}
		catch (IOException) { }
		catch (UnauthorizedAccessException) { }
	}

	#endregion

	#region 文件

	/// <summary>
	/// False, after telling the user, when the file is larger than the given number of bytes.
	/// </summary>
	public static bool CheckFileSize(string fileName, long maxBytes)
	{
		if (new FileInfo(fileName).Length <= maxBytes)
		{
			return true;
		}
		MessageService.ShowError(string.Format(Localizer.GetInstance().ResolveUIString("FILE_TOO_LARGE"), Path.GetFileName(fileName), maxBytes / 1048576));
		return false;
	}

	/// <summary>
	/// True when the file exists and is read-only, so it cannot be saved in place.
	/// </summary>
	public static bool IsReadOnlyFile(string fileName)
	{
		return File.Exists(fileName) && (File.GetAttributes(fileName) & FileAttributes.ReadOnly) != 0;
	}

	public static void CreateFile(string text, string fileName)
	{
		File.WriteAllText(fileName, text, Encoding.UTF8);
	}

	public static void DeleteFile(string fileName)
	{
		try
		{
			File.Delete(fileName);
		}
		catch (IOException) { }
		catch (UnauthorizedAccessException) { }
	}

	public static int GetLineCount(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return 0;
		}
		int count = 1;
		foreach (char c in text)
		{
			if (c == '\n') count++;
		}
		return count;
	}

	/// <summary>
	/// The MD5 of the stream's whole content as hex text.
	/// </summary>
	public static string ComputeSignature(MemoryStream stream)
	{
		using (MD5 md5 = MD5.Create())
		{
			return BitConverter.ToString(md5.ComputeHash(stream.ToArray())).Replace("-", string.Empty);
		}
	}

	public static byte[] Compress(byte[] data)
	{
		using (MemoryStream output = new MemoryStream())
		{
			using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
			{
				zip.Write(data, 0, data.Length);
			}
			return output.ToArray();
		}
	}

	public static byte[] Decompress(byte[] data)
	{
		using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
		using (MemoryStream output = new MemoryStream())
		{
			zip.CopyTo(output);
			return output.ToArray();
		}
	}

	#endregion

	#region 校验

	public static void CheckIndex(int index, int count, string name)
	{
		if (index < 0 || index >= count)
		{
			throw new ArgumentOutOfRangeException(name);
		}
	}

	#endregion

	#region 外部程序与剪贴板

	/// <summary>
	/// Opens a web address, a mail address or a file with the program the system has for it.
	/// </summary>
	public static void OpenLink(string target)
	{
		try
		{
			Process.Start(target);
		}
		catch (Exception ex)
		{
			MessageService.ShowError(target, ex.Message);
		}
	}

	public static void EasyExec(string target)
	{
		OpenLink(target);
	}

	/// <summary>
	/// A mail address is opened as a new mail with the subject and body; anything else as a link.
	/// </summary>
	public static void EasyExec(string target, string subject, string body)
	{
		if (target.Contains("@") && !target.Contains(":"))
		{
			target = "mailto:" + target + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body);
		}
		OpenLink(target);
	}

	public static void CopyToClipboard(string text)
	{
		try
		{
			Clipboard.SetText(text);
		}
		catch (Exception) { }
	}

	public static bool IsRunningOnMono()
	{
		return Type.GetType("Mono.Runtime") != null;
	}

	#endregion

	#region 界面

	/// <summary>
	/// The installed font family of that name, or null when it is not installed.
	/// </summary>
	public static FontFamily GetFontFamily(string name)
	{
		foreach (FontFamily family in FontFamily.Families)
		{
			if (string.Equals(family.Name, name, StringComparison.OrdinalIgnoreCase))
			{
				return family;
			}
		}
		return null;
	}

	/// <summary>
	/// Centres a dialog over its owner (or the screen when there is none).
	/// </summary>
	public static void CenterForm(Form form, Form owner)
	{
		Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
		Rectangle screen = Screen.FromRectangle(area).WorkingArea;
		form.StartPosition = FormStartPosition.Manual;
		// Kept on the screen when the owner is smaller than the dialog or near an edge.
		form.Location = new Point(
			Math.Max(screen.Left, Math.Min(area.Left + (area.Width - form.Width) / 2, screen.Right - form.Width)),
			Math.Max(screen.Top, Math.Min(area.Top + (area.Height - form.Height) / 2, screen.Bottom - form.Height)));
	}

	/// <summary>
	/// Puts a find dialog at the top right of its owner, where it covers the least text.
	/// </summary>
	public static void SetFindWindowPos(Form form, Form owner)
	{
		if (owner == null)
		{
			CenterForm(form, null);
			return;
		}
		form.StartPosition = FormStartPosition.Manual;
		form.Location = new Point(owner.Right - form.Width - 30, owner.Top + 120);
	}

	/// <summary>
	/// The innermost focused control of a form, the one that F1 asks help for.
	/// </summary>
	public static Control GetFocusedControl(ContainerControl container)
	{
		Control active = container;
		while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
		{
			active = ((ContainerControl)active).ActiveControl;
		}
		return active;
	}

	/// <summary>
	/// Runs the action on the control's thread and waits for it.
	/// </summary>
	public static void Invoke(Control control, Action action)
	{
		if (control.InvokeRequired)
		{
			control.Invoke(action);
		}
		else
		{
			action();
		}
	}

	#endregion
}
