using System;
using System.IO;

namespace MP3_Ripper
{
	/// <summary>
	/// Some tags for mp3 songs with versions ID3 v1 and ID3 v2.
	/// </summary>
	public class Tagger
	{
		private TagLib.File file;
		public int Size;

		public TagLib.Tag Tag
		{
			get 
			{
				try
				{
					return file.Tag;
				}
				catch
				{
					return null;
				}
			}
		}

		public TagLib.Properties Properties
		{
			get
			{
				return file.Properties;
			}
		}

		public bool IsVBR 
		{
			get 
			{
				return file.Properties.Description.Contains("VBR");
			}
		}

		public Tagger(string path)
		{
			try
			{
				FileInfo fi=new FileInfo(path);
				Size=(int)fi.Length;
				file=TagLib.File.Create(path);
			}
			catch
			{}
		}
		   
		/// <summary>
		/// Writes tag into physical file.
		/// </summary>
		public void Save()
		{
			file.Save();
		}
	}
}
