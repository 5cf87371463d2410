/*
 * Checks the rules the jobs rest on: MultiMap grouping, albumless and locationless tracks, the
 * one-pixel image fallback, and a search with no match.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlbumArtFinder.Tests
{
	/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
	public class RuleTests
	{
		[Fact]
		public void MultiMapGroupsValuesUnderTheirKeyInTheOrderAdded()
		{
			HashTables.MultiMap map = new HashTables.MultiMap();
			map.Add("B", 1);
			map.Add("A", 2);
			map.Add("B", 3);
			// Two keys, because the repeated "B" appends to its existing list instead of adding an
			// entry.
			Assert.Equal(2, map.Count);
			Assert.Equal(new object[] { 1, 3 }, map["B"].ToArray());
			// Hashtable order is not fixed, so the keys are sorted before comparing.
			Assert.Equal(new object[] { "A", "B" }, map.Cast<DictionaryEntry>().Select(e => e.Key).OrderBy(k => k).ToArray());
			map.Clear();
			Assert.Empty(map);
		}

		[Fact]
		public void TracksWithoutAlbumGoUnderUnknownAlbumAndTracksWithoutLocationAreLeftOut()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Unknown Album");
				Assert.Equal(new[] { "(no img) Demo Sketch" }, w.Items("trackBox"));
				// An albumless track gives no keywords, so the search runs with Keywords empty.
				Assert.Equal("", w.Text("Keywords"));
				Assert.Equal(new[] { "Paper Kites", "Kites and Kestrels" }, w.Items("listBox1"));
				w.Select("albumBox", "Night Trains");
				// Lost File is the Night Trains track without a location; it is never listed.
				Assert.DoesNotContain(w.Items("trackBox"), t => t.Contains("Lost File"));
			}
		}

		[Fact]
		public void AOnePixelLargeImageFallsBackToTheMediumOne()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Night Trains");
				w.Select("listBox1", "Night Trains");
				Assert.EndsWith("/images/pixel.gif", w.Text("LargeURL"));
				// A one-pixel large image is skipped, and the 160-wide medium image is shown
				// instead.
				Assert.Equal(160, w.ImageWidth);
				// Picking the one-pixel image clears the picture and turns Apply off.
				Window.Raise(w.Get<TextBox>("LargeURL"), "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(0, w.ImageWidth);
				Assert.False(w.Get<Button>("buttonApplyImage").Enabled);
			}
		}

		[Fact]
		public void ASearchWithNoMatchShowsZeroResultsAndPages()
		{
			using ( Window w = new Window() )
			{
				w.LoadAllAndPick("Paper Kites");
				w.WaitForTimer();
				w.Get<TextBox>("Keywords").Text = "Paper Tigers";
				w.Click("button1");
				Assert.Empty(w.Items("listBox1"));
				// No match gives 0 pages, not 1.
				Assert.Equal(new[] { "0", "0" }, new[] { w.Text("labelResults"), w.Text("labelPages") });
			}
		}
	}
}
