using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AlbumArtFinder.Tests
{
	/// <summary>
	/// A real Form1, shown, on the iTunes stand-in; the Amazon replacement must run on the port
	/// that App.config names.
	/// </summary>
	public class Window : IDisposable
	{
		public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
		public static readonly string BxDat = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Torrarex Lorrato/AlbumArtFinder/bx.dat");
		public readonly Form1 Form;

		public Window(string library = null)
		{
			// AboutBox reads FAQ.rtf from the current directory, which the build copies beside the program.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Environment.SetEnvironmentVariable("ITUNES_LIBRARY", library ?? Path.Combine(Stubs, "library.txt"));
			Form = new Form1();
			Form.Show();
			Pump(0);
		}

		public T Get<T>(string name) where T : Control
		{
			return (T)Form.Controls[name];
		}

		public string Text(string name)
		{
			return Form.Controls[name].Text;
		}

		public string[] Items(string name)
		{
			return Get<ListBox>(name).Items.Cast<object>().Select(item => item.ToString()).ToArray();
		}

		public int ImageWidth
		{
			get { System.Drawing.Image image = Get<PictureBox>("pictureBox1").Image; return image == null ? 0 : image.Width; }
		}

		public void Click(string button)
		{
			Get<Button>(button).PerformClick();
			Pump(0);
		}

		public void Select(string list, string item)
		{
			ListBox box = Get<ListBox>(list);
			box.SelectedIndex = box.Items.IndexOf(item);
			Pump(0);
		}

		public void LoadAllAndPick(string album)
		{
			Click("buttonLoadAll");
			Select("albumBox", album);
		}

		/// <summary>Waits out timerSearchTimeout, which re-enables the search buttons.</summary>
		public void WaitForTimer()
		{
			Pump(1300);
		}

		public static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
			Pump(0);
		}

		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			} while ( DateTime.Now < end );
		}

		/// <summary>
		/// Runs open; each About box it shows modally is handed to read on the UI thread, then closed.
		/// Returns what read gave for each box.
		/// </summary>
		public static List<string> Dialogs(Action open, Func<Form, string> read)
		{
			List<string> seen = new List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form is AboutBox);
				if ( box == null )
					return;
				seen.Add(read(box));
				box.Close();
			};
			timer.Start();
			open();
			timer.Stop();
			return seen;
		}

		public void Dispose()
		{
			Form.Dispose();
			Pump(0);
		}
	}
}
