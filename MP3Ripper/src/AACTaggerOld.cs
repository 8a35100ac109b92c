/*
 * Reads and rewrites the tag items inside an MP4 or AAC file's metadata box. The constructor
 * checks the extension and calls ReadTags, which finds the boxes it needs by byte search and by
 * walking boxes. ReadTags copies the whole meta box into memory, parses each item in its ilst list
 * into tagNames and tagValues, and builds the MP4_Tag. SaveTags rebuilds the album, artist,
 * comment, genre, title, track and year items from Tag and writes the list back in place. It then
 * patches the size fields of ilst, meta, meta's parent and moov, and pads any gap before the music
 * data with a 'free' box. SaveTags relies on the offsets and sizes ReadTags stored in the fields,
 * so it only works on an instance whose constructor finished.
 */
using System;
using System.IO;
using System.Collections;

namespace MP3_Ripper
{
	public class AACTaggerOld
	{
		/// <summary>
		/// Copy of the whole meta box, header included; listPosition and the item offsets used in
		/// ReadTags index into this array.
		/// </summary>
		private byte [] metaBlock;
		/// <summary>
		/// Absolute file offset of the meta box's size field, or 0 if the byte search found no
		/// meta.
		/// </summary>
		private long metaPosition;
		/// <summary>
		/// Offset of the ilst box's size field inside metaBlock, so its file offset is
		/// metaPosition+listPosition.
		/// </summary>
		private long listPosition;
		private long listSize;
		private long moovOldSize;
		/// <summary>
		/// File offset of the moov box, reached by adding up the sizes of the top-level boxes
		/// before it; moovOldSize is its size as read.
		/// </summary>
		private long moovPosition;
		/// <summary>
		/// File offset of the first mdat box after meta, or the file length when meta is followed
		/// by no mdat; SaveTags must not let moov grow past it.
		/// </summary>
		private long musicPosition;
		private string file;

