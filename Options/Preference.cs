/*
 * Application settings kept as one shared instance. The private constructor sets the defaults, and
 * the values are stored as indented JSON in the MPlayer folder under local application data. Open
 * lays the saved values over the defaults and Save writes them back. Members marked JsonIgnore are
 * neither saved nor loaded, so they keep their constructor or field values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using MPlayer.Common;
using MPlayer.Data;
using MPlayer.Documents;
using MPlayer.Net;
using MPlayer.Typeref;

namespace MPlayer.Options
{
    using Environment = System.Environment;

    public class Preference : Singleton<Preference>
    {
        private Preference()
        {
            AppRect = Rectangle.Empty;
            ImageSplit = false;
            DevEnable = false;
            FnameUUID = true;
            ImageFormat = IMAGE_FORMAT.JPEG;
            OpenFileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Execute is the application folder, and AppData is the folder that Open and Save use.
            PRIRORIODirectory = new PRIRORIODirectory
            {
                Execute = Application.StartupPath,
                AppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MPlayer")
            };
            // Client lists grouped under string keys, which Open fills from the file.
            Clients = new Dictionary<string, List<Client>>();
            LastProject = string.Empty;
            FFmpeg = Path.Combine(PRIRORIODirectory.Execute, "ffmpeg.exe");
            // Half the processor count, never below 1: 8 cores give 4, and 1 core gives 0, which
            // becomes 1.
            NumCores = Math.Max(Environment.ProcessorCount >> 1, 1);
        }

        public bool DevEnable { get; set; }
        public bool ImageSplit { get; set; }
        public bool FnameUUID { get; set; }
        public Rectangle AppRect { get; set; }

        [JsonIgnore] 
        public PRIRORIODirectory PRIRORIODirectory { get; internal set; }

        [JsonIgnore] 
        public string FFmpeg { get; internal set; }
        public Signboard ActiveSignboard { get; set; }
        public string LastProject { get; set; }
        public IMAGE_FORMAT ImageFormat { get; set; }

        [JsonIgnore]
        public string OpenFileDirectory { get; set; }

        public Dictionary<string, List<Client>> Clients { get; set; }

        public int NumCores { get; set; }

        /// <summary>
        /// The paths are relative to the current directory. The .ttc entries list indexes 0 and 2,
        /// and the others list only 0.
        /// </summary>
        [JsonIgnore]
        public FontItem[] FontList = new FontItem[] {
            new FontItem(@".\font\malgunbd.ttf", new int[]{ 0 }),
            new FontItem(@".\font\h2hdrm.ttf", new int[]{ 0 }),
            new FontItem(@".\font\h2gtre.ttf", new int[]{ 0 }),
            new FontItem(@".\font\hmfmold.ttf", new int[]{ 0 }),
            new FontItem(@".\font\batang.ttc", new int[]{ 0, 2 }),
            new FontItem(@".\font\NotoSansCJKkr-Medium.otf", new int[]{ 0 }),
            new FontItem(@".\font\gulim.ttc", new int[]{ 0, 2 }),
        };

        public void Open(string filename)
        {
            var file = Path.Combine(PRIRORIODirectory.AppData, filename);
            // A missing file leaves every setting at its default, and a parse error is logged
            // rather than thrown.
            if (!File.Exists(file))
                return;

            try
            {
                JsonConvert.PopulateObject(File.ReadAllText(file), this);
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
            }
        }

        /// <summary>
        /// 환경설정을 파일로 저장한다.
        /// </summary>
        public void Save(string filename)
        {
            try
            {
                // Serializes every property not marked JsonIgnore, and write errors are logged
                // rather than thrown.
                File.WriteAllText(Path.Combine(PRIRORIODirectory.AppData, filename), JsonConvert.SerializeObject(this, Formatting.Indented));
            }
            catch (Exception ex)
            {
                Exceptions.ExceptionInfo(ex);
            }
        }
    }
}
