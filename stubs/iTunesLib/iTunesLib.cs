// Stands in for iTunes' COM library (iTunesLib), which needs iTunes on Windows. It holds only
// what AlbumArtFinder calls, and reads its library from the tab-separated text file named by the
// ITUNES_LIBRARY environment variable, one track a line: name, artist, album, location, and
// whether it has artwork (yes or no). A location that starts with http:// makes a URL track (a
// radio stream), which is no IITFileOrCDTrack. Artwork added during a run is kept in memory.
using System;
using System.Collections;
using System.IO;

namespace iTunesLib
{
	public enum ITTrackKind
	{
		ITTrackKindFile = 1,
		ITTrackKindURL = 3
	}

	public interface IiTunes
	{
		IITPlaylist LibraryPlaylist { get; }
	}

	public interface IITPlaylist
	{
		IITTrackCollection Tracks { get; }
	}

	public interface IITTrackCollection
	{
		int Count { get; }
		IITTrack this[int index] { get; }
	}

	public interface IITArtworkCollection
	{
		int Count { get; }
		object this[int index] { get; }
	}

	public interface IITTrack
	{
		string Name { get; }
		string Artist { get; }
		string Album { get; }
		ITTrackKind Kind { get; }
		IITArtworkCollection Artwork { get; }
		void AddArtworkFromFile(string filePath);
	}

	public interface IITFileOrCDTrack : IITTrack
	{
		string Location { get; }
	}

	public class iTunesAppClass : IiTunes, IITPlaylist, IITTrackCollection
	{
		private ArrayList tracks = new ArrayList();

		public iTunesAppClass()
		{
			string library = Environment.GetEnvironmentVariable("ITUNES_LIBRARY");
			if ( library == null )
				return;
			string folder = Path.GetDirectoryName(Path.GetFullPath(library));
			foreach ( string line in File.ReadAllLines(library) )
			{
				string[] f = line.Split('\t');
				if ( f.Length == 5 && f[3].StartsWith("http://") )
					tracks.Add(new Track(f[0], f[1], f[2] == "" ? null : f[2], f[3], f[4] == "yes"));
				else if ( f.Length == 5 )
					tracks.Add(new FileTrack(f[0], f[1], f[2] == "" ? null : f[2], f[3] == "" ? null : Path.Combine(folder, f[3]), f[4] == "yes"));
			}
		}

		public IITPlaylist LibraryPlaylist { get { return this; } }
		public IITTrackCollection Tracks { get { return this; } }
		public int Count { get { return tracks.Count; } }
		public IITTrack this[int index] { get { return (IITTrack)tracks[index - 1]; } }
	}

	public class Track : IITTrack, IITArtworkCollection
	{
		private string name, artist, album, location;
		private ArrayList artwork = new ArrayList();

		public Track(string name, string artist, string album, string location, bool hasArtwork)
		{
			this.name = name;
			this.artist = artist;
			this.album = album;
			this.location = location;
			if ( hasArtwork )
				artwork.Add(name);
		}

		public string Name { get { return name; } }
		public string Artist { get { return artist; } }
		public string Album { get { return album; } }
		public string Location { get { return location; } }
		public virtual ITTrackKind Kind { get { return ITTrackKind.ITTrackKindURL; } }
		public IITArtworkCollection Artwork { get { return this; } }
		public int Count { get { return artwork.Count; } }
		public object this[int index] { get { return index <= artwork.Count ? artwork[index - 1] : null; } }

		public void AddArtworkFromFile(string filePath)
		{
			artwork.Add(File.ReadAllBytes(filePath));
		}
	}

	public class FileTrack : Track, IITFileOrCDTrack
	{
		public FileTrack(string name, string artist, string album, string location, bool hasArtwork) : base(name, artist, album, location, hasArtwork)
		{
		}

		public override ITTrackKind Kind { get { return ITTrackKind.ITTrackKindFile; } }
	}
}
