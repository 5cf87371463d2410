/*
 * Lets a user attach cover art to the tracks of an iTunes library. Loading walks the library over
 * COM, groups file tracks by album name in a multimap and lists the album names. Picking an album
 * fills the track list, searches the Amazon SOAP service with the first track's artist and album,
 * and shows a folder.jpg that sits beside that track. Picking a search result fetches its image
 * into the picture box, and Apply adds that picture to each track of the album that has no
 * artwork. A one-second timer re-enables the search and paging buttons after each search, and a
 * registry counter with a marker file decides when the about box is shown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using iTunesLib;

namespace AlbumArtFinder
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox Artist;
		private System.Windows.Forms.TextBox SmallURL;
		private System.Windows.Forms.TextBox MediumURL;
		private System.Windows.Forms.TextBox LargeURL;
		/// <summary>
		/// Current 1-based page of search results; PrepareSearchRequest resets it to 1 and the
		/// paging buttons move it within 1..TotalPages.
		/// </summary>
		private int page = 1;
		private System.Windows.Forms.TextBox Keywords;
		private System.Windows.Forms.Label Pages;
		private System.Windows.Forms.Label Results;
		private System.Windows.Forms.Label CurrentPage;
		private System.Windows.Forms.Button ButtonNext;
		private System.Windows.Forms.Button ButtonPrev;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ListBox albumBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox trackBox;
		/// <summary>
		/// The search proxy and one request object are reused by every search; only the fields set
		/// in PrepareSearchRequest and the page change between calls.
		/// </summary>
		private AlbumArtFinder.com.amazon.soap.AmazonSearchService search = new AlbumArtFinder.com.amazon.soap.AmazonSearchService();
		private AlbumArtFinder.com.amazon.soap.ArtistRequest artist = new AlbumArtFinder.com.amazon.soap.ArtistRequest();
		/// <summary>
		/// Latest search result; listBox1 rows map one to one onto its Details array, and the timer
		/// reads TotalPages from it.
		/// </summary>
		private AlbumArtFinder.com.amazon.soap.ProductInfo pi;
		private System.Windows.Forms.Label labelResults;
		private System.Windows.Forms.Label labelPage;
		private System.Windows.Forms.Label labelPages;
		private System.Windows.Forms.Label Ltracks;
		private System.Windows.Forms.Label albums;
		private System.Windows.Forms.Label albumsLabel;
		private System.Windows.Forms.Label tracksLabel;
		private System.Windows.Forms.Label labelHelp1;
		private System.Windows.Forms.Button buttonApplyImage;
		private System.Windows.Forms.Label labelHelp2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label noImagesLabel;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label totalTracksLoadedLabel;
		private System.Windows.Forms.Timer timerSearchTimeout;
		/// <summary>
		/// Set when the form starts closing, so that CreateAlbumMap, which pumps messages, stops
		/// walking the library.
		/// </summary>
		private bool bClosing = false;
		private System.Windows.Forms.Label labelStartup;
		private System.Windows.Forms.Button buttonLoadAll;
		private System.Windows.Forms.Button buttonLoadImagesMissing;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label labelProblemTracks;
		/// <summary>
		/// Set by a double click on the form while a load runs; CreateAlbumMap clears it as it
		/// stops so the next load is not cut short.
		/// </summary>
		private bool bStopLoading = false;
		private bool bShownAboutBox = false;
		private int nApplyClicked = 0;
		private bool bArtworkCountWorks = true;
		/// <summary>
		/// Album name to the list of tracks with that name, rebuilt by every load.
		/// </summary>
		HashTables.MultiMap m_MyAlbumMap;
		/// <summary>
		/// Values for the argument of CreateAlbumMap, so the load handlers read as which tracks
		/// they take.
		/// </summary>
		const bool loadAll =				false;
		const bool loadOnlyMissingImages =	true;
		IiTunes  iTunesApp;
		IITPlaylist playlist;
		IITTrackCollection tracks;

		public Form1()
		{
			// Creating iTunesAppClass starts or attaches to iTunes over COM, which can take a
			// while, so the startup label is only hidden once the library collection is in hand.
			InitializeComponent();
			albumBox.Sorted = true;
			this.iTunesApp = new iTunesAppClass();
			this.playlist  = iTunesApp.LibraryPlaylist;
			this.tracks    = playlist.Tracks;
			this.tracksLabel.Text = tracks.Count.ToString();
			this.labelStartup.Visible = false;
		}

		private bool HasArtwork(IITFileOrCDTrack track)
		{
			// When the flag is clear, the first artwork entry, at COM index 1, is tested instead
			// of the count.
			if ( bArtworkCountWorks )
			{
				return ( track.Artwork.Count > 0 );
			}
			if (track.Artwork[1] != null) return true;
			return false;
		}

		private void CreateAlbumMap(bool bAddOnlyTracksMissingImage)
		{
			// Tracks in the COM collection are indexed from 1, so the loop runs 1..Count
			// inclusive.
			this.m_MyAlbumMap = new HashTables.MultiMap();
			
			
			int count = 0;
			int total = 0;
			int problemTracks = 0;

			for ( int i=1; i<=tracks.Count; i++ )
			{
				IITFileOrCDTrack track  = tracks[i] as IITFileOrCDTrack;
				// A track that is no file or CD track (a radio stream), or whose Location is null,
				// is counted as a problem and never added to the map, so it does not appear in any
				// album and never gets artwork from this tool.
				if ( track == null || track.Location == null )
				{
					problemTracks++;
					labelProblemTracks.Text = problemTracks.ToString();
				}
				else if ( bAddOnlyTracksMissingImage ) 
				{
					// In this mode a track that already has artwork is counted in the total but
					// added to no album, so an album with some covered tracks lists only the bare
					// ones.
					if ( !HasArtwork(track) ) 
					{
						count++;
						string albumname;
						if ( track.Album != null )
						{
							albumname = track.Album;
						}
						else
						{
							albumname = "Unknown Album";
						}
						this.m_MyAlbumMap.Add(albumname, track );
						noImagesLabel.Text = count.ToString();
					} 
				}
				else
				{
					string albumname;
					if ( track.Album != null )
					{
						albumname = track.Album;
					}
					else
					{
						albumname = "Unknown Album";
					}
					this.m_MyAlbumMap.Add(albumname, track );
				}
				total++;
				totalTracksLoadedLabel.Text = total.ToString();

				// Pumping messages here keeps the counters painting and lets the close and
				// double-click handlers set the flags checked just below; a stopped load leaves
				// the albums found so far in the map.
				Application.DoEvents();
				if ( bClosing )
					return;
				if ( bStopLoading )
				{
					bStopLoading = false;
					return;
				}
			}
		}

		private void PopulateAlbumsListbox()
		{
			// Each album name is a single key, so each appears once; albumBox is sorted, so
			// insertion order does not matter.
			foreach ( DictionaryEntry entry in m_MyAlbumMap )
			{
				albumBox.Items.Add(entry.Key);
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
                iTunesApp = null;
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout; besides placing controls it wires every event handler of this form and
		/// sets the search timer to one second.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SmallURL = new System.Windows.Forms.TextBox();
			this.Artist = new System.Windows.Forms.TextBox();
			this.MediumURL = new System.Windows.Forms.TextBox();
			this.LargeURL = new System.Windows.Forms.TextBox();
			this.Keywords = new System.Windows.Forms.TextBox();
			this.Pages = new System.Windows.Forms.Label();
			this.Results = new System.Windows.Forms.Label();
			this.CurrentPage = new System.Windows.Forms.Label();
			this.ButtonNext = new System.Windows.Forms.Button();
			this.ButtonPrev = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.albumBox = new System.Windows.Forms.ListBox();
			this.Ltracks = new System.Windows.Forms.Label();
			this.albums = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBox = new System.Windows.Forms.ListBox();
			this.labelResults = new System.Windows.Forms.Label();
			this.labelPage = new System.Windows.Forms.Label();
			this.labelPages = new System.Windows.Forms.Label();
			this.albumsLabel = new System.Windows.Forms.Label();
			this.tracksLabel = new System.Windows.Forms.Label();
			this.labelHelp1 = new System.Windows.Forms.Label();
			this.buttonApplyImage = new System.Windows.Forms.Button();
			this.labelHelp2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.noImagesLabel = new System.Windows.Forms.Label();
			this.buttonLoadAll = new System.Windows.Forms.Button();
			this.buttonLoadImagesMissing = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.totalTracksLoadedLabel = new System.Windows.Forms.Label();
			this.timerSearchTimeout = new System.Windows.Forms.Timer(this.components);
			this.labelStartup = new System.Windows.Forms.Label();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.labelProblemTracks = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(256, 264);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(208, 147);
			this.listBox1.TabIndex = 9;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(296, 168);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(128, 40);
			this.button1.TabIndex = 7;
			this.button1.Text = "&Search (again) with above data";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// SmallURL
			// 
			this.SmallURL.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SmallURL.Location = new System.Drawing.Point(560, 88);
			this.SmallURL.Multiline = true;
			this.SmallURL.Name = "SmallURL";
			this.SmallURL.Size = new System.Drawing.Size(216, 32);
			this.SmallURL.TabIndex = 13;
			this.SmallURL.Text = "";
			this.SmallURL.DoubleClick += new System.EventHandler(this.SmallURL_DoubleClick);
			this.SmallURL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SmallURL_MouseUp);
			// 
			// Artist
			// 
			this.Artist.Location = new System.Drawing.Point(256, 112);
			this.Artist.Name = "Artist";
			this.Artist.Size = new System.Drawing.Size(208, 20);
			this.Artist.TabIndex = 5;
			this.Artist.Text = "Artist";
			// 
			// MediumURL
			// 
			this.MediumURL.Cursor = System.Windows.Forms.Cursors.Hand;
			this.MediumURL.Location = new System.Drawing.Point(560, 120);
			this.MediumURL.Multiline = true;
			this.MediumURL.Name = "MediumURL";
			this.MediumURL.Size = new System.Drawing.Size(216, 32);
			this.MediumURL.TabIndex = 14;
			this.MediumURL.Text = "";
			this.MediumURL.DoubleClick += new System.EventHandler(this.MediumURL_DoubleClick);
			this.MediumURL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MediumURL_MouseUp);
			// 
			// LargeURL
			// 
			this.LargeURL.Cursor = System.Windows.Forms.Cursors.Hand;
			this.LargeURL.Location = new System.Drawing.Point(560, 152);
			this.LargeURL.Multiline = true;
			this.LargeURL.Name = "LargeURL";
			this.LargeURL.Size = new System.Drawing.Size(216, 32);
			this.LargeURL.TabIndex = 15;
			this.LargeURL.Text = "";
			this.LargeURL.DoubleClick += new System.EventHandler(this.LargeURL_DoubleClick);
			this.LargeURL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LargeURL_MouseUp);
			// 
			// Keywords
			// 
			this.Keywords.Location = new System.Drawing.Point(256, 136);
			this.Keywords.Name = "Keywords";
			this.Keywords.Size = new System.Drawing.Size(208, 20);
			this.Keywords.TabIndex = 6;
			this.Keywords.Text = "Keywords";
			// 
			// Pages
			// 
			this.Pages.Location = new System.Drawing.Point(280, 424);
			this.Pages.Name = "Pages";
			this.Pages.Size = new System.Drawing.Size(80, 16);
			this.Pages.TabIndex = 6;
			this.Pages.Text = "Viewing page:";
			// 
			// Results
			// 
			this.Results.Location = new System.Drawing.Point(288, 216);
			this.Results.Name = "Results";
			this.Results.Size = new System.Drawing.Size(112, 16);
			this.Results.TabIndex = 6;
			this.Results.Text = "Total search results:";
			// 
			// CurrentPage
			// 
			this.CurrentPage.Location = new System.Drawing.Point(392, 424);
			this.CurrentPage.Name = "CurrentPage";
			this.CurrentPage.Size = new System.Drawing.Size(16, 16);
			this.CurrentPage.TabIndex = 7;
			this.CurrentPage.Text = "of";
			// 
			// ButtonNext
			// 
			this.ButtonNext.Enabled = false;
			this.ButtonNext.Location = new System.Drawing.Point(376, 448);
			this.ButtonNext.Name = "ButtonNext";
			this.ButtonNext.Size = new System.Drawing.Size(88, 32);
			this.ButtonNext.TabIndex = 11;
			this.ButtonNext.Text = "&Next Page of results";
			this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
			// 
			// ButtonPrev
			// 
			this.ButtonPrev.Enabled = false;
			this.ButtonPrev.Location = new System.Drawing.Point(256, 448);
			this.ButtonPrev.Name = "ButtonPrev";
			this.ButtonPrev.Size = new System.Drawing.Size(96, 32);
			this.ButtonPrev.TabIndex = 10;
			this.ButtonPrev.Text = "&Previous Page of results";
			this.ButtonPrev.Click += new System.EventHandler(this.ButtonPrev_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(480, 192);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(300, 300);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
			// 
			// albumBox
			// 
			this.albumBox.Location = new System.Drawing.Point(8, 64);
			this.albumBox.Name = "albumBox";
			this.albumBox.Size = new System.Drawing.Size(232, 147);
			this.albumBox.TabIndex = 3;
			this.albumBox.SelectedIndexChanged += new System.EventHandler(this.albumBox_SelectedIndexChanged);
			// 
			// Ltracks
			// 
			this.Ltracks.Location = new System.Drawing.Point(272, 24);
			this.Ltracks.Name = "Ltracks";
			this.Ltracks.Size = new System.Drawing.Size(96, 16);
			this.Ltracks.TabIndex = 11;
			this.Ltracks.Text = "Tracks in iTunes:";
			// 
			// albums
			// 
			this.albums.Location = new System.Drawing.Point(272, 8);
			this.albums.Name = "albums";
			this.albums.Size = new System.Drawing.Size(96, 16);
			this.albums.TabIndex = 11;
			this.albums.Text = "Albums loaded:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(480, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "Small Image:";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label2.Location = new System.Drawing.Point(480, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 12;
			this.label2.Text = "Medium Image:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(480, 160);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 12;
			this.label3.Text = "Large Image:";
			// 
			// trackBox
			// 
			this.trackBox.HorizontalScrollbar = true;
			this.trackBox.Location = new System.Drawing.Point(8, 240);
			this.trackBox.Name = "trackBox";
			this.trackBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.trackBox.Size = new System.Drawing.Size(232, 173);
			this.trackBox.TabIndex = 10;
			// 
			// labelResults
			// 
			this.labelResults.Location = new System.Drawing.Point(400, 216);
			this.labelResults.Name = "labelResults";
			this.labelResults.Size = new System.Drawing.Size(32, 16);
			this.labelResults.TabIndex = 6;
			this.labelResults.Text = "0";
			// 
			// labelPage
			// 
			this.labelPage.Location = new System.Drawing.Point(368, 424);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(24, 16);
			this.labelPage.TabIndex = 7;
			this.labelPage.Text = "0";
			// 
			// labelPages
			// 
			this.labelPages.Location = new System.Drawing.Point(416, 424);
			this.labelPages.Name = "labelPages";
			this.labelPages.Size = new System.Drawing.Size(24, 16);
			this.labelPages.TabIndex = 6;
			this.labelPages.Text = "0";
			// 
			// albumsLabel
			// 
			this.albumsLabel.Location = new System.Drawing.Point(408, 8);
			this.albumsLabel.Name = "albumsLabel";
			this.albumsLabel.Size = new System.Drawing.Size(56, 16);
			this.albumsLabel.TabIndex = 11;
			this.albumsLabel.Text = "0";
			// 
			// tracksLabel
			// 
			this.tracksLabel.Location = new System.Drawing.Point(408, 24);
			this.tracksLabel.Name = "tracksLabel";
			this.tracksLabel.Size = new System.Drawing.Size(56, 16);
			this.tracksLabel.TabIndex = 11;
			this.tracksLabel.Text = "0";
			// 
			// labelHelp1
			// 
			this.labelHelp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelHelp1.Location = new System.Drawing.Point(520, 8);
			this.labelHelp1.Name = "labelHelp1";
			this.labelHelp1.Size = new System.Drawing.Size(272, 16);
			this.labelHelp1.TabIndex = 13;
			this.labelHelp1.Text = "(3. Click a box below to select a different image.)";
			// 
			// buttonApplyImage
			// 
			this.buttonApplyImage.Enabled = false;
			this.buttonApplyImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.buttonApplyImage.Location = new System.Drawing.Point(16, 424);
			this.buttonApplyImage.Name = "buttonApplyImage";
			this.buttonApplyImage.Size = new System.Drawing.Size(216, 56);
			this.buttonApplyImage.TabIndex = 16;
			this.buttonApplyImage.Text = "4. &Apply the shown image to all tracks without images in selected album";
			this.buttonApplyImage.Click += new System.EventHandler(this.buttonApplyImage_Click);
			// 
			// labelHelp2
			// 
			this.labelHelp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelHelp2.Location = new System.Drawing.Point(256, 240);
			this.labelHelp2.Name = "labelHelp2";
			this.labelHelp2.Size = new System.Drawing.Size(208, 16);
			this.labelHelp2.TabIndex = 8;
			this.labelHelp2.Text = "2. Click a search result to get images:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 224);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(136, 16);
			this.label4.TabIndex = 11;
			this.label4.Text = "Tracks in selected album:";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(8, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(232, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "1. Pick an album to search for on Amazon:";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(256, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(136, 16);
			this.label6.TabIndex = 4;
			this.label6.Text = "(Search parameters used)";
			// 
			// textBoxFile
			// 
			this.textBoxFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBoxFile.Location = new System.Drawing.Point(560, 32);
			this.textBoxFile.Multiline = true;
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.Size = new System.Drawing.Size(216, 32);
			this.textBoxFile.TabIndex = 12;
			this.textBoxFile.Text = "";
			this.textBoxFile.TextChanged += new System.EventHandler(this.textBoxFile_TextChanged);
			this.textBoxFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBoxFile_MouseUp);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(480, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 12;
			this.label7.Text = "Folder.jpg:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(272, 40);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(144, 16);
			this.label8.TabIndex = 11;
			this.label8.Text = "Tracks loaded (no images):";
			// 
			// noImagesLabel
			// 
			this.noImagesLabel.Location = new System.Drawing.Point(408, 40);
			this.noImagesLabel.Name = "noImagesLabel";
			this.noImagesLabel.Size = new System.Drawing.Size(56, 16);
			this.noImagesLabel.TabIndex = 11;
			this.noImagesLabel.Text = "0";
			// 
			// buttonLoadAll
			// 
			this.buttonLoadAll.Location = new System.Drawing.Point(129, 8);
			this.buttonLoadAll.Name = "buttonLoadAll";
			this.buttonLoadAll.Size = new System.Drawing.Size(96, 32);
			this.buttonLoadAll.TabIndex = 1;
			this.buttonLoadAll.Text = "&Load all albums";
			this.buttonLoadAll.Click += new System.EventHandler(this.buttonLoadAll_Click);
			// 
			// buttonLoadImagesMissing
			// 
			this.buttonLoadImagesMissing.Location = new System.Drawing.Point(16, 8);
			this.buttonLoadImagesMissing.Name = "buttonLoadImagesMissing";
			this.buttonLoadImagesMissing.Size = new System.Drawing.Size(104, 32);
			this.buttonLoadImagesMissing.TabIndex = 0;
			this.buttonLoadImagesMissing.Text = "Load only albums without &images";
			this.buttonLoadImagesMissing.Click += new System.EventHandler(this.buttonLoadImagesMissing_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(272, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 16);
			this.label9.TabIndex = 11;
			this.label9.Text = "Tracks loaded:";
			// 
			// totalTracksLoadedLabel
			// 
			this.totalTracksLoadedLabel.Location = new System.Drawing.Point(408, 56);
			this.totalTracksLoadedLabel.Name = "totalTracksLoadedLabel";
			this.totalTracksLoadedLabel.Size = new System.Drawing.Size(56, 16);
			this.totalTracksLoadedLabel.TabIndex = 11;
			this.totalTracksLoadedLabel.Text = "0";
			// 
			// timerSearchTimeout
			// 
			this.timerSearchTimeout.Interval = 1000;
			this.timerSearchTimeout.Tick += new System.EventHandler(this.timerSearchTimeout_Tick);
			// 
			// labelStartup
			// 
			this.labelStartup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.labelStartup.Location = new System.Drawing.Point(504, 320);
			this.labelStartup.Name = "labelStartup";
			this.labelStartup.Size = new System.Drawing.Size(248, 24);
			this.labelStartup.TabIndex = 8;
			this.labelStartup.Text = "Please wait while iTunes is starting";
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(236, 8);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(27, 32);
			this.buttonHelp.TabIndex = 17;
			this.buttonHelp.Text = "?";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(272, 72);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 16);
			this.label10.TabIndex = 11;
			this.label10.Text = "Tracks with problems:";
			// 
			// labelProblemTracks
			// 
			this.labelProblemTracks.Location = new System.Drawing.Point(408, 72);
			this.labelProblemTracks.Name = "labelProblemTracks";
			this.labelProblemTracks.Size = new System.Drawing.Size(56, 16);
			this.labelProblemTracks.TabIndex = 11;
			this.labelProblemTracks.Text = "0";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 501);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.totalTracksLoadedLabel);
			this.Controls.Add(this.noImagesLabel);
			this.Controls.Add(this.buttonLoadAll);
			this.Controls.Add(this.textBoxFile);
			this.Controls.Add(this.LargeURL);
			this.Controls.Add(this.MediumURL);
			this.Controls.Add(this.Artist);
			this.Controls.Add(this.SmallURL);
			this.Controls.Add(this.Keywords);
			this.Controls.Add(this.buttonApplyImage);
			this.Controls.Add(this.labelHelp1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Ltracks);
			this.Controls.Add(this.albumBox);
			this.Controls.Add(this.ButtonNext);
			this.Controls.Add(this.CurrentPage);
			this.Controls.Add(this.Pages);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.Results);
			this.Controls.Add(this.ButtonPrev);
			this.Controls.Add(this.albums);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.trackBox);
			this.Controls.Add(this.labelResults);
			this.Controls.Add(this.labelPage);
			this.Controls.Add(this.labelPages);
			this.Controls.Add(this.albumsLabel);
			this.Controls.Add(this.tracksLabel);
			this.Controls.Add(this.labelHelp2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.buttonLoadImagesMissing);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.labelStartup);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.labelProblemTracks);
			this.Name = "Form1";
			this.Text = "iTunes 4.7 AlbumArtFinder";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.DoubleClick += new System.EventHandler(this.Form1_DoubleClick);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Order matters: PrepareSearchRequest resets the page to 1, DoSearch sets the paging
			// buttons, and DisableButtonsAndStartTimer then turns them all off until the timer
			// tick restores them, so no second search can start within a second.
			PrepareSearchRequest();
			DoSearch();
			DisableButtonsAndStartTimer();
		}

		private void DisableButtonsAndStartTimer()
		{
			button1.Enabled = false;
			ButtonNext.Enabled = false;
			ButtonPrev.Enabled = false;
			this.timerSearchTimeout.Enabled = true;
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An index of -1 comes when the list is cleared; otherwise it indexes pi.Details,
			// which DoSearch added to the list in the same order.
			int i = listBox1.SelectedIndex;
			if ( i < 0 )
				return;
			LargeURL.Text  = pi.Details[i].ImageUrlLarge;
			MediumURL.Text = pi.Details[i].ImageUrlMedium;
			SmallURL.Text  = pi.Details[i].ImageUrlSmall;
			
			// The large image is tried first, then medium, then small; GetPicture returns false
			// for an empty URL or an image one pixel wide, which moves on to the next size.
			if ( GetPicture(this.LargeURL.Text) ) return;
			if ( GetPicture(this.MediumURL.Text) ) return;
			GetPicture(this.SmallURL.Text);
		}

		private void PrepareSearchRequest()
		{
			artist.artist   = this.Artist.Text;
			artist.keywords = this.Keywords.Text;
			artist.devtag   = "YOUR_DEVELOPER_TOKEN";
			artist.mode     = "music";
			artist.type     = "lite";
			// A new search always starts on page 1; paging changes artist.page without going
			// through here.
			page = 1;
			artist.page     = page.ToString();
		}

		private void DoSearch()
		{
			try
			{
				// If this call throws, pi keeps the previous result while the list and labels are
				// zeroed in the catch, so the timer still pages by the old TotalPages.
				this.pi = search.ArtistSearchRequest(artist);
				this.labelPages.Text   = this.pi.TotalPages;
				this.labelResults.Text = this.pi.TotalResults;
				int total = this.pi.Details.GetLength(0);
				listBox1.Items.Clear();
				for ( int i = 0; i<total; i++ )
				{
					listBox1.Items.Add(this.pi.Details[i].ProductName);
				}
				this.labelPage.Text = page.ToString();
				// With TotalPages "3": on page 1 only Next is enabled here, on page 2 both, on
				// page 3 only Prev; a single page disables both.
				int pages = int.Parse(pi.TotalPages);
				if ( pages > 1 )
				{
					if ( page != 1 )
					{
						ButtonPrev.Enabled = true;
					}
					if ( page != pages )
					{
						ButtonNext.Enabled = true;
					}
				}
				else
				{
					ButtonPrev.Enabled = false;
					ButtonNext.Enabled = false;
				}
			}
			catch
			{
				listBox1.Items.Clear();
				this.labelPages.Text   = "0";
				this.labelResults.Text = "0";
			}
		}

		private void ButtonPrev_Click(object sender, System.EventArgs e)
		{
			if ( page > 1 )
			{
				page--;
				artist.page = page.ToString();
				DoSearch();
				DisableButtonsAndStartTimer();
			}
		}

		private void ButtonNext_Click(object sender, System.EventArgs e)
		{
			// Next is turned off before the bound check so a click on the last page leaves it off.
			ButtonNext.Enabled = false;
			if ( page < int.Parse(pi.TotalPages) )
			{
				page++;
				artist.page = page.ToString();
				DoSearch();
				DisableButtonsAndStartTimer();
			}
		}

		private bool GetPicture(string URL)
		{
			if ( URL != "" )
			{
				Image img;
				try
				{
					// WebRequest.Create also accepts a local file path, which is how the
					// folder.jpg path from textBoxFile is loaded through the same method.
					System.Net.WebRequest webreq = System.Net.WebRequest.Create(URL);
					System.Net.WebResponse webres = webreq.GetResponse();
					img = Image.FromStream(webres.GetResponseStream());
					webres.Close();
				}
				catch
				{
					// A path still being typed, a failed request or a response that is no image
					// leaves the shown picture as it is; false lets the caller try another size.
					return false;
				}
				// The shown picture is replaced or cleared below, so it is released here.
				if ( pictureBox1.Image != null )
					pictureBox1.Image.Dispose();
				// An image one pixel wide is treated as no image; the picture box is cleared, Apply
				// is disabled and false is returned so the caller tries another size.
				if ( img.Width > 1 )
				{
				
					pictureBox1.Image = img;
					buttonApplyImage.Enabled = true;
					return true;
				}
				else
				{
					img.Dispose();
					pictureBox1.Image = null;
					buttonApplyImage.Enabled = false;
				}
			}
			return false;
		}

		private void albumBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Everything tied to the previous album is cleared first; SelectedItem is null when
			// the list has just been cleared by a new load, and the method then stops.
			this.buttonApplyImage.Enabled = false;
			this.textBoxFile.Text = "";
			this.SmallURL.Text = "";
			this.MediumURL.Text = "";
			this.LargeURL.Text = "";
			if ( pictureBox1.Image != null )
			{
				pictureBox1.Image.Dispose();
				pictureBox1.Image = null;
			}
			if ( this.albumBox.SelectedItem == null )
				return;
			FillTrackBox();
			string albumname = this.albumBox.SelectedItem.ToString();
			ArrayList x = this.m_MyAlbumMap[albumname];
			// Every list in the map got at least one track when its key was added, so index 0
			// exists; that first track supplies the search artist and the album as keywords.
			IITTrack track = (IITTrack)x[0];
			this.Artist.Text = track.Artist;
			this.Keywords.Text = track.Album;
			PrepareSearchRequest();
			DoSearch();
			DisableButtonsAndStartTimer();

			// Only file tracks have a folder to look in; setting textBoxFile.Text fires
			// TextChanged, which loads folder.jpg into the picture box and enables Apply.
			if ( track.Kind == ITTrackKind.ITTrackKindFile )
			{
				IITFileOrCDTrack fileOrCDTrack = (IITFileOrCDTrack)track;
				string file = fileOrCDTrack.Location;
				string directory = System.IO.Path.GetDirectoryName(file);
				if ( System.IO.File.Exists(directory+"\\folder.jpg") )
				{
					this.textBoxFile.Text = directory+"\\folder.jpg";
				}
			}
		}

		private void FillTrackBox()
		{
			if ( this.trackBox.Items.Count != 0 )
			{
				this.trackBox.Items.Clear();
			}

			string albumname = this.albumBox.SelectedItem.ToString();
			// Tracks without artwork get a "(no img)" prefix; Apply calls this again so the
			// prefixes drop for tracks that just got art.
			foreach ( IITFileOrCDTrack t in this.m_MyAlbumMap[albumname] )
			{
				string trackname = t.Name;

				if ( !HasArtwork(t) ) 
				{
					trackname = "(no img) " + trackname;
				}
				this.trackBox.Items.Add(trackname);
			}
		}

		private void SmallURL_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GetPicture(this.SmallURL.Text);
		}

		private void MediumURL_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GetPicture(this.MediumURL.Text);
		}

		private void LargeURL_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GetPicture(this.LargeURL.Text);
		}

		private void SmallURL_DoubleClick(object sender, System.EventArgs e)
		{
			GetPicture(this.SmallURL.Text);
		}

		private void MediumURL_DoubleClick(object sender, System.EventArgs e)
		{
			GetPicture(this.MediumURL.Text);
		}

		private void LargeURL_DoubleClick(object sender, System.EventArgs e)
		{
			GetPicture(this.LargeURL.Text);
		}

		private void textBoxFile_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			GetPicture(this.textBoxFile.Text);
		}

		/// <summary>
		/// Fires on every keystroke as well, so a partly typed path simply fails to load and the
		/// shown picture stays.
		/// </summary>
		private void textBoxFile_TextChanged(object sender, System.EventArgs e)
		{
			GetPicture(this.textBoxFile.Text);
		}

		private void buttonApplyImage_Click(object sender, System.EventArgs e)
		{
			// The about-box check runs on every click, even with no album selected, so the
			// registry counter grows with each click.
			nApplyClicked++;
			CheckForShowAboutBox();

			if ( this.albumBox.SelectedItem == null )
				return;

			this.buttonApplyImage.Enabled = false;
			// The album list is locked while tracks are written, so the selection, and with it the
			// map key read below, cannot change midway.
			this.albumBox.Enabled = false;

			string imageFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			imageFile += "\\Torrarex Lorrato\\AlbumArtFinder";
			if ( !System.IO.Directory.Exists(imageFile))
				System.IO.Directory.CreateDirectory(imageFile);
			imageFile += "\\image.jpg";
			
			// The shown picture is written as a JPEG to a fixed file in the user's application
			// data folder, because artwork is added to tracks from a file; the file is deleted
			// once every track is done.
			using ( System.IO.Stream imageStream = System.IO.File.Create(imageFile) )
				pictureBox1.Image.Save(imageStream, System.Drawing.Imaging.ImageFormat.Jpeg );
			foreach ( IITFileOrCDTrack t in m_MyAlbumMap[this.albumBox.SelectedItem.ToString()] )
			{
				// Tracks that already have artwork keep it; in the load-all mode these are in the
				// album list and are skipped here.
				if ( !HasArtwork(t) ) 
				{
					t.AddArtworkFromFile(imageFile);
				}
			}
			this.FillTrackBox();
			this.albumBox.Enabled = true;
			System.IO.File.Delete(imageFile);
		}

		private void CheckForShowAboutBox()
		{
			// GetCountLimit runs first and bumps the stored counter even when the box will not be
			// shown.
			if ( GetCountLimit() )
			{
				if ( !bShownAboutBox )
				{
					if ( !DoesBxFileExist() )
					{
						// The marker file is written before the box opens, so the box is shown at
						// most once per run and, once the file exists, never in later runs.
						bShownAboutBox = true;

						Form aboutbox = new AlbumArtFinder.AboutBox();
						CreateBxFile();
						aboutbox.ShowDialog();
					}

				}
			}
		}

		/// <summary>
		/// Creates the application data folder as a side effect, which CreateBxFile relies on.
		/// </summary>
		public static bool DoesBxFileExist() 
		{
			string file = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			file += "\\Torrarex Lorrato\\AlbumArtFinder";
			if ( !System.IO.Directory.Exists(file))
				System.IO.Directory.CreateDirectory(file);
			file += "\\bx.dat";
			return System.IO.File.Exists(file);

		}

		private void CreateBxFile() 
		{
			DoesBxFileExist();	// creates the folder that bx.dat goes in
			string file = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
		file += "\\Torrarex Lorrato\\AlbumArtFinder\\bx.dat";
			System.IO.File.CreateText(file);
		}

		private bool GetCountLimit()
		{
			int count = 0;
			Microsoft.Win32.RegistryKey key;
			// CreateSubKey opens the key or creates it; a missing value counts as 0, and the count
			// persists across runs, so from the 20th call on, counting every run, this returns
			// true.
			key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Torrarex Lorrato\\AlbumArtFinder");
			count = (int)key.GetValue("ApplyCount", 0);
			count++;
			key.SetValue("ApplyCount", count );
			
			if ( count >= 20 )
				return true;
			return false;

		}

		private void CleanUI()
		{
			// Puts the form back to its look before any load; the search fields return to their
			// placeholder texts.
			this.albumBox.Items.Clear();
			this.trackBox.Items.Clear();
			this.albumsLabel.Text = "0";
			this.totalTracksLoadedLabel.Text = "0";
			this.noImagesLabel.Text = "0";
			this.textBoxFile.Text = "";
			this.SmallURL.Text = "";
			this.MediumURL.Text = "";
			this.LargeURL.Text = "";
			this.Artist.Text = "Artist";
			this.Keywords.Text = "Keywords";
			this.buttonApplyImage.Enabled = false;
			if ( pictureBox1.Image != null )
			{
				pictureBox1.Image.Dispose();
				pictureBox1.Image = null;
			}
		}

		private void buttonLoadAll_Click(object sender, System.EventArgs e)
		{
			CleanUI();
			// Disabled load buttons also mark a load in progress, which Form1_DoubleClick checks
			// before it asks the load to stop.
			this.buttonLoadAll.Enabled = false;
			this.buttonLoadImagesMissing.Enabled = false;
			if ( this.m_MyAlbumMap != null )
				this.m_MyAlbumMap.Clear();
			// CreateAlbumMap replaces the map with a new one anyway, so the Clear above only
			// empties the old one sooner.
			CreateAlbumMap(loadAll);
			PopulateAlbumsListbox();
			this.albumsLabel.Text = m_MyAlbumMap.Count.ToString();
			this.buttonLoadAll.Enabled = true;
			this.buttonLoadImagesMissing.Enabled = true;
		}

		private void buttonLoadImagesMissing_Click(object sender, System.EventArgs e)
		{
			CleanUI();
			this.buttonLoadAll.Enabled = false;
			this.buttonLoadImagesMissing.Enabled = false;
			if ( this.m_MyAlbumMap != null )
				this.m_MyAlbumMap.Clear();
			CreateAlbumMap(loadOnlyMissingImages);
			PopulateAlbumsListbox();
			this.albumsLabel.Text = m_MyAlbumMap.Count.ToString();
			this.buttonLoadAll.Enabled = true;
			this.buttonLoadImagesMissing.Enabled = true;
		}

		private void timerSearchTimeout_Tick(object sender, System.EventArgs e)
		{
			// One-shot: each path turns the timer off. With no result yet, only the search button
			// comes back.
			if ( this.pi == null  )
			{
				this.button1.Enabled = true;
				this.timerSearchTimeout.Enabled = false;
				return;
			}
			this.button1.Enabled = true;
			// Page 1 of 3 gives Prev off and Next on, page 2 of 3 both on, page 3 of 3 Next off
			// and Prev on.
			if ( this.page == 1 )
			{
				ButtonPrev.Enabled = false;
				if ( this.page != int.Parse(pi.TotalPages) )
					ButtonNext.Enabled = true;
			}
			else
			{
				ButtonPrev.Enabled = true;
			}
			if ( this.page == int.Parse(pi.TotalPages) )
			{
				ButtonNext.Enabled = false;
				if ( this.page != 1 )
					ButtonPrev.Enabled = true;
			}
			else
			{
				ButtonNext.Enabled = true;
			}
			this.timerSearchTimeout.Enabled = false;
		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.bClosing = true;
		}

		private void Form1_DoubleClick(object sender, System.EventArgs e)
		{
			// The double click stops only a running load; at other times it does nothing.
			if ( !buttonLoadImagesMissing.Enabled )
				bStopLoading = true;
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Form aboutbox = new AlbumArtFinder.AboutBox();
			aboutbox.ShowDialog();
		}

		private void pictureBox1_DoubleClick(object sender, System.EventArgs e)
		{
			// Writes the marker file, after which CheckForShowAboutBox no longer opens the about
			// box.
			CreateBxFile();	
		}
	}
}
