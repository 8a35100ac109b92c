using System;
using HundredMilesSoftware.UltraID3Lib;
using System.IO;
namespace MP3_Ripper
{
	/// <summary>
	/// Some tags for mp3 songs with versions ID3 v1 and ID3 v2.
	/// </summary>
	public class ID3TaggerOld
	{
		private ID3_V1 tagV1;
		private ID3_V2 tagV2;
		public UltraID3 mp3=new UltraID3();

		/// <summary>
		/// Gets a value indicating whether there is a VBR (variable bitrate) headers or not
		/// </summary>
		public bool IsVBR
		{
			get
			{
				return mp3.FirstMPEGFrameInfo.VBRInfo.FoundFlag;
			}
		}

		/// <summary>
		/// Gets the sampling rate of the mp3 file
		/// </summary>
		public int SamplingRate
		{
			get 
			{
				return mp3.FirstMPEGFrameInfo.Frequency;
			}
		}

		/// <summary>
		/// Gets the file size (in bytes).
		/// </summary>
		public int Size
		{
			get
			{
				return (int)mp3.Size.Value;
			}
		}

		/// <summary>
		/// Gets the bitrate.
		/// </summary>
		public int Bitrate
		{
			get
			{
				return mp3.FirstMPEGFrameInfo.Bitrate;
			}
		}

		/// <summary>
		/// Gets the length of the song in milliseconds.
		/// </summary>
		public double Length
		{
			get
			{
				return mp3.Duration.TotalMilliseconds;
			}
		}

		/// <summary>
		/// Gets or sets the tag of the mp3 file with the ID3v1 list.
		/// </summary>
		public ID3_V1 TagV1
		{
			get
			{
				return tagV1;
			}
			set
			{
				tagV1=value;
			}
		}

		/// <summary>
		/// Gets or sets the tag of the mp3 file with the ID3v2 list.
		/// </summary>
		public ID3_V2 TagV2
		{
			get
			{
				return tagV2;
			}
			set
			{
				tagV2=value;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Mp3FileToTag">The path to the mp3 file me must read tags from.</param>
		public ID3TaggerOld(string Mp3FileToTag)
		{
			//check the file
			if(Path.GetExtension(Mp3FileToTag).ToLower()!=".mp3")
			{
				throw new Exception("Only mp3 format is supported!");
			}
			try
			{
				mp3.Read (Mp3FileToTag);
				
				if(mp3.FirstMPEGFrameInfo.Exception!=null && mp3.FirstMPEGFrameInfo.Exception.GetType()==typeof(MPEGInfoNotFoundException))
				{
					throw new FileLoadException("No proper mp3 file!");
				}
				tagV1=new ID3_V1(mp3.ID3v1Tag);
				tagV2=new ID3_V2(mp3.ID3v23Tag);
			}
			catch(ID3ZeroLengthFileException e)
			{
				throw new FileLoadException(e.Message);
			}
		}
		   
		/// <summary>
		/// Checks mp3 file for tags existance
		/// </summary>
		/// <returns>true if the file has some tags</returns>
		public bool HasTags()
		{
			return mp3.ID3v1Tag.FoundFlag||mp3.ID3v23Tag.FoundFlag;
		}

		/// <summary>
		/// Checks mp3 file for tags ID3v1 existance
		/// </summary>
		/// <returns>true if the file has tags ID3v1 </returns>
		public bool HasV1Tags()
		{
			return mp3.ID3v1Tag.FoundFlag;
		}

		/// <summary>
		/// Checks mp3 file for tags ID3v2 existance
		/// </summary>
		/// <returns>true if the file has tags ID3v2</returns>
		public bool HasV2Tags()
		{
			return mp3.ID3v23Tag.FoundFlag;
		}

		/// <summary>
		/// Writes tag into physical file.
		/// </summary>
		/// <returns>true if success.</returns>
		public bool SaveTags()
		{
			//Write Tag v1
			mp3.ID3v1Tag.WriteFlag=true;

			if(mp3.ID3v1Tag.WriteFlag)
			{
				mp3.ID3v1Tag.Album=tagV1.Album;
				mp3.ID3v1Tag.Artist=tagV1.Artist;
				mp3.ID3v1Tag.Comments=tagV1.Comments;
				mp3.ID3v1Tag.Title=tagV1.Title;
				mp3.ID3v1Tag.SetGenre(tagV1.Genre);
				if(tagV1.Track!=0)
				{
					mp3.ID3v1Tag.SetTrackNum(Convert.ToString(tagV1.Track));
				}
				if(tagV1.Year!=0)
				{
					mp3.ID3v1Tag.SetYear(Convert.ToString(tagV1.Year));
				}
			}

			//Write Tag v2
			mp3.ID3v23Tag.WriteFlag=true;

			if(mp3.ID3v23Tag.WriteFlag)
			{
				mp3.ID3v23Tag.Album=tagV2.Album;
				mp3.ID3v23Tag.Artist=tagV2.Artist;
				mp3.ID3v23Tag.Comments=tagV2.Comments;
				mp3.ID3v23Tag.Genre=tagV2.Genre;
				mp3.ID3v23Tag.Title=tagV2.Title;
				if(tagV2.Track!=0)
				{
					mp3.ID3v23Tag.SetTrackNum(Convert.ToString(tagV2.Track));
				}
				if(tagV2.Year!=0)
				{
					mp3.ID3v23Tag.SetYear(Convert.ToString(tagV2.Year));
				}

			}

			//Write the file
			mp3.Write();
			return mp3.ID3v1Tag.WriteFlag && mp3.ID3v23Tag.WriteFlag;
		}
	}
}
