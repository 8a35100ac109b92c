using System;
using System.IO;
using LameDOTnet;
using CD_Ripper;

namespace MP3_Ripper
{
	/// <summary>
	/// Rips CD tracks and wave files to mp3.
	/// </summary>
	public class Ripper
	{
		private long bytesReaded;
		private long bytesTotal;
		private int oldPos;
		private System.Delegate statusDelegate;

		private System.IO.Stream OutputStream;
		
		LameDOTnet.Lame.MP3_Settings settings;
		Lame mp3encoder;

		public Ripper(Lame.MP3_Settings Settings)
		{
			settings=Settings;
		}

		public void WaveToMP3(string InputWaveFile, string OutputMP3File, Delegate status)
		{
			mp3encoder=new Lame(InputWaveFile,settings);

			try
			{
				mp3encoder.EncodeWAV(OutputMP3File,status);
			}
			finally
			{
				mp3encoder.Close();
			}
		}

		public bool CDTrackToMP3(int CDDriveNumber, int TrackNumber, string OutputMP3File, Delegate status)
		{
			statusDelegate=status;
			CDDrive cdDrive=new CDDrive();

			//create output file
			OutputStream=System.IO.File.Open(OutputMP3File,System.IO.FileMode.Create);

			if(cdDrive.Open(CDDrive.GetCDDriveLetters()[CDDriveNumber-1]) && cdDrive.IsCDReady() &&
				cdDrive.Refresh() && TrackNumber<=cdDrive.GetNumAudioTracks())
			{		
			
				//create the mp3 encoder
				mp3encoder=new Lame(settings);
                        	
				//lock the CD while ripping
				cdDrive.LockCD();

				//get lenght
				bytesTotal=cdDrive.TrackSize(TrackNumber);
				bytesReaded=0;

				//reset preview position
				oldPos=-1;
				
				try
				{
					//read track from CD
					cdDrive.ReadTrack(TrackNumber,
						new CdDataReadEventHandler(CdDataRead), null);

					//encode last part of data
					byte[] temp=new byte[mp3encoder.OutputBufferSize];
					uint len=mp3encoder.Close(temp);
					if(len>0)
					{
						OutputStream.Write(temp,0,(int)len);
					}
					OutputStream.Close();

					//inform CD that ripping has ended
					cdDrive.UnLockCD();
					return true;
				}
				finally
				{
					//close all
					mp3encoder.Close();
					OutputStream.Close();
					cdDrive.UnLockCD();
					cdDrive.Close();
				}
			}
			OutputStream.Close();
			cdDrive.Close();
			return false;
		}

		private void CdDataRead(object sender,DataReadEventArgs args)
		{
			//encode and write data in file
			byte[] temp=new byte[args.DataSize*2];
			uint len=mp3encoder.EncodeChunk(args.Data,temp);

			OutputStream.Write(temp,0,(int)len);

			//update progress
			bytesReaded+=args.DataSize;
			int pos=(int)(bytesReaded*100.0/bytesTotal); 
			
           
			if(oldPos<pos)
			{
				oldPos=pos;
				statusDelegate.DynamicInvoke(new object[] { pos });
			}

		}
	}

}
