using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Reflection access to the forms' private members, as a test must reach them.
	/// </summary>
	public class Priv
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static object Get(object o, string name)
		{
			FieldInfo f = o.GetType().GetField(name, All);
			if(f != null)
				return f.GetValue(o);
			return o.GetType().GetProperty(name, All).GetValue(o, null);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, All).SetValue(o, value);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		public static Control Ctl(object o, string name)
		{
			return (Control)Get(o, name);
		}

		public static void Text(object o, string name, string text)
		{
			Ctl(o, name).Text = text;
		}

		/// <summary>
		/// Runs a control's handler with empty event arguments.
		/// </summary>
		public static void Click(object o, string handler)
		{
			Call(o, handler, new object[] { null, EventArgs.Empty });
		}
	}

	/// <summary>
	/// Answers the next modal window that opens while a test waits on ShowDialog. A timer finds
	/// it in Application.OpenForms on a tick and hands it to Answer.
	/// </summary>
	public abstract class ModalAnswer
	{
		private Timer timer = new Timer();
		private Form[] ignored;
		public bool Answered = false;

		public ModalAnswer(Form[] ignoredForms)
		{
			ignored = ignoredForms;
			timer.Interval = 100;
			timer.Tick += new EventHandler(this.Tick);
			timer.Start();
		}

		private void Tick(object sender, EventArgs e)
		{
			foreach(Form f in Application.OpenForms)
			{
				if(!f.Visible || Array.IndexOf(ignored, f) >= 0 || !Wants(f))
					continue;
				timer.Stop();
				Answered = true;
				Answer(f);
				return;
			}
		}

		public void Stop()
		{
			timer.Stop();
		}

		protected abstract void Answer(Form f);

		protected virtual bool Wants(Form f)
		{
			return true;
		}

		public static Button FindButton(Form f, string text)
		{
			foreach(Control b in FindAll(f, typeof(Button)))
				if(b.Text.Replace("&", "") == text)
					return (Button)b;
			return null;
		}

		public static Control[] FindAll(Control root, Type type)
		{
			Control[] found = new Control[0];
			foreach(Control c in root.Controls)
			{
				Control[] more = FindAll(c, type);
				if(type.IsInstanceOfType(c))
				{
					Control[] t = new Control[found.Length + 1];
					found.CopyTo(t, 0);
					t[found.Length] = c;
					found = t;
				}
				Control[] t2 = new Control[found.Length + more.Length];
				found.CopyTo(t2, 0);
				more.CopyTo(t2, found.Length);
				found = t2;
			}
			return found;
		}
	}

	/// <summary>
	/// Closes the window: a MessageBox then returns Cancel.
	/// </summary>
	public class CloseIt : ModalAnswer
	{
		public string Seen;

		public CloseIt(params Form[] ignoredForms) : base(ignoredForms) {}

		protected override void Answer(Form f)
		{
			// Mono's MessageBox draws its text, held in a private field, rather than in a Label.
			Seen = f.Text;
			foreach(FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
				if(fi.FieldType == typeof(string))
					Seen += "|" + fi.GetValue(f);
			f.Close();
		}
	}

	/// <summary>
	/// Closes the next window that is not a file dialog once another answer has been given, such
	/// as the message that follows a file dialog.
	/// </summary>
	public class CloseAfter : CloseIt
	{
		private ModalAnswer first;

		public CloseAfter(ModalAnswer theFirst, params Form[] ignoredForms) : base(ignoredForms)
		{
			first = theFirst;
		}

		protected override bool Wants(Form f)
		{
			return first.Answered && FindAll(f, typeof(ComboBox)).Length < 2;
		}
	}

	/// <summary>
	/// Presses a MessageBox's button, such as Yes.
	/// </summary>
	public class Press : ModalAnswer
	{
		private string text;

		public Press(string buttonText, params Form[] ignoredForms) : base(ignoredForms)
		{
			text = buttonText;
		}

		protected override void Answer(Form f)
		{
			FindButton(f, text).PerformClick();
		}

		protected override bool Wants(Form f)
		{
			return FindButton(f, text) != null;
		}
	}

	/// <summary>
	/// Hands the dialog to a test's method, named here, which fills it and closes it.
	/// </summary>
	public class Drive : ModalAnswer
	{
		private object target;
		private string method;
		public Exception Failure;

		public Drive(object theTarget, string theMethod, params Form[] ignoredForms) : base(ignoredForms)
		{
			target = theTarget;
			method = theMethod;
		}

		protected override void Answer(Form f)
		{
			try
			{
				Priv.Call(target, method, new object[] { f });
			}
			catch(Exception ex)
			{
				Failure = ex;
				f.Close();
			}
		}
	}

	/// <summary>
	/// Fills Mono's file dialog with a path and presses Open or Save.
	/// </summary>
	public class ChooseFile : ModalAnswer
	{
		private string path;

		public ChooseFile(string thePath, params Form[] ignoredForms) : base(ignoredForms)
		{
			path = thePath;
		}

		protected override void Answer(Form f)
		{
			Control[] combos = FindAll(f, typeof(ComboBox));
			Control fileName = null;
			Control filter = null;
			foreach(Control c in combos)
			{
				int top = f.PointToClient(c.PointToScreen(Point.Empty)).Y;
				if(filter == null || top > f.PointToClient(filter.PointToScreen(Point.Empty)).Y)
				{
					fileName = filter;
					filter = c;
				}
				else if(fileName == null || top > f.PointToClient(fileName.PointToScreen(Point.Empty)).Y)
					fileName = c;
			}
			fileName.Text = path;
			Button b = FindButton(f, "Open");
			if(b == null)
				b = FindButton(f, "Save");
			b.PerformClick();
		}

		protected override bool Wants(Form f)
		{
			return FindAll(f, typeof(ComboBox)).Length >= 2 && (FindButton(f, "Open") != null || FindButton(f, "Save") != null);
		}
	}

	/// <summary>
	/// A temp folder with small pictures and a wav for a test's game.
	/// </summary>
	public class Files : IDisposable
	{
		public string Dir;

		public Files()
		{
			Dir = Path.Combine(Path.GetTempPath(), "adventure_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
		}

		public string Picture(string name, int width, int height)
		{
			string p = Path.Combine(Dir, name + ".png");
			Bitmap b = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(b);
			g.Clear(Color.SteelBlue);
			g.Dispose();
			b.Save(p, ImageFormat.Png);
			b.Dispose();
			return p;
		}

		public string Wav(string name)
		{
			string p = Path.Combine(Dir, name + ".wav");
			BinaryWriter w = new BinaryWriter(File.Create(p));
			w.Write(new char[] {'R','I','F','F'}); w.Write(36);
			w.Write(new char[] {'W','A','V','E','f','m','t',' '}); w.Write(16);
			w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
			w.Write(new char[] {'d','a','t','a'}); w.Write(0);
			w.Close();
			return p;
		}

		public string In(string name)
		{
			return Path.Combine(Dir, name);
		}

		public void Dispose()
		{
			try { Directory.Delete(Dir, true); } catch {}
		}
	}
}
