using System.Windows.Forms;

/// <summary>
/// 消息服务类: the program's message boxes, shown over the active window with the product name
/// as caption.
/// </summary>
internal static class MessageService
{
	/// <summary>
	/// An error: the message, and under it the detail (e.g. the exception's text) when given.
	/// </summary>
	public static void ShowError(string message, string detail = null)
	{
		if (!string.IsNullOrEmpty(detail))
		{
			message = message + "\r\n\r\n" + detail;
		}
		MessageBox.Show(Form.ActiveForm, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	/// <summary>
	/// A note, or a question when buttons other than OK are asked for; gives the button chosen.
	/// </summary>
	public static DialogResult ShowInfo(string message, MessageBoxButtons buttons = MessageBoxButtons.OK)
	{
		return MessageBox.Show(Form.ActiveForm, message, Application.ProductName, buttons,
			buttons == MessageBoxButtons.OK ? MessageBoxIcon.Information : MessageBoxIcon.Question);
	}
}
