using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WelbeTix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalnoVan.Tests
{
	/// <summary>
	/// Makes the main form as Main does (its options file beside the program, splash turned off)
	/// and reaches its handlers and fields.
	/// </summary>
	public static class FormDriver
	{
		public const string OptionsFile = "MITEVEX-APMProgrammer.config";

		public static string OptionsPath
		{
			get { return Path.Combine(Application.StartupPath, OptionsFile); }
		}

		public static frmWelbeTix Start(string extraOptions = "")
		{
			File.WriteAllText(OptionsPath, "ShowSplash=False\n" + extraOptions);
			frmWelbeTix form = new frmWelbeTix();
			form.Show();
			return form;
		}

		public static object Call(object o, string method, params object[] args)
		{
			MethodInfo m = o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
			try
			{
				return m.Invoke(o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public static void Click(object form, string handler)
		{
			Call(form, handler, form, EventArgs.Empty);
		}

		// A user's click: the control's own OnClick, which toggles a check box and raises Click.
		public static void UserClick(Control c)
		{
			Call(c, "OnClick", EventArgs.Empty);
		}

		// The configuration as key=value lines. The unit keeps text in fixed fields padded with
		// zeros, so trailing zeros are dropped.
		public static string Dump(ConfigData c)
		{
			ListDictionary d = new ListDictionary();
			c.saveData(d);
			string s = "";
			foreach (DictionaryEntry e in d) s += e.Key + "=" + Convert.ToString(e.Value).TrimEnd('\0') + "\n";
			return s;
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
		}
	}
}
