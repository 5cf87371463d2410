/*
 * Drives a shown Form1 through Window on the sample library, one test per user task: loading,
 * filtering, searching, paging, previewing, applying artwork, and the help box with its reminder.
 * Each test builds and disposes its own Window, so the only state that outlives a test is the
 * apply count in the registry and the bx.dat file. Tests that depend on those set them first
 * rather than relying on test order. Clicks, selections and raised events pump the message loop
 * before returning, so assertions read the form after its handlers have run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace AlbumArtFinder.Tests
{
	/// <summary>One test for each task the program does, on the sample library in stubs/.</summary>
	public class JobTests
	{
		[Fact]
		public void StartShowsTheLibrarysTrackCount()
		{
			using ( Window w = new Window() )
			{
				// The label shows the playlist's Count, which includes every five-field line of
				// the library, the stream and the track without a location among them.
				Assert.Equal("12", w.Text("tracksLabel"));
			}
		}

		[Fact]
		public void LoadAllListsSortedAlbumsAndCountsTracks()
		{
			using ( Window w = new Window() )
			{
				w.Click("buttonLoadAll");
				// Albums come out sorted, and tracks with an empty album field are gathered under
				// Unknown Album.
				Assert.Equal(new[] { "Blue Harbor", "Night Trains", "Paper Kites", "Unknown Album" }, w.Items("albumBox"));
				Assert.Equal("4", w.Text("albumsLabel"));
				// The radio stream, which is no file track, counts as a problem like the track without a location.
				Assert.Equal("12", w.Text("totalTracksLoadedLabel"));
				Assert.Equal("2", w.Text("labelProblemTracks"));
			}
		}

		[Fact]
		public void LoadImagesMissingLeavesOutAlbumsWhoseTracksAllHaveArtwork()
		{
			using ( Window w = new Window() )
			{
				w.Click("buttonLoadImagesMissing");
				// Blue Harbor is dropped because every one of its tracks already has artwork.
				Assert.Equal(new[] { "Night Trains", "Paper Kites", "Unknown Album" }, w.Items("albumBox"));
				// Six is the sum of the "(no img)" tracks the other tests list: 3 in Paper Kites,
				// 2 in Night Trains and 1 in Unknown Album.
				Assert.Equal("6", w.Text("noImagesLabel"));
				Assert.Equal("3", w.Text("albumsLabel"));
			}
		}

		[Fact]
		public void DoubleClickOrClosingStopsALoadAndTheNextLoadStartsAfresh()
		{
			string library = Path.GetTempFileName();
			// i % 15 spreads the 300 tracks over Album 0 to Album 14, so a full load must show 300
			// tracks and 15 albums. The relative locations resolve beside the temporary file.
			File.WriteAllLines(library, Enumerable.Range(1, 300).Select(i => "Track " + i + "\tArtist\tAlbum " + (i % 15) + "\tx/" + i + ".mp3\tno"));
			using ( Window w = new Window(library) )
			{
				// The partial count asserted next only holds if the load lets messages through, so
				// that the double-click lands in the middle of it.
				DuringLoad(w, () => Window.Raise(w.Form, "OnDoubleClick", EventArgs.Empty));
				Assert.NotEqual("300", w.Text("totalTracksLoadedLabel"));
				w.Click("buttonLoadAll");
				// A second load after a stopped one must count from zero, not add to the stopped
				// load's figures.
				Assert.Equal("300", w.Text("totalTracksLoadedLabel"));
				Assert.Equal("15", w.Text("albumsLabel"));

				// The label is held before closing so its text can still be read once the form is
				// disposed.
				Label loaded = w.Get<Label>("totalTracksLoadedLabel");
				DuringLoad(w, () => w.Form.Close());
				Assert.True(w.Form.IsDisposed);
				Assert.NotEqual("300", loaded.Text);
			}
			File.Delete(library);
		}

		private static void DuringLoad(Window w, Action act)
		{
			// The 1 ms WinForms timer ticks only from the message loop. Its Tick stops the timer
			// first, so act runs once. The Stop after the click covers a load that ends before any
			// tick.
			Timer timer = new Timer();
			timer.Interval = 1;
			timer.Tick += delegate { timer.Stop(); act(); };
			timer.Start();
			w.Click("buttonLoadAll");
			timer.Stop();
		}

		[Fact]
		public void PickingAnAlbumListsItsTracksSearchesAndShowsFolderJpg()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Paper Kites");
				// Tracks keep library order rather than being sorted, and each one without artwork
				// gets the "(no img) " prefix.
				Assert.Equal(new[] { "(no img) Thread", "(no img) Crosswind", "(no img) Tailspin" }, w.Items("trackBox"));
				Assert.Equal("Mira Vale", w.Text("Artist"));
				// Picking an album fills Artist and Keywords from its tracks and searches at once.
				Assert.Equal("Paper Kites", w.Text("Keywords"));
				Assert.Equal(new[] { "Paper Kites" }, w.Items("listBox1"));
				Assert.Equal(new[] { "1", "1", "1" }, new[] { w.Text("labelResults"), w.Text("labelPage"), w.Text("labelPages") });
				// The album's folder.jpg is shown, and 200 is that sample image's width.
				Assert.EndsWith("folder.jpg", w.Text("textBoxFile"));
				Assert.Equal(200, w.ImageWidth);
			}
		}

		[Fact]
		public void SearchAgainUsesTheEditedArtistAndKeywords()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Blue Harbor");
				Assert.Equal("1", w.Text("labelResults"));
				// Waits for timerSearchTimeout, which re-enables the search buttons after the
				// first search.
				w.WaitForTimer();
				w.Get<TextBox>("Artist").Text = "mira vale";
				w.Get<TextBox>("Keywords").Text = "KITES";
				w.Click("button1");
				// The search ignores case, so "mira vale" and "KITES" still match.
				Assert.Equal(new[] { "Paper Kites", "Kites and Kestrels" }, w.Items("listBox1"));
				Assert.Equal("2", w.Text("labelResults"));
			}
		}

		[Fact]
		public void NextAndPrevPageThroughResultsAndAreEnabledByPosition()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Blue Harbor");
				w.WaitForTimer();
				// With a single result there is no next page.
				Assert.False(w.Get<Button>("ButtonNext").Enabled);
				w.Get<TextBox>("Keywords").Text = "";
				w.Click("button1");
				// Clearing Keywords widens the search to 23 results. At 10 a page that gives pages
				// of 10, 10 and 3, which the three items on page 3 confirm.
				Assert.Equal(new[] { "23", "1", "3" }, new[] { w.Text("labelResults"), w.Text("labelPage"), w.Text("labelPages") });
				Assert.Equal("Blue Harbor", w.Items("listBox1")[0]);
				Assert.Equal("False True", Paging(w));
				w.Click("ButtonNext");
				Assert.Equal("Fog Signals", w.Items("listBox1")[0]);
				Assert.Equal("True True", Paging(w));
				w.Click("ButtonNext");
				Assert.Equal(new[] { "Sandbar", "Lighthouse Keeper", "Deep Water" }, w.Items("listBox1"));
				Assert.Equal("3", w.Text("labelPage"));
				Assert.Equal("True False", Paging(w));
				w.Click("ButtonPrev");
				Assert.Equal("2", w.Text("labelPage"));
				Assert.Equal("Fog Signals", w.Items("listBox1")[0]);
				// A new search starts again on page 1.
				w.Select("albumBox", "Night Trains");
				Assert.Equal(new[] { "Night Trains" }, w.Items("listBox1"));
				Assert.Equal(new[] { "1", "1", "1" }, new[] { w.Text("labelResults"), w.Text("labelPage"), w.Text("labelPages") });
			}
		}

		private static string Paging(Window w)
		{
			// The paging buttons are only re-enabled by the timer, so their state is read after
			// waiting it out.
			w.WaitForTimer();
			return w.Get<Button>("ButtonPrev").Enabled + " " + w.Get<Button>("ButtonNext").Enabled;
		}

		[Fact]
		public void PickingAResultFillsTheUrlBoxesAndShowsTheLargestImage()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Blue Harbor");
				w.Select("listBox1", "Blue Harbor");
				Assert.EndsWith("/images/large.jpg", w.Text("LargeURL"));
				Assert.EndsWith("/images/medium.jpg", w.Text("MediumURL"));
				Assert.EndsWith("/images/small.jpg", w.Text("SmallURL"));
				// The large image wins when the result has one, and it is 300 wide.
				Assert.Equal(300, w.ImageWidth);
			}
		}

		[Fact]
		public void ClickingAUrlOrFolderBoxShowsThatImage()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Paper Kites");
				w.Select("listBox1", "Paper Kites");
				// Double-click and left mouse-up both load a box's image: small is 75 wide, medium
				// 160 and folder.jpg 200.
				Window.Raise(w.Get<TextBox>("SmallURL"), "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(75, w.ImageWidth);
				Window.Raise(w.Get<TextBox>("MediumURL"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Equal(160, w.ImageWidth);
				Window.Raise(w.Get<TextBox>("textBoxFile"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Assert.Equal(200, w.ImageWidth);

				// A path being typed, or a URL that fails, leaves the shown image.
				w.Get<TextBox>("textBoxFile").Text = "C";
				w.Get<TextBox>("SmallURL").Text += ".missing";
				Window.Raise(w.Get<TextBox>("SmallURL"), "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(200, w.ImageWidth);
				// A failed load keeps the previous image, so Apply stays enabled.
				Assert.True(w.Get<Button>("buttonApplyImage").Enabled);
			}
		}

		[Fact]
		public void ApplyWritesTheShownImageToTracksWithoutOne()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Night Trains");
				Assert.Equal(new[] { "Platform Nine", "(no img) Sleeper Car", "(no img) Last Stop" }, w.Items("trackBox"));
				w.Select("listBox1", "Night Trains");
				w.Click("buttonApplyImage");
				// Apply writes only to tracks without artwork, and Platform Nine already had some.
				// Artwork added this way is kept for the rest of the run.
				Assert.Equal(new[] { "Platform Nine", "Sleeper Car", "Last Stop" }, w.Items("trackBox"));
				w.Click("buttonLoadImagesMissing");
				// Night Trains now drops out, because all of its tracks have artwork.
				Assert.Equal(new[] { "Paper Kites", "Unknown Album" }, w.Items("albumBox"));
			}
		}

		[Fact]
		public void TheTwentiethApplyShowsTheReminderOnceWhileBxDatIsMissing()
		{
			if ( File.Exists(Window.BxDat) )
				File.Delete(Window.BxDat);
			using ( RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Torrarex Lorrato\\AlbumArtFinder") )
				key.SetValue("ApplyCount", 18);
			Assert.Equal(new[] { "", "About AlbumArtFinder", "" }, ApplyThrice());
			Assert.True(File.Exists(Window.BxDat));

			// A later run does not show it again once bx.dat exists.
			Assert.Equal(new[] { "", "", "" }, ApplyThrice());
		}

		private static string[] ApplyThrice()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Paper Kites");
				return Enumerable.Range(0, 3).Select(i =>
				{
					// Showing Folder.jpg again enables the Apply button.
					Window.Raise(w.Get<TextBox>("textBoxFile"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
					// Join yields "" when the click opened no About box, and the box's title when
					// it did.
					return string.Join(" ", Window.Dialogs(() => w.Click("buttonApplyImage"), box => box.Text));
				}).ToArray();
			}
		}

		[Fact]
		public void HelpShowsTheAboutBoxAndTogglesToTheFaq()
		{
			// Without bx.dat, Help opens on the About view; once bx.dat exists it opens straight
			// on the FAQ.
			if ( File.Exists(Window.BxDat) )
				File.Delete(Window.BxDat);
			using ( Window w = new Window() )
			{
				string seen = Window.Dialogs(() => w.Click("buttonHelp"), box =>
				{
					Button toggle = (Button)box.Controls["buttonShowFAQ"];
					string about = box.Text + ": " + box.Controls["richTextBoxAbout"].Text + " / " + toggle.Visible;
					// The toggle swaps both the text and the title to the FAQ, and a second press
					// restores About.
					toggle.PerformClick();
					string faq = box.Text + ": " + box.Controls["richTextBoxAbout"].Text;
					toggle.PerformClick();
					return about + " / " + faq + " / " + box.Text;
				}).Single();
				Assert.StartsWith("About AlbumArtFinder: iTunes AlbumArtFinder\nVersion 1.0.0.0\n", seen);
				Assert.Contains(" / True / AlbumArtFinder FAQ: AlbumArtFinder Help", seen);
				Assert.EndsWith(" / About AlbumArtFinder", seen);
			}
		}

		[Fact]
		public void DoubleClickOnThePictureDismissesTheReminder()
		{
			if ( File.Exists(Window.BxDat) )
				File.Delete(Window.BxDat);
			using ( Window w = new Window() )
			{
				Window.Raise(w.Get<PictureBox>("pictureBox1"), "OnDoubleClick", EventArgs.Empty);
				// Double-clicking the picture writes bx.dat, so the next Help click opens straight
				// on the FAQ.
				Assert.True(File.Exists(Window.BxDat));
				Assert.Equal(new[] { "AlbumArtFinder FAQ" }, Window.Dialogs(() => w.Click("buttonHelp"), box => box.Text));
			}
		}
	}
}
