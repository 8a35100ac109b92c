using System;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace MP3_Ripper
{
    public class Normalizer
    {
        //class variables
        bool mp3gainRunning;

        public Normalizer()
        {
            //check if the mp3gain.exe is in the application folder
            if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\mp3gain.exe") == false)
                throw new Exception("mp3gain.exe not found!");
        }

        /// <summary>
        /// Analysing a mp3 or aac file and returns the peak and gain as double array. Values based on the assumption, that the Losless WAV was normalized with LameX
        /// </summary>
        /// <param name="Mp3orAACFileToAnalyze"></param>
        /// <param name="status"></param>
        /// <returns>double[0]= gain, double[1]=peak</returns>
        public double[] Analyze(string Mp3orAACFileToAnalyze, Delegate status)
        {
            if (Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".mp3" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".aac" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4a" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4p" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4b" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4v" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4r" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".mp4" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".3gp")
            {
                throw new Exception("Wrong file format! Only mp3 (*.mp3) or aac (*.aac or *.m4a) supported");
            }

            double gain = -1;
            double peak = -1;

            Process mp3Gain = new Process();
            ProcessStartInfo mp3GainStartInfo = new ProcessStartInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\mp3gain.exe", "\"" + Mp3orAACFileToAnalyze + "\"");
            mp3GainStartInfo.RedirectStandardError = true;
            mp3GainStartInfo.CreateNoWindow = true;
            mp3GainStartInfo.RedirectStandardInput = true;
            mp3GainStartInfo.RedirectStandardOutput = true;
            mp3GainStartInfo.UseShellExecute = false;
            mp3Gain.StartInfo = mp3GainStartInfo;
            mp3gainRunning = true;

            Thread mp3GainStarter = new Thread(new ParameterizedThreadStart(this.WaitForMP3GainExit));
            mp3GainStarter.Start(mp3Gain);

            while (mp3gainRunning == true)
            {
                string conversionStatus = null;
                try
                {
                    conversionStatus = mp3Gain.StandardError.ReadLine();
                    //we do this only if a line is read 
                    if (conversionStatus != null)
                    {
                        //find if the string contains a "%" sign and calculate the estimated % done
                        int startPos = conversionStatus.IndexOf("%") - 3;
                        if (startPos >= 0)
                        {
                            string conversionStatusPercentageString = conversionStatus.Substring(startPos, 3);
                            double conversionStatusPercentage = Convert.ToDouble(conversionStatusPercentageString);
                            
                            status.DynamicInvoke(conversionStatusPercentage);
                        }
                    }
                }
                catch (InvalidOperationException exc)
                {
                    //on second read this exception seems to get thrown 
                    //ignore silently
                }
                Thread.Sleep(10);
            }
            //mp3gain has ended, so its process is released
            mp3Gain.Close();

            if (Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() == ".mp3")
            {
                //for MP3's

                byte[] buffer = new byte[1000];

                Stream mp3FileToAnalyze = File.OpenRead(Mp3orAACFileToAnalyze);
                mp3FileToAnalyze.Seek(-1000, SeekOrigin.End);

                mp3FileToAnalyze.Read(buffer, 0, 1000);
                mp3FileToAnalyze.Close();

                String tagText = Encoding.ASCII.GetString(buffer);

                int apeStart = tagText.IndexOf("APETAGEX");
                int apeStop = tagText.IndexOf("APETAGEX", apeStart + 8);

                if (apeStart != -1)
                {
                    //ape tag found!
                    String ape = tagText.Substring(apeStart, apeStop - apeStart + 8);

                    int gainStart = ape.IndexOf("REPLAYGAIN_TRACK_GAIN") + 22;
                    int gainStop = ape.IndexOf("dB", gainStart);
                    string gainString = ape.Substring(gainStart, gainStop - gainStart).Replace(".", ".,");
                    try
                    {
                        gain = 89 - Convert.ToDouble(gainString);
                    }
                    catch
                    {
                        gainString = ape.Substring(gainStart, gainStop - gainStart).Replace(".,", ".");
                        gain = 89 - Convert.ToDouble(gainString);
                    }

                    int peakStart = ape.IndexOf("REPLAYGAIN_TRACK_PEAK") + 22;
                    int peakStop = ape.IndexOf("APE", peakStart);
                    String peakString = ape.Substring(peakStart, peakStop - peakStart).Replace(".", ".,");
                    try
                    {
                        peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                    }
                    catch
                    {
                        peakString = ape.Substring(peakStart, peakStop - peakStart).Replace(".,", ".");
                        peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                    }
                }
                else
                {
                    gain = -1;
                    peak = -1;
                }
            }
            else if (Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() == ".aac" || Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() == ".m4a")
            {
                //for AAC's
                Stream aac = File.OpenRead(Mp3orAACFileToAnalyze);
                long metaHPos = 0;

                //lets find the meta data first
                for (long i = 0; i < aac.Length; i++)
                {
                    switch (aac.ReadByte())
                    {
                        case 109:
                            //m
                            i++;
                            if (aac.ReadByte() == 101)
                            {
                                //e
                                i++;
                                if (aac.ReadByte() == 116)
                                {
                                    //t
                                    i++;
                                    if (aac.ReadByte() == 97)
                                    {
                                        //a
                                        metaHPos = i - 7;
                                        i = aac.Length;
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                //set meta pointer
                aac.Seek(metaHPos, SeekOrigin.Begin);

                //Get lenth of the meta data
                byte[] metaHTag = new byte[4];
                aac.Read(metaHTag, 0, metaHTag.Length);
                aac.Seek(-4, SeekOrigin.Current);
                int metaHLength = GetLength(metaHTag);
                if (metaHLength < 0 || metaHLength > aac.Length - metaHPos)
                    metaHLength = 0;

                //move the whole meta data into a byte array
                byte[] meta = new byte[metaHLength];
                aac.Read(meta, 0, meta.Length);

                long ilstHPos = 0;

                //let's find the ilst tag
                for (long i = 0; i + 3 < meta.Length; i++)
                {
                    switch (meta[i])
                    {
                        case 105:
                            //i
                            i++;
                            if (meta[i] == 108)
                            {
                                //l
                                i++;
                                if (meta[i] == 115)
                                {
                                    //s
                                    i++;
                                    if (meta[i] == 116)
                                    {
                                        //t
                                        ilstHPos = i - 7;
                                        i = meta.Length;
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                //we need the length of the atom and the name to know if this atom should be data in gain or peak
                int elementLength = 0;
                

                //now let's get some data beginning by removing the first 8 bytes (should we should no longer be in the header)
                for (long i = ilstHPos + 8; i + 8 <= meta.Length; i += elementLength)
                {
                    //now lets get the length of this atom
                    byte[] elSize = new byte[4];
                    elSize[0] = meta[i];
                    elSize[1] = meta[i + 1];
                    elSize[2] = meta[i + 2];
                    elSize[3] = meta[i + 3];
                    elementLength = GetLength(elSize);
                    // and the name
                    string elName = System.Text.Encoding.UTF8.GetString(new byte[] { meta[i + 4], meta[i + 5], meta[i + 6], meta[i + 7] });

                    //if we came to free ... end of ilst
                    if (elName == "free")
                    {
                        i = meta.Length;
                        break;
                    }

                    //if the name don't include a "\0" and the length is less than 20 something is probably wrong
                    if (elName.Contains("\0") == false && elementLength > 20 && elementLength <= meta.Length - i)
                    {
                        //no \0 in the name and > 20 bytes in the atom
                        switch (elName)
                        {
                            //check what we got and put it in the right variable, don't forget to get the offset at the end
                            case "----":
                                //hmm ... someone has uses his ID for it or something went wrong (item -----)

                                //Lets get the data
                                if (elementLength < 48)
                                    break;
                                byte[] tmp = new byte[elementLength - 48];
                                this.CopyByteArrayTo(meta, tmp, i + 48, 0, elementLength - 48);


                                //Get the Offset
                                int offset = 0;
                                for (; offset < tmp.Length; offset++)
                                {
                                    if (tmp[offset] == 0)
                                        break;
                                }

                                //Load the offset into new array
                                byte[] offsetArray = new byte[offset];
                                this.CopyByteArrayTo(tmp, offsetArray, 0, 0, offsetArray.Length);

                                //get the string
                                string name = System.Text.Encoding.UTF8.GetString(offsetArray);

                                //now let's see what we found this time
                                switch (name)
                                {
                                    case "replaygain_track_gain":
                                        //aha, we got gain!
                                        if (tmp.Length < 37)
                                            break;
                                        byte[] gainByteArray = new byte[tmp.Length - 37];
                                        this.CopyByteArrayTo(tmp, gainByteArray, 37, 0, gainByteArray.Length);
                                        string gainString = System.Text.Encoding.UTF8.GetString(gainByteArray).Replace(".", ".,");
                                        try
                                        {
                                            gain = 89 - Convert.ToDouble(gainString);
                                        }
                                        catch
                                        {
                                            gainString = System.Text.Encoding.UTF8.GetString(gainByteArray).Replace(".,", ".");
                                            gain = 89 - Convert.ToDouble(gainString);
                                        }
                                        break;
                                    case "replaygain_track_peak":
                                        //hurray .. we got peak!
                                        if (tmp.Length < 37)
                                            break;
                                        byte[] peakByteArray = new byte[tmp.Length - 37];
                                        this.CopyByteArrayTo(tmp, peakByteArray, 37, 0, peakByteArray.Length);
                                        string peakString = System.Text.Encoding.UTF8.GetString(peakByteArray).Replace(".", ".,");
                                        try
                                        {
                                            peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                                        }
                                        catch
                                        {
                                            peakString = System.Text.Encoding.UTF8.GetString(peakByteArray).Replace(".,", ".");
                                            peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                                        }
                                        break;
                                    default:
                                        //nothing, unknow tag
                                        break;
                                }
                                break;
                            default:
                                //nothing, unknow tag
                                break;
                        }
                    }
                    else
                    {
                        //hmm .. something went wrong ... lets scrap it...
                        elementLength = 0;
                        i++;
                    }
                }

                //close the stream, nothing to do here anymore :-)
                aac.Close();
            }
            else
            {
                gain = -1;
                peak = -1;
            }

            //make time in progressbar go away
            status.DynamicInvoke(100);
            return new double[2] { gain, peak };

        }

        /// <summary>
        /// Analysing a mp3 or aac file and returns the peak and gain as double array. Values based on the assumption, that the Losless WAV was normalized with LameX. No status bar used
        /// </summary>
        /// <param name="Mp3orAACFileToAnalyze"></param>
        /// <returns>double[0]= gain, double[1]=peak</returns>
        public double[] AnalyzeNoStatus(string Mp3orAACFileToAnalyze)
        {
            if (Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".mp3" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".aac" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4a" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4p" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4b" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4v" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".m4r" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".mp4" &&
                Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() != ".3gp")
            {
                throw new Exception("Wrong file format! Only mp3 (*.mp3) or aac (*.aac or *.m4a) supported");
            }

            double gain = -1;
            double peak = -1;

            Process mp3Gain = new Process();
            ProcessStartInfo mp3GainStartInfo = new ProcessStartInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\mp3gain.exe", "\"" + Mp3orAACFileToAnalyze + "\"");
            mp3GainStartInfo.RedirectStandardError = true;
            mp3GainStartInfo.CreateNoWindow = true;
            mp3GainStartInfo.RedirectStandardInput = true;
            mp3GainStartInfo.RedirectStandardOutput = true;
            mp3GainStartInfo.UseShellExecute = false;
            mp3Gain.StartInfo = mp3GainStartInfo;
            mp3gainRunning = true;

            Thread mp3GainStarter = new Thread(new ParameterizedThreadStart(this.WaitForMP3GainExit));
            mp3GainStarter.Start(mp3Gain);

            while (mp3gainRunning == true)
            {
                try
                {
                    string conversionStatus = mp3Gain.StandardError.ReadLine();
                }
                catch (InvalidOperationException exc)
                {
                    //on second read this exception seems to get thrown 
                    //ignore silently
                }
                Thread.Sleep(10);
            }
            //mp3gain has ended, so its process is released
            mp3Gain.Close();


                if (Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() == ".mp3")
                {
                    //for MP3's

                    byte[] buffer = new byte[1000];

                    Stream mp3FileToAnalyze = File.OpenRead(Mp3orAACFileToAnalyze);
                    mp3FileToAnalyze.Seek(-1000, SeekOrigin.End);

                    mp3FileToAnalyze.Read(buffer, 0, 1000);
                    mp3FileToAnalyze.Close();

                    String tagText = Encoding.ASCII.GetString(buffer);

                    int apeStart = tagText.IndexOf("APETAGEX");
                    int apeStop = tagText.IndexOf("APETAGEX", apeStart + 8);

                    if (apeStart != -1)
                    {
                        //ape tag found!
                        String ape = tagText.Substring(apeStart, apeStop - apeStart + 8);

                        int gainStart = ape.IndexOf("REPLAYGAIN_TRACK_GAIN") + 22;
                        int gainStop = ape.IndexOf("dB", gainStart);
                        string gainString = ape.Substring(gainStart, gainStop - gainStart).Replace(".", ".,");
                        try
                        {
                            gain = 89 - Convert.ToDouble(gainString);
                        }
                        catch
                        {
                            gainString = ape.Substring(gainStart, gainStop - gainStart).Replace(".,", ".");
                            gain = 89 - Convert.ToDouble(gainString);
                        }

                        int peakStart = ape.IndexOf("REPLAYGAIN_TRACK_PEAK") + 22;
                        int peakStop = ape.IndexOf("APE", peakStart);
                        String peakString = ape.Substring(peakStart, peakStop - peakStart).Replace(".", ".,");
                        try
                        {
                            peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                        }
                        catch
                        {
                            peakString = ape.Substring(peakStart, peakStop - peakStart).Replace(".,", ".");
                            peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                        }
                    }
                    else
                    {
                        gain = -1;
                        peak = -1;
                    }
                }
                else if (Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() == ".aac" || Path.GetExtension(Mp3orAACFileToAnalyze).ToLower() == ".m4a")
                {
                    //for AAC's
                    Stream aac = File.OpenRead(Mp3orAACFileToAnalyze);
                    long metaHPos = 0;

                    //lets find the meta data first
                    for (long i = 0; i < aac.Length; i++)
                    {
                        switch (aac.ReadByte())
                        {
                            case 109:
                                //m
                                i++;
                                if (aac.ReadByte() == 101)
                                {
                                    //e
                                    i++;
                                    if (aac.ReadByte() == 116)
                                    {
                                        //t
                                        i++;
                                        if (aac.ReadByte() == 97)
                                        {
                                            //a
                                            metaHPos = i - 7;
                                            i = aac.Length;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    //set meta pointer
                    aac.Seek(metaHPos, SeekOrigin.Begin);

                    //Get lenth of the meta data
                    byte[] metaHTag = new byte[4];
                    aac.Read(metaHTag, 0, metaHTag.Length);
                    aac.Seek(-4, SeekOrigin.Current);
                    int metaHLength = GetLength(metaHTag);
                    if (metaHLength < 0 || metaHLength > aac.Length - metaHPos)
                        metaHLength = 0;

                    //move the whole meta data into a byte array
                    byte[] meta = new byte[metaHLength];
                    aac.Read(meta, 0, meta.Length);

                    long ilstHPos = 0;

                    //let's find the ilst tag
                    for (long i = 0; i + 3 < meta.Length; i++)
                    {
                        switch (meta[i])
                        {
                            case 105:
                                //i
                                i++;
                                if (meta[i] == 108)
                                {
                                    //l
                                    i++;
                                    if (meta[i] == 115)
                                    {
                                        //s
                                        i++;
                                        if (meta[i] == 116)
                                        {
                                            //t
                                            ilstHPos = i - 7;
                                            i = meta.Length;
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    //we need the length of the atom and the name to know if this atom should be data in gain or peak
                    int elementLength = 0;


                    //now let's get some data beginning by removing the first 8 bytes (should we should no longer be in the header)
                    for (long i = ilstHPos + 8; i + 8 <= meta.Length; i += elementLength)
                    {
                        //now lets get the length of this atom
                        byte[] elSize = new byte[4];
                        elSize[0] = meta[i];
                        elSize[1] = meta[i + 1];
                        elSize[2] = meta[i + 2];
                        elSize[3] = meta[i + 3];
                        elementLength = GetLength(elSize);
                        // and the name
                        string elName = System.Text.Encoding.UTF8.GetString(new byte[] { meta[i + 4], meta[i + 5], meta[i + 6], meta[i + 7] });

                        //if we came to free ... end of ilst
                        if (elName == "free")
                        {
                            i = meta.Length;
                            break;
                        }

                        //if the name don't include a "\0" and the length is less than 20 something is probably wrong
                        if (elName.Contains("\0") == false && elementLength > 20 && elementLength <= meta.Length - i)
                        {
                            //no \0 in the name and > 20 bytes in the atom
                            switch (elName)
                            {
                                //check what we got and put it in the right variable, don't forget to get the offset at the end
                                case "----":
                                    //hmm ... someone has uses his ID for it or something went wrong (item -----)

                                    //Lets get the data
                                    if (elementLength < 48)
                                        break;
                                    byte[] tmp = new byte[elementLength - 48];
                                    this.CopyByteArrayTo(meta, tmp, i + 48, 0, elementLength - 48);


                                    //Get the Offset
                                    int offset = 0;
                                    for (; offset < tmp.Length; offset++)
                                    {
                                        if (tmp[offset] == 0)
                                            break;
                                    }

                                    //Load the offset into new array
                                    byte[] offsetArray = new byte[offset];
                                    this.CopyByteArrayTo(tmp, offsetArray, 0, 0, offsetArray.Length);

                                    //get the string
                                    string name = System.Text.Encoding.UTF8.GetString(offsetArray);

                                    //now let's see what we found this time
                                    switch (name)
                                    {
                                        case "replaygain_track_gain":
                                            //aha, we got gain!
                                            if (tmp.Length < 37)
                                                break;
                                            byte[] gainByteArray = new byte[tmp.Length - 37];
                                            this.CopyByteArrayTo(tmp, gainByteArray, 37, 0, gainByteArray.Length);
                                            string gainString = System.Text.Encoding.UTF8.GetString(gainByteArray).Replace(".", ".,");
                                            try
                                            {
                                                gain = 89 - Convert.ToDouble(gainString);
                                            }
                                            catch
                                            {
                                                gainString = System.Text.Encoding.UTF8.GetString(gainByteArray).Replace(".,", ".");
                                                gain = 89 - Convert.ToDouble(gainString);
                                            }
                                            break;
                                        case "replaygain_track_peak":
                                            //hurray .. we got peak!
                                            if (tmp.Length < 37)
                                                break;
                                            byte[] peakByteArray = new byte[tmp.Length - 37];
                                            this.CopyByteArrayTo(tmp, peakByteArray, 37, 0, peakByteArray.Length);
                                            string peakString = System.Text.Encoding.UTF8.GetString(peakByteArray).Replace(".", ".,");
                                            try
                                            {
                                                peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                                            }
                                            catch
                                            {
                                                peakString = System.Text.Encoding.UTF8.GetString(peakByteArray).Replace(".,", ".");
                                                peak = -20 * Math.Log10(Convert.ToDouble(peakString));
                                            }
                                            break;
                                        default:
                                            //nothing, unknow tag
                                            break;
                                    }
                                    break;
                                default:
                                    //nothing, unknow tag
                                    break;
                            }
                        }
                        else
                        {
                            //hmm .. something went wrong ... lets scrap it...
                            elementLength = 0;
                            i++;
                        }
                    }

                    //close the stream, nothing to do here anymore :-)
                    aac.Close();
                }
                else
                {
                    gain = -1;
                    peak = -1;
                }

            return new double[2] { gain, peak };
        }

        /// <summary>
        /// Adjusts the gain of a MP3 or AAC file. fileame of the file, AdjustmentGainInDB is the gain difference you like to apply and status (delegate) is used to parse status info to the progress bar
        /// </summary>
        /// <param name="Mp3orAACFileToAjust"></param>
        /// <param name="AdjustmentGainInDB"></param>
        /// <param name="status"></param>
        public void AdjustGain(string Mp3orAACFileToAjust, double AdjustmentGainInDB, Delegate status)
        {
            int adjustmentGain;

            if (Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".mp3" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".aac" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4a" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4p" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4b" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4v" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4r" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".mp4" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".3gp")
            {
                adjustmentGain = (int)Math.Round(AdjustmentGainInDB / 1.5, 0);
            }
            else
            {
                throw new Exception("Wrong file format! Only mp3 (*.mp3) or aac (*.aac or *.m4a) supported");
            }

            Process mp3Gain = new Process();
            ProcessStartInfo mp3GainStartInfo = new ProcessStartInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\mp3gain.exe", "/g " + adjustmentGain + " \"" + Mp3orAACFileToAjust + "\"");
            mp3GainStartInfo.CreateNoWindow = true;
            mp3GainStartInfo.RedirectStandardError = true;
            mp3GainStartInfo.RedirectStandardInput = true;
            mp3GainStartInfo.RedirectStandardOutput = true;
            mp3GainStartInfo.UseShellExecute = false;
            mp3Gain.StartInfo = mp3GainStartInfo;
            mp3gainRunning = true;

            Thread mp3GainStarter = new Thread(new ParameterizedThreadStart(this.WaitForMP3GainExit));
            mp3GainStarter.Start(mp3Gain);

            while (mp3gainRunning == true)
            {
                string conversionStatus = null;
                try
                {
                    conversionStatus = mp3Gain.StandardError.ReadLine();
                    //we do this only if a line is read 
                    if (conversionStatus != null)
                    {
                        //find if the string contains a "%" sign and calculate the estimated % done
                        int startPos = conversionStatus.IndexOf("%") - 3;
                        if (startPos >= 0)
                        {
                            string conversionStatusPercentageString = conversionStatus.Substring(startPos, 3);
                            double conversionStatusPercentage = Convert.ToDouble(conversionStatusPercentageString);

                            status.DynamicInvoke(conversionStatusPercentage);
                        }
                    }
                }
                catch (InvalidOperationException exc)
                {
                    //on second read this exception seems to get thrown 
                    //ignore silently
                }
                Thread.Sleep(10);
            }
            //mp3gain has ended, so its process is released
            mp3Gain.Close();

            //make time in progressbar go away
            status.DynamicInvoke(100);
        }
        /// <summary>
        /// Adjusts the gain of a MP3 or AAC file. fileame of the file and AdjustmentGainInDB is the gain difference you like to apply. Doesn't use a status (delegate)
        /// </summary>
        /// <param name="Mp3orAACFileToAjust"></param>
        /// <param name="AdjustmentGainInDB"></param>
        public void AdjustGainNoStatus(string Mp3orAACFileToAjust, double AdjustmentGainInDB)
        {
            int adjustmentGain;

            if (Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".mp3" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".aac" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4a" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4p" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4b" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4v" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".m4r" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".mp4" ||
                Path.GetExtension(Mp3orAACFileToAjust).ToLower() == ".3gp")
            {
                adjustmentGain = (int)Math.Round(AdjustmentGainInDB / 1.5, 0);
            }
            else
            {
                throw new Exception("Wrong file format! Only mp3 (*.mp3) or aac (*.aac or *.m4a) supported");
            }

            Process mp3Gain = new Process();
            ProcessStartInfo mp3GainStartInfo = new ProcessStartInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\mp3gain.exe", "/g " + adjustmentGain + " \"" + Mp3orAACFileToAjust + "\"");
            mp3GainStartInfo.CreateNoWindow = true;
            mp3GainStartInfo.RedirectStandardError = true;
            mp3GainStartInfo.RedirectStandardInput = true;
            mp3GainStartInfo.RedirectStandardOutput = true;
            mp3GainStartInfo.UseShellExecute = false;
            mp3Gain.StartInfo = mp3GainStartInfo;
            mp3gainRunning = true;

            Thread mp3GainStarter = new Thread(new ParameterizedThreadStart(this.WaitForMP3GainExit));
            mp3GainStarter.Start(mp3Gain);

            while (mp3gainRunning == true)
            {
                try
                {
                    string conversionStatus = mp3Gain.StandardError.ReadLine();
                }
                catch (InvalidOperationException exc)
                {
                    //on second read this exception seems to get thrown 
                    //ignore silently
                }
                Thread.Sleep(10);
            }
            //mp3gain has ended, so its process is released
            mp3Gain.Close();
        }
        //This part starts MP3Gain with idle priority and waits for it to exit
        private void WaitForMP3GainExit(Object mp3Gain)
        {
            Process mp3GainProc = (Process)mp3Gain;
            try
            {
                mp3GainProc.Start();
                mp3GainProc.PriorityClass = ProcessPriorityClass.Idle;

                mp3GainProc.WaitForExit();
            }
            catch (InvalidOperationException exc)
            {
                //ignore silently
            }
            finally
            {
                mp3gainRunning = false;
            }
        }

        private int GetLength(byte[] buffer)
        {
            string hexVal = "";

            for (int i = 0; i < buffer.Length; i++)
            {
                string val = buffer[i].ToString("X");
                //pad to two hex digits
                if (val.Length == 1)
                    val = "0" + val;
                hexVal += val;
            }

            return int.Parse(hexVal, System.Globalization.NumberStyles.HexNumber);
        }

        private void CopyByteArrayTo(byte[] Source, byte[] Target, long SourceStartIndex, long TargetStartIndex, long Count)
        {
            for (long i = TargetStartIndex; i < TargetStartIndex + Count; i++)
            {
                Target[i] = Source[SourceStartIndex + i - TargetStartIndex];
            }
        }
    }
}