		private MP4_Tag tag;
		/// <summary>
		/// SaveTags reads every field it writes from this object, so assigning a new tag replaces
		/// all the values that will be saved.
		/// </summary>
		public MP4_Tag Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag=value;
			}
		}

		/// <summary>
		/// Item names in the order they were found or rebuilt; SaveTags writes the items in this
		/// order, so it must hold the same entries as tagValues.
		/// </summary>
		private ArrayList  tagNames=new ArrayList();
		/// <summary>
		/// Maps each item name to a metaElement holding the complete raw item box, header included.
		/// </summary>
		private Hashtable tagValues=new Hashtable();
		private GenreList genreList=new GenreList();

		public AACTaggerOld(string AACFileToTag)
		{
			// The comparison is made on the lower-cased extension, so ".M4A" passes; any of these
			// eight extensions is accepted.
			if (
				    Path.GetExtension(AACFileToTag).ToLower()!=".aac" &&
					Path.GetExtension(AACFileToTag).ToLower()!=".m4a" &&
					Path.GetExtension(AACFileToTag).ToLower()!=".m4p" &&
					Path.GetExtension(AACFileToTag).ToLower()!=".m4b" &&
					Path.GetExtension(AACFileToTag).ToLower()!=".m4v" &&
					Path.GetExtension(AACFileToTag).ToLower()!=".m4r" &&
					Path.GetExtension(AACFileToTag).ToLower()!=".mp4" && 
					Path.GetExtension(AACFileToTag).ToLower()!=".3gp" )
				
			{
				throw new Exception("Only AAC format (*.aac or *.m4a) supported");
			}
			file=AACFileToTag;
			// Parsing runs at once, so a file without a usable meta box makes the constructor
			// throw.
			ReadTags(AACFileToTag);
		}
		
			
		private void ReadTags( string AACFileToTag)
		{
			//variables
			string Album="";
			string Artist="";
			string AlbumArtist="";
			string Title="";
			string Comments="";
			int Track=0;
			int TracksTotal=0;
			int Year=0;
			int Length=0;
			int Bitrate=0;
			int SamplingRate=0;
			string Genre="";

			//open file
			Stream f=File.OpenRead(AACFileToTag);

			//find meta
			metaPosition=0;
			long i;
			// When a byte fails to match, the loop goes on from the byte after it; if no match is
			// found, metaPosition keeps 0.
			for(i=0;i<f.Length;i++)
			{
				int y=f.ReadByte();
				if(y=='m')
				{
					i++;
					int z=f.ReadByte();
					if(z=='e')
					{
						i++;
						int aa=f.ReadByte();
						if(aa=='t')
						{
							i++;
							int ab=f.ReadByte();
							if(ab=='a')
							{
								// i is now the index of the final 'a'; the name begins at i-3 and
								// the box's 4-byte size field four bytes earlier, at i-7.
								metaPosition=i-7;
								break;
							}
						}
					}
				}
			}

			//find mdhd position
			long mdhdPosition=0;
			f.Seek(0,SeekOrigin.Begin);
			for(i=0;i<f.Length;i++)
			{
				int y=f.ReadByte();
				if(y=='m')
				{
					i++;
					int z=f.ReadByte();
					if(z=='d')
					{
						i++;
						int aa=f.ReadByte();
						if(aa=='h')
						{
							i++;
							int ab=f.ReadByte();
							if(ab=='d')
							{
								// Same arithmetic as for meta: mdhdPosition is the offset of the
								// mdhd box's size field.
								mdhdPosition=i-7;
								break;
							}
						}
					}
				}
			}
		
			//find mdat position
			long mdatPosition=0;
			f.Seek(0,SeekOrigin.Begin);
			for(i=0;i<f.Length;i++)
			{
				int y=f.ReadByte();
				if(y=='m')
				{
					i++;
					int z=f.ReadByte();
					if(z=='d')
					{
						i++;
						int aa=f.ReadByte();
						if(aa=='a')
						{
							i++;
							int ab=f.ReadByte();
							if(ab=='t')
							{
								// mdatPosition is the mdat box's size field; it stays 0 if the
								// search fails.
								mdatPosition=i-7;
								break;
							}
						}
					}
				}
			}

			//read mdat size
			f.Seek(mdatPosition,SeekOrigin.Begin);	
			byte[] buffer=new byte[4];
			f.Read(buffer,0,4);
			// MP4 sizes are big-endian; the bytes are reversed so BitConverter, on a little-endian
			// machine, reads them as intended. The size includes the 8-byte header.
			double mdatSize=System.BitConverter.ToInt32(ChangeEndian(buffer),0);
		
			//   Find bitrate & sampling rate

			//how many timescale units comprise 1 second
			f.Seek(mdhdPosition+20,SeekOrigin.Begin);
			// In a version 0 mdhd box, the timescale sits 20 bytes after the box start (size,
			// name, version and flags, creation and modification times), followed by the duration.
			buffer=new byte[4];
			f.Read(buffer,0,4);
			SamplingRate=System.BitConverter.ToInt32(ChangeEndian(buffer),0);
			//duration
			buffer=new byte[4];
			f.Read(buffer,0,4);
			// Example: timescale 44100 and duration 8820000 give 200 seconds, so Length is 200000
			// milliseconds.
			double Duration=(double)System.BitConverter.ToInt32(ChangeEndian(buffer),0)/(double)SamplingRate;
			Length=(int)(Duration*1000);
			double BytesInMillisecond=mdatSize/Length;
			// mdatSize/Length is bytes per millisecond; times 8 gives bits per millisecond, which
			// equals kilobits per second. Example: 3200000 bytes over 200000 ms is 16 bytes/ms, so
			// Bitrate is 128.
			Bitrate=(int) Math.Round(BytesInMillisecond*8);

			//find moov size; the top-level boxes are walked from the start of the file to moov
			moovPosition=0;
			f.Seek(0,SeekOrigin.Begin);
			byte[] moovBytes=new byte[4];
			byte[] moovName=new byte[4];
			// The loop stops at moov, at end of file, or at a box whose size is below 8, which
			// would otherwise never advance moovPosition.
			while(f.Read(moovBytes,0,4)==4 && f.Read(moovName,0,4)==4 && GetString(moovName)!="moov" && GetLength(moovBytes)>=8)
			{
				moovPosition+=GetLength(moovBytes);
				f.Seek(moovPosition,SeekOrigin.Begin);
			}
			// If no moov was found, this holds the size of the last box read.
			moovOldSize=GetLength(moovBytes);
		
			f.Seek(metaPosition,SeekOrigin.Begin);

			//meta size
			buffer=new byte[4];
			f.Read(buffer,0,buffer.Length);
			//go back to the start of meta
			f.Seek(-4,SeekOrigin.Current);
			int metaSize=GetLength(buffer);
			// The size must cover at least its own 8-byte header and fit within the rest of the
			// file.
			if(metaSize<8 || metaSize>f.Length-f.Position)
			{
				f.Close();
				throw new FileLoadException("No proper AAC file!");
			}
			

			//meta block
			metaBlock=new byte[metaSize];
			// The stream now stands just after meta, where the walk for mdat begins.
			f.Read(metaBlock,0,metaBlock.Length);
			
			//find mdat block; where it comes before moov, the file ends after meta
			string boxName="";
			byte[] bufferSize,bufferName;
			do
			{
				//mdat size
				musicPosition=f.Position;
				// Reaching the end of the file here means no mdat follows meta; musicPosition then
				// equals the file length.
				if(musicPosition==f.Length)
				{
					break;
				}
				bufferSize=new Byte[4];
				bufferName=new byte[4];
				if(f.Read(bufferSize,0,4)<4 || f.Read(bufferName,0,4)<4)
				{
					f.Close();
					throw new FileLoadException("No proper AAC file!");
				}
				boxName=GetString(bufferName);
				int boxLength=GetLength(bufferSize);
				if(boxName!="mdat" && boxLength<8)
				{
					f.Close();
					throw new FileLoadException("No proper AAC file!");
				}
				// Skips the body of the box; mdat is exempt from the size check because the loop
				// ends on it anyway.
				f.Seek(boxLength-8,SeekOrigin.Current);
			}
			while(boxName!="mdat");

			listPosition=0;

			long j;
			//find ilst position, it's in meta block
			for(j=4;j+3<metaBlock.Length;j++)
			{
				if(metaBlock[j]=='i')
				{
					j++;
					if(metaBlock[j]=='l')
					{
						j++;
						if(metaBlock[j]=='s')
						{
							j++;
							if(metaBlock[j]=='t')
							{
								// j is the index of the final 't', so j-7 is the ilst size field
								// and the next four bytes give its size.
								listPosition=j-7;
								listSize=GetLength(new Byte[] {metaBlock[j-7],metaBlock[j-6],metaBlock[j-5],metaBlock[j-4]});
								break;
							}
						}
					}
				}
			}

			int boxSize=0;
			// Child items start after ilst's own 8-byte header; each pass steps forward by the
			// item's size.
			for(j=listPosition+8;j<metaBlock.Length-8;j+=boxSize)
			{
				boxSize=GetLength(new Byte[] {metaBlock[j],metaBlock[j+1],metaBlock[j+2],metaBlock[j+3] });
				if(boxSize>metaBlock.Length-j)
				{
					break;
				}

				if(metaBlock[j+4]!='©')
				{
					boxName=System.Text.Encoding.UTF8.GetString(new Byte[] { metaBlock[j+4],metaBlock[j+5],metaBlock[j+6],metaBlock[j+7] });
				}
				else
				{
					boxName="©"+System.Text.Encoding.UTF8.GetString(new Byte[] { metaBlock[j+5],metaBlock[j+6],metaBlock[j+7] });
				}
				// The value is taken from 20 bytes into the item; the zero bytes between there and
				// the text are removed by the Replace calls below. Items whose name contains a
				// zero byte or whose size is 20 or less are not parsed.
				if(!boxName.Contains("\0") && boxSize>20)
				{
					byte[] boxData=new byte[boxSize];
					byte[] element=new byte[boxSize-20];
					
					CopyByteArrayTo(metaBlock,boxData,j,0,boxSize);
					CopyByteArrayTo(metaBlock,element,j+20,0,boxSize-20);

					metaElement el=new metaElement();
					el.Size=boxSize;
					el.Name=boxName;
					el.Data=boxData;

					// A 'free' item ends parsing before it is stored.
					if(boxName=="free")
					{
						break;
					}

					if(!tagValues.ContainsKey(boxName))
					{
						tagValues.Add(boxName,el);
						tagNames.Add(boxName);	
					}
					else
					{
						// A repeated name is stored under the name plus its offset, e.g. "©nam" at
						// offset 120 becomes "©nam120", so SaveTags keeps that copy unchanged.
						tagValues.Add(boxName+j,el);
						tagNames.Add(boxName+j);	
					}
				
					switch(boxName)
					{
					
						case "©alb":
						{
							Album=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							break;
						}
						case "©ART":
						{
							Artist=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							break;
						}
						case "aART":
						{
							AlbumArtist=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							break;
						}
						case "©cmt":
						{
							Comments=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							break;
						}
						case "©gen":
						{
							Genre=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							break;

						}
						case "gnre":
						{
							// The first nonzero byte from offset 20 is used as the index into
							// genreList.Genre; an index the list cannot serve yields "Unknown".
							for(long k=20;k<boxSize;k++)
							{
								if(metaBlock[j+k]!=0)
								{
									try
									{
										Genre=(string) genreList.Genre[Convert.ToInt32(metaBlock[j+k].ToString("D"))];
									}
									catch
									{
										Genre="Unknown";
									}
									break;
								}
							}
							break;
						}
						case "©nam":
						{
							Title=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							break;
						}
						case "trkn":
						{
							for(long k=20;k<boxSize;k++)
							{
								if(metaBlock[j+k]!=0)
								{
									// With the layout SaveTags writes, track 5 of 12 puts 0 0 0 5
									// 0 12 0 0 at offset 24, so the first nonzero byte (5) is the
									// track and the byte two further (12) the total.
									Track=metaBlock[j+k];
									TracksTotal=k+2<boxSize ? metaBlock[j+k+2] : 0;
									break;
								}
							}
							break;
						}
						case "©day":
						{
							string yr=System.Text.Encoding.UTF8.GetString(element).Replace("\0","");
							//a full date such as 2008-05-12T07:00:00Z begins with its year
							Year=Convert.ToInt32(yr.Length>4 ? yr.Substring(0,4) : yr);
							break;
						}
						default:
						{
							break;
						}
						
					}
				}
				else
				{
					// Together with the loop's j+=boxSize, this moves the scan forward by a single
					// byte.
					boxSize=0;
					j+=1;
				}
			}
			f.Close();
			
			// Values with no matching item keep their empty-string or zero defaults.
			tag=new MP4_Tag(Artist,Title,Album,AlbumArtist,Track,TracksTotal,Genre,Year,Comments,Bitrate,SamplingRate,Length);
		}

		/// <summary>
		/// Each field's old item is removed first; Remove on a missing key or name does nothing. A
		/// field that is empty or zero gets no new item, so saving it deletes the item.
		/// </summary>
		public void SaveTags()
		{
			//data to write
			byte[] preffix=new byte[]{0,0,0,0};
			byte[] postfix=new byte[]{0,0,0,0};
			byte[] tail=new byte[] {100,97,116,97};

			//save ilst
			tagValues.Remove("©alb");
			// Re-adding puts the rebuilt item at the end of tagNames, so rebuilt items are written
			// after the kept ones, in the order this method handles them.
			tagNames.Remove("©alb");

			if(tag.Album.Length>0)
			{
				byte[] data=GetBytes(tag.Album);
				// Layout: item size, 169 plus three letters, inner box size (item size minus 8),
				// the inner box name, 4 flag bytes, 4 zero bytes, then the UTF-8 text. Example:
				// "Abc" gives a 27-byte item with an inner size of 19.
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(GetSizeBytes(toWrite.Length),toWrite,0,0,4);
				toWrite[4]=169;
				CopyByteArrayTo(GetBytes("alb"),toWrite,0,5,3);
				CopyByteArrayTo(GetSizeBytes(toWrite.Length-8),toWrite,0,8,4);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				// Sets the last flag byte to 1; the genre and track items below leave it 0.
				toWrite[19]=0x1;
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("©alb");
				
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="©alb";
				me.Data=toWrite;
				tagValues.Add("©alb",me);
			}

			tagValues.Remove("©ART");
			tagNames.Remove("©ART");

			//artist
			if(tag.Artist.Length>0)
			{
				byte[] data=GetBytes(tag.Artist);
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(GetSizeBytes(toWrite.Length),toWrite,0,0,4);
				toWrite[4]=169;
				CopyByteArrayTo(GetBytes("ART"),toWrite,0,5,3);
				CopyByteArrayTo(GetSizeBytes(toWrite.Length-8),toWrite,0,8,4);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				toWrite[19]=0x1;
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("©ART");
				
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="©ART";
				me.Data=toWrite;
				tagValues.Add("©ART",me);
			}

			tagValues.Remove("©cmt");
			tagNames.Remove("©cmt");

			//comments
			if(tag.Comments.Length>0)
			{
				byte[] data=GetBytes(tag.Comments);
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(GetSizeBytes(toWrite.Length),toWrite,0,0,4);
				toWrite[4]=169;
				CopyByteArrayTo(GetBytes("cmt"),toWrite,0,5,3);
				CopyByteArrayTo(GetSizeBytes(toWrite.Length-8),toWrite,0,8,4);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				toWrite[19]=0x1;
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("©cmt");
				
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="©cmt";
				me.Data=toWrite;
				tagValues.Add("©cmt",me);
			}
			
			
			tagValues.Remove("gnre");
			tagValues.Remove("©gen");
			tagNames.Remove("gnre");
			tagNames.Remove("©gen");

			//genre
			if(genreList.Genre.Contains(tag.Genre))
			{
				// A name found in genreList becomes a fixed 26-byte gnre item with an 18-byte
				// inner box; any other non-empty genre becomes a ©gen text item.
				byte[] toWrite=new byte[26];
				CopyByteArrayTo(preffix,toWrite,0,0,4);
				toWrite[3]=26;
				CopyByteArrayTo(GetBytes("gnre"),toWrite,0,4,4);
				CopyByteArrayTo(preffix,toWrite,0,8,4);
				toWrite[11]=18;
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				CopyByteArrayTo(postfix,toWrite,0,20,4);

				toWrite[24]=0;
				// The index goes into a single byte, which is the byte ReadTags looks up again.
				toWrite[25]=(byte)genreList.Genre.IndexOf(tag.Genre);
				
			    tagNames.Add("gnre");
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="gnre";
				me.Data=toWrite;
				tagValues.Add("gnre",me);
			}
			else if(tag.Genre.Length>0)
			{
				byte[] data=GetBytes(tag.Genre);
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(GetSizeBytes(toWrite.Length),toWrite,0,0,4);
				toWrite[4]=169;
				CopyByteArrayTo(GetBytes("gen"),toWrite,0,5,3);
				CopyByteArrayTo(GetSizeBytes(toWrite.Length-8),toWrite,0,8,4);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				toWrite[19]=0x1;
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("©gen");
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="©gen";
				me.Data=toWrite;
				tagValues.Add("©gen",me);
			}

			tagValues.Remove("©nam");
			tagNames.Remove("©nam");
			
			//track title
			if(tag.Title.Length>0)
			{
				byte[] data=GetBytes(tag.Title);
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(GetSizeBytes(toWrite.Length),toWrite,0,0,4);
				toWrite[4]=169;
				CopyByteArrayTo(GetBytes("nam"),toWrite,0,5,3);
				CopyByteArrayTo(GetSizeBytes(toWrite.Length-8),toWrite,0,8,4);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				toWrite[19]=0x1;
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("©nam");
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="©nam";
				me.Data=toWrite;
				tagValues.Add("©nam",me);
			}

	
			tagValues.Remove("trkn");
			tagNames.Remove("trkn");
		
			//track
			if(tag.Track>0)
			{
				// The track and total are cast to byte, so only their low 8 bits are kept.
				byte[] data=new byte[]{0,0,0,(byte) tag.Track,0,(byte) tag.TracksTotal,0,0};
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(preffix,toWrite,0,0,4);
				// Only the lowest size byte is set, which suffices for this 32-byte item (inner
				// size 24); the year item below relies on the same.
				toWrite[3]=(byte)toWrite.Length;
				CopyByteArrayTo(GetBytes("trkn"),toWrite,0,4,4);
				CopyByteArrayTo(preffix,toWrite,0,8,4);
				toWrite[11]=(byte)(toWrite.Length-8);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("trkn");
				
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="trkn";
				me.Data=toWrite;
				tagValues.Add("trkn",me);
			}
		
			tagValues.Remove("©day");
			tagNames.Remove("©day");

			//year
			if(tag.Year>0)
			{
				// The year is stored as its decimal digits, e.g. 2008 gives a 28-byte item.
				byte[] data=GetBytes(Convert.ToString(tag.Year));
				byte[] toWrite=new byte[data.Length+24];
				CopyByteArrayTo(preffix,toWrite,0,0,4);
				toWrite[3]=(byte)toWrite.Length;
				toWrite[4]=169;
				CopyByteArrayTo(GetBytes("day"),toWrite,0,5,3);
				CopyByteArrayTo(preffix,toWrite,0,8,4);
			    toWrite[11]=(byte)(toWrite.Length-8);
				CopyByteArrayTo(tail,toWrite,0,12,4);
				CopyByteArrayTo(postfix,toWrite,0,16,4);
				toWrite[19]=0x1;
				CopyByteArrayTo(postfix,toWrite,0,20,4);
				CopyByteArrayTo(data,toWrite,0,24,data.Length);
				
				tagNames.Add("©day");
				
				metaElement me=new metaElement();
				me.Size=toWrite.Length;
				me.Name="©day";
				me.Data=toWrite;
				tagValues.Add("©day",me);
			}
	
			//the new moov has to end where the music data begins or leave room for a 'free' block
			//before it, else it would write over the boxes that follow; a moov that ends the file
			//may grow, and where it shrinks the 'free' block needs room too
			long newMoovEnd=moovPosition+moovOldSize-metaBlock.Length+8+33+5+8;
			// Adding the item lengths makes this equal to moovPosition plus the newMoovSize
			// computed below, since meta is counted as 46 bytes plus the ilst.
			foreach(metaElement element in tagValues.Values)
			{
				newMoovEnd+=element.Data.Length;
			}
			// Example with musicPosition 5000 and mdat present: an end of 5010 overlaps mdat and
			// an end of 4995 leaves a 5-byte gap, too small for a free header, so both throw; an
			// end of 4900 leaves room for a 100-byte free box.
			if((newMoovEnd>musicPosition && musicPosition<new FileInfo(file).Length) || (newMoovEnd<musicPosition && newMoovEnd+8>musicPosition))
			{
				throw new IOException("The tags do not fit into the free space before the music data.");
			}

			// OpenWrite does not truncate the file, so only the bytes written below change.
			Stream f=File.OpenWrite(@file);
			//write ilst block in file
			f.Seek(metaPosition+listPosition+8,SeekOrigin.Begin);
			
			int newListSize=8;
			int i;
			// tagValues is indexed through tagNames, so the two must hold the same number of
			// entries.
			for(i=0;i<tagValues.Count;i++)
			{
				f.Write(((metaElement) tagValues[tagNames[i]]).Data,0,((metaElement) tagValues[tagNames[i]]).Data.Length);
				newListSize+=((metaElement) tagValues[tagNames[i]]).Data.Length;
			}
			//write new ilst size
			f.Seek(metaPosition+listPosition,SeekOrigin.Begin);
			// Big-endian split, e.g. 300 gives 0,0,1,44.
			byte[] listSizeBytes=new byte[] {(byte) (newListSize/16777216%256),(byte) (newListSize/65536%256),(byte) (newListSize/256%256),(byte) (newListSize%256)};
			f.Write(listSizeBytes,0,4);

			//write new 'meta' size
			int newMetaSize=newListSize+33+5+8;
			// The code treats meta as the ilst plus 46 other bytes (8+33+5).
			f.Seek(metaPosition,SeekOrigin.Begin);
			byte[] metaSizeBytes=new byte[] {(byte) (newMetaSize/16777216%256),(byte) (newMetaSize/65536%256),(byte) (newMetaSize/256%256),(byte) (newMetaSize%256)};
			f.Write(metaSizeBytes,0,4);

			//write new size of the block holding 'meta'
			int newUdtaSize=newMetaSize+8;
			// The parent's size field is taken to sit 8 bytes before meta, with meta as its first
			// child, and is set to meta plus that header.
			f.Seek(metaPosition-8,SeekOrigin.Begin);
			byte[] udtaSizeBytes=new byte[] {(byte) (newUdtaSize/16777216%256),(byte) (newUdtaSize/65536%256),(byte) (newUdtaSize/256%256),(byte) (newUdtaSize%256)};
			f.Write(udtaSizeBytes,0,4);

			//new moov size
			int newMoovSize=(int)moovOldSize+(newMetaSize-metaBlock.Length);
			// moov changes by the same amount as meta did.
			f.Seek(moovPosition,SeekOrigin.Begin);
			byte[] moovSizeBytes=new byte[] {(byte) (newMoovSize/16777216%256),(byte) (newMoovSize/65536%256),(byte) (newMoovSize/256%256),(byte) (newMoovSize%256)};
			f.Write(moovSizeBytes,0,4);

			//fill the gap before music data with a 'free' block
			if(newMoovSize+moovPosition<musicPosition)
			{
				f.Seek(newMoovSize+moovPosition,SeekOrigin.Begin);
				// The gap becomes a box: 8 header bytes, then zeros, e.g. a 100-byte gap gets 92
				// zero bytes.
				int blockSize=(int)(musicPosition-newMoovSize-moovPosition);
				byte[] freeSizeBytes=new byte[] {(byte) (blockSize/16777216%256),(byte) (blockSize/65536%256),(byte) (blockSize/256%256),(byte) (blockSize%256)};
				f.Write(freeSizeBytes,0,4);
				f.Write(new byte[]{102,114,101,101},0,4);
				
				blockSize-=8;
				
				for(;blockSize>0;blockSize--)
				{
					f.WriteByte(0);
				}
			}

			//close me
			f.Close();
		}

		

		
		/// <summary>
		/// Changes endien i byte array
		/// </summary>
		/// <param name="OldEndian">Old byte ofder</param>
		/// <returns>New endian</returns>
		private byte[] ChangeEndian(byte[] OldEndian)
		{
			// Example: {0,0,1,44} becomes {44,1,0,0}.
			byte[] NewEndian=new byte[OldEndian.Length];
			for(int i=0;i<NewEndian.Length;i++)
			{
				NewEndian[i]=OldEndian[OldEndian.Length-i-1];
			}
			return NewEndian;
		}


		private void CopyByteArrayTo(byte[] Source, byte[] Target, long SourceStartIndex, long TargetStartIndex, long Count)
		{
			// Copies Count bytes from Source starting at SourceStartIndex into Target starting at
			// TargetStartIndex; indexes outside either array throw.
			for(long i=TargetStartIndex;i<TargetStartIndex+Count;i++)
			{
				Target[i]=Source[SourceStartIndex+i-TargetStartIndex];
			}
		}

		/// <summary>
		/// Gives a box size as its 4 bytes, highest first
		/// </summary>
		private byte[] GetSizeBytes(int Size)
		{
			// Example: 300 gives {0,0,1,44}.
			return new byte[] {(byte) (Size/16777216%256),(byte) (Size/65536%256),(byte) (Size/256%256),(byte) (Size%256)};
		}

		private byte[] GetBytes(string Text)
		{
			return System.Text.Encoding.UTF8.GetBytes(Text);
		}

		private string GetString(byte[] Data)
		{
			// Used to compare a box name with "moov".
			return System.Text.Encoding.UTF8.GetString(Data);
		}


		/// <summary>
		/// Gets length of 4 bytes
		/// </summary>
		/// <param name="buffer">length in byte array</param>
		/// <returns></returns>
		private int GetLength(byte[] buffer)
		{
			// Each byte becomes two hex digits, e.g. {0,0,1,44} gives "0000012C", which parses as
			// 300. Eight digits with the top bit set parse as a negative int.
			string len="";
			for(int i=0;i<buffer.Length;i++)
			{
				string ss=buffer[i].ToString("X");
				if(ss.Length==1)
				{
					ss="0"+ss;
				}
				len+=ss;
			}
			return  int.Parse(len,System.Globalization.NumberStyles.HexNumber);

		}
	}
}
