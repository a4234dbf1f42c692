using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Reflection and message-box helpers that the window tests share (used through `using static Ui`).
/// </summary>
static class Ui
{
	public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

	/// <summary>A field of the object or of one of its base classes; a static one when o is a Type.</summary>
	public static object Get(object o, string name)
	{
		for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
			if (t.GetField(name, Any) != null)
				return t.GetField(name, Any).GetValue(o is Type ? null : o);
		throw new MissingFieldException(name);
	}

	public static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, Any).Invoke(o, args);
	}

	/// <summary>Runs the action and gives back the texts of the message boxes it showed (each is closed).</summary>
	public static List<string> Boxes(Action action)
	{
		List<string> texts = new List<string>();
		using (Timer timer = new Timer { Interval = 50 })
		{
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
				{
					texts.Add((string)Get(box, "msgbox_text"));
					box.Close();
				}
			};
			timer.Start();
			action();
		}
		return texts;
	}
}
