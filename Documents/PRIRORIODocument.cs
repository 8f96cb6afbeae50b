using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MPlayer.Data;
using MPlayer.Common;
using MPlayer.Controls;

namespace MPlayer.Documents
{
    /// <summary>
    /// Class of Document
    /// </summary>
    public class PRIRORIODocument
    {
        #region Public member -----------------------------------------------------
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public int Version { get; set; } = 4;
        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        /// <value>The created.</value>
        public DateTime Created { get; set; }
        /// <summary>
        /// Gets or sets the modified.
        /// </summary>
        /// <value>The modified.</value>
        public DateTime Modified { get; set; }
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public String Name { get; internal set; }
        /// <summary>
        /// Gets the filename.
        /// </summary>
        /// <value>The filename.</value>
        public String Filename { get; internal set; }
        /// <summary>
        /// Gets or sets the sign board.
        /// </summary>
        /// <value>The sign board.</value>
        public Signboard Signboard { get; set; }
        /// <summary>
        /// Gets or sets the board configuration.
        /// </summary>
        /// <value>The board configuration.</value>
        public BoardConfig BoardConfig { get; set; }
        /// <summary>
        /// Gets the names of the advert.
        /// </summary>
        /// <value>The names of the advert.</value>
        [JsonIgnore]
        public string[] AdvertNames => _advertPackList.Select(i => i.Name).ToArray();
        /// <summary>
        /// Gets or sets the adverts.
        /// </summary>
        /// <value>The adverts.</value>
        [JsonProperty("AdvertPackList")]
        public List<AdvertPack> AdvertItems { get { return _advertPackList; } }
        /// <summary>
        /// Gets or sets the medias.
        /// </summary>
        /// <value>The medias.</value>
        [JsonProperty("Resources")]
        public List<ResourceItem> Resources { get { return _mediaList; } }
        /// <summary>
        /// Gets the total size.
        /// </summary>
        /// <value>The total size.</value>
        [JsonIgnore]
        public long TotalSize { get; internal set; } = 0;
        /// <summary>
        /// Gets the limit size.
        /// </summary>
        /// <value>The limit size.</value>
        [JsonIgnore]
        public long LimitSize
        {
            // Storage limit per signboard model: M10 allows 10 MiB (10 * 1024 * 1024 = 10,485,760
            // bytes), MIP and M320 allow 1 GiB. A missing signboard or any other model yields 0.
            get
            {
                if (Signboard == null)
                    return 0;
                switch (Signboard.Model)
                {
                    case SIGNBOARD.M10:
                        return 10 * 1024 * 1024;
                    case SIGNBOARD.MIP:
                    case SIGNBOARD.M320:
                        return 1024 * 1024 * 1024;
                    default:
                        break;
                }
                return 0;
            }
        }
        /// <summary>
        /// Gets the count to be exported
        /// </summary>
        /// <value>The count of export.</value>
        [JsonIgnore]
        public int ExportCount => Resources?.Count ?? 0;
        /// <summary>
        /// Exports index
        /// </summary>
        /// <value>The export index.</value>
        [JsonIgnore]
        public int ExportIndex { get; internal set; } = 0;
        /// <summary>
        /// Exports progress
        /// </summary>
        /// <value>The export progress.</value>
        [JsonIgnore]
        public int ExportProgress { get; internal set; } = 0;
        /// <summary>
        /// Is modified?
        /// </summary>
        /// <value><c>true</c> if this instance is modify; otherwise, <c>false</c>.</value>
        [JsonIgnore]
        public bool IsModify { get { return bIsModify; } }
        /// <summary>
        /// Image Resource List
        /// </summary>
        [JsonIgnore]
        public List<ResourceItem> ImageList { get; set; } = new List<ResourceItem>();
        /// <summary>
        /// Movie Resource List
        /// </summary>
        [JsonIgnore]
        public List<ResourceItem> MovieList { get; set; } = new List<ResourceItem>();

        /// <summary>
        /// Occurs when [advert pack created].
        /// </summary>
        public event EventHandler<AdvertPackEventArgs> AdvertPackCreated;
        /// <summary>
        /// Occurs when [advert created].
        /// </summary>
        public event EventHandler<AdvertEventArgs> AdvertCreated;
        /// <summary>
        /// Occurs when [media changed].
        /// </summary>
        public event EventHandler<ResourceChangedEventArgs> ResourceChanged;
        /// <summary>
        /// Occurs when [export changed].
        /// </summary>
        public event EventHandler ExportUpdated;

        /// <summary>
        /// Gets or sets the advert pack list.
        /// </summary>
        /// <value>The advert pack list.</value>
        private List<AdvertPack> _advertPackList { get; set; }
        /// <summary>
        /// Gets or sets the media list.
        /// </summary>
        /// <value>The media list.</value>
        private List<ResourceItem> _mediaList { get; set; }

        /// <summary>
        /// Gets the document dir.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetDocumentDir()
        {
            return this._prirorioDirectory.Document;
        }
        /// <summary>
        /// Gets the resource dir.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetResourceDir()
        {
            return this._prirorioDirectory.Target;
        }
        /// <summary>
        /// Gets the extension.
        /// </summary>
        /// <returns>System.String.</returns>
        public string GetExtension()
        {
            return this._prirorioDirectory.TargetExt;
        }
        /// <summary>
        /// Gets the filter.
        /// </summary>
        /// <returns>System.String.</returns>
        public static string GetFilter()
        {
            return "MC Resource Project|*.mcrproj";
        }
        #endregion

        #region Private member ----------------------------------------------------

        /// <summary>
        /// The PRIRORIO dir.
        /// </summary>
        protected PRIRORIODirectory _prirorioDirectory;
        /// <summary>
        /// The b is modify
        /// </summary>
        private bool bIsModify = false;
        /// <summary>
        /// Gets or sets the delete file list
        /// </summary>
        /// <value>The delete file list</value>
        readonly private List<string> _deleteFiles = new List<string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="PRIRORIODocument"/> class.
        /// </summary>
        /// <param name="info">The information.</param>
        public PRIRORIODocument(PRIRORIODirectory info)
        {
            _prirorioDirectory = info;
            Created = DateTime.Now;
            Signboard = new Signboard();
            // Keeps BoardConfig's column and row in step with the board size. Opening a file
            // replaces Signboard, and OpenSignboard attaches the same handler to the new one.
            Signboard.SizeChanged += (s, e) =>
            {
                UpdateConfig();
            };
            BoardConfig = new BoardConfig();
            _advertPackList = new List<AdvertPack>();
            _mediaList = new List<ResourceItem>();
        }

        /// <summary>
        /// Creates the specified dir.
        /// </summary>
        /// <param name="dir">The dir.</param>
        /// <param name="name">The name.</param>
        /// <returns>PRIRORIODocument.</returns>
        public static PRIRORIODocument Create(PRIRORIODirectory dir, string name)
        {
            // The file name is a new GUID plus the document extension, so two projects with the
            // same display name never share a file.
            var fname = Guid.NewGuid();

            return new PRIRORIODocument(dir)
            {
                Name = name,
                Filename = string.Format("{0}{1}", fname, dir.DocumentExt)
            };
        }
        /// <summary>
        /// Opens the specified file
        /// </summary>
        /// <param name="filename">The file to open</param>
        /// <returns>true on success | false on failed</returns>
        public bool Open(string filename)
        {
            // A missing file leaves the document untouched, and the method still returns true, as
            // it does after a successful load.
            var fname = Path.Combine(this._prirorioDirectory.Document, filename);
            if (File.Exists(fname))
            {
                using (StreamReader reader = File.OpenText(fname))
                using (JsonTextReader textReader = new JsonTextReader(reader))
                {
                    JObject json = (JObject)JToken.ReadFrom(textReader);
                    // clear resource array
                    ClearResource();
                    // A file without "Version" is read as version 0, which takes the oldest layout
                    // below.
                    int version = json["Version"]?.ToObject<int>() ?? 0;
                    Name = json["Name"]?.ToString() ?? "NONAME";
                    Created = json["Created"]?.ToObject<DateTime>() ?? DateTime.Now;
                    Modified = json["Modified"]?.ToObject<DateTime>() ?? Created;
                    Filename = filename;
                    // Before version 4 the board settings sat at the top level of the file. From
                    // version 4 on they sit in a "Signboard" object that replaces the whole
                    // instance.
                    if (version < 4)
                    {
                        Signboard.Model = json["SignBoard"]?.ToObject<SIGNBOARD>() ?? SIGNBOARD.M10;
                        Signboard.Width = json["Width"]?.ToObject<int>() ?? 0;
                        Signboard.Height = json["Height"]?.ToObject<int>() ?? 0;
                        Signboard.Duty = json["Duty"]?.ToObject<DUTY>() ?? DUTY.DUTY_8;
                        Signboard.DataLine = json["DataLine"]?.ToObject<DATA_LINE>() ?? DATA_LINE.DATALINE_1;
                    }
                    else
                    {
                        OpenSignboard(json);
                    }
                    // Each version differs in which sections exist and in their order. Versions 2
                    // to 4 read the resources before the advert packs, and a version above 4 loads
                    // only the header and the signboard.
                    switch (version)
                    {
                        case 0:
                            // Version 0 stored only name-to-file pairs. The resource type comes
                            // from the header of the binary file, and a type outside the six
                            // listed gives null, which is not added to Resources.
                            Func<string, string, ResourceItem> getResItem = (res_name, res_filename) =>
                            {
                                var filePath = Path.Combine(GetResourceDir(), res_filename + GetExtension());
                                ResourceItem item = null;
                                using (PRIRORIOBinary prirorioBinary = new PRIRORIOBinary(filePath))
                                {

                                    switch (prirorioBinary.Type)
                                    {
                                        case MPlayer.Data.PRIRORIOType.GZipImage:
                                        case MPlayer.Data.PRIRORIOType.JpegImage:
                                        case MPlayer.Data.PRIRORIOType.ZlibImage:
                                            item = new ResourceItem() { Type = ResourceType.Image, Name = res_name, Filename = res_filename };
                                            break;
                                        case MPlayer.Data.PRIRORIOType.GZipMovie:
                                        case MPlayer.Data.PRIRORIOType.JpegMovie:
                                        case MPlayer.Data.PRIRORIOType.ZlibMovie:
                                            item = new ResourceItem() { Type = ResourceType.Movie, Name = res_name, Filename = res_filename };
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                return item;
                            };
                            if (json.ContainsKey("ImageResources"))
                            {
                                // Image and movie entries both go to the one Resources list. Their
                                // order follows the two dictionaries: all images first, then all
                                // movies.
                                json["ImageResources"].ToObject<Dictionary<string, string>>().ToList().ForEach(v =>
                                {
                                    var item = getResItem(v.Key, v.Value);
                                    if (item != null) Resources.Add(item);
                                });

                            }
                            if (json.ContainsKey("MovieResources"))
                            {
                                json["MovieResources"].ToObject<Dictionary<string, string>>().ToList().ForEach(v =>
                                {
                                    var item = getResItem(v.Key, v.Value);
                                    if (item != null) Resources.Add(item);
                                });
                            }
                            break;
                        case 1:
                            OpenAdvertPack(json);
                            OpenResource(json);
                            break;
                        case 2:
                        case 3:
                            OpenBoardConfig(json);
                            OpenResource(json);
                            OpenAdvertPack(json, version);
                            break;
                        case 4:
                            OpenBoardConfig(json);
                            // Only version 4 passes its version here, so the resources are read as
                            // a JSON array. Versions 2 and 3 fall back to -1 and use the older
                            // dictionary form.
                            OpenResource(json, version);
                            OpenAdvertPack(json, version);
                            break;
                        default:
                            break;
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves document.
        /// </summary>
        /// <returns>true : success | false : Exception is occured</returns>
        public bool Save()
        {
            try
            {
                // Files queued for deletion are removed first, so if a later step throws, they are
                // already gone.
                _deleteFiles.ForEach(f =>
                {
                    if (File.Exists(f))
                        File.Delete(f);
                });
                // The modified time changes only when an edit was flagged, so a save with no
                // changes keeps the stored timestamp.
                if (IsModify)
                    Modified = DateTime.Now;
                var m = new
                {
                    Version, Name, Created, Modified
                };
                // 문서 정보를 저장합니다.
                var json = JObject.FromObject(m);
                // save Signboard
                if (Signboard != null)
                    json.Add("Signboard", JObject.FromObject(Signboard));
                // save BoardConfig
                if (BoardConfig != null)
                    json.Add("BoardConfig", JObject.FromObject(BoardConfig));
                // pack resource information
                var mediaJson = new JArray();
                // Resources are written as an array in list order, which is the array form that
                // version 4 reads back.
                Resources.ForEach(media =>
                {
                    mediaJson.Add(JObject.FromObject(media));
                });
                json.Add("Resources", mediaJson);
                JArray advertJson = new JArray();
                // pack adver information
                _advertPackList.ForEach(a =>
                {
                    var jArrayAdvert = new JArray();
                    foreach (var item in a.Items)
                        jArrayAdvert.Add(item.GetJson());
                    var jaa = new
                    {
                        Name = a.Name,
                        EffectPlay = a.EffectPlay,
                        EffectWait = a.EffectWait,
                        Background = a.Background,
                        Adverts = jArrayAdvert
                    };
                    advertJson.Add(JObject.FromObject(jaa));
                });
                // Advert packs are written under "AdvertPack", the key OpenAdvertPack reads, not
                // the "AdvertPackList" name set by the attribute on AdvertItems.
                json.Add("AdvertPack", advertJson);

                // The flag is cleared only after the write succeeds. Exceptions are logged and
                // then rethrown, so callers see the failure instead of a false return.
                File.WriteAllText(Path.Combine(this._prirorioDirectory.Document, Filename), json.ToString());
                bIsModify = false;
                return true;
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }

        /// <summary>
        /// File is to be deleted
        /// </summary>
        public void Remove()
        {
            try
            {
                List<String> delList = new List<String>();
                // Media and thumbnail paths are listed only if they exist when checked. The
                // project file itself is always listed.
                this._mediaList.ForEach((media) =>
                {
                    // delete the thumbnail media
                    if (File.Exists(media.Thumbnail))
                        delList.Add(media.Thumbnail);
                    if (File.Exists(media.Media))
                        delList.Add(media.Media);
                });
                delList.Add(Path.Combine(GetDocumentDir(), Filename));
                delList.ForEach(fname => {
                    // A file that can't be deleted is logged and skipped, so the rest are still
                    // deleted.
                    try
                    {
                        File.Delete(fname);
                    }
                    catch (IOException e)
                    {
                        Exceptions.ExceptionInfo(e);
                    }
                });
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
            }
        }

        /// <summary>
        /// Changes the name.
        /// </summary>
        /// <param name="name">The name.</param>
        public void ChangeName(string name)
        {
            try
            {
                Name = name;
                // The new name is saved at once. A save failure is logged and swallowed here,
                // leaving the name changed in memory only.
                Save();
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
            }
        }

        /// <summary>
        /// Opens the sign board.
        /// </summary>
        /// <param name="json">The json.</param>
        private void OpenSignboard(JObject json)
        {
            if (json.ContainsKey("Signboard"))
            {
                Signboard = json["Signboard"].ToObject<Signboard>();
                Signboard.SizeChanged += (s, e) => { UpdateConfig(); };
            }
        }
        /// <summary>
        /// Opens the board configuration.
        /// </summary>
        /// <param name="json">The json.</param>
        private void OpenBoardConfig(JObject json)
        {
            if (json.ContainsKey("BoardConfig"))
            {
                BoardConfig = json["BoardConfig"].ToObject<BoardConfig>();
            }
        }
        /// <summary>
        /// Opens the advert pack.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <param name="version"></param>
        private void OpenAdvertPack(JObject json, int version = -1)
        {
            try
            {
                if (json.ContainsKey("AdvertPack"))
                {
                    if (json["AdvertPack"] is JArray packList)
                    {
                        foreach (var j in packList)
                        {
                            // Name, EffectPlay and EffectWait are required, and a missing one
                            // throws. Background defaults to -1. The screen size comes from the
                            // current Signboard, so the signboard must be loaded before the packs.
                            var advertPack = new AdvertPack("")
                            {
                                ParentDocument = this,
                                Name = j["Name"].ToString(),
                                EffectPlay = j["EffectPlay"].ToObject<int>(),
                                EffectWait = j["EffectWait"].ToObject<int>(),
                                Background = j["Background"]?.ToObject<int>() ?? -1,
                                ScreenWidth = Signboard.Width,
                                ScreenHeight = Signboard.Height
                            };
                            if (j["Adverts"] is JArray advertList)
                            {
                                foreach (var jAdvert in advertList)
                                {
                                    var advert = new Advert();
                                    // Effect times are set before SetJson so that the values
                                    // loaded from JSON can override the pack defaults.
                                    advert.SetEffectTime(advertPack.EffectPlay, advertPack.EffectWait);
                                    advert.SetJson(this, jAdvert, version);
                                    advertPack.AddAdvert(advert);
                                }
                            }
                            _advertPackList.Add(advertPack);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and loading stops. Packs added before the failure stay in
                // the list.
                Exceptions.ExceptionInfo(e);
            }
        }
        /// <summary>
        /// Clears the resource.
        /// </summary>
        private void ClearResource()
        {
            Resources.Clear();
        }
        /// <summary>
        /// Opens the media list.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <param name="version"></param>
        private void OpenResource(JObject json, int version = -1)
        {
            Action<ResourceItem> addAction = (item) =>
            {
                // Items whose media file is missing are dropped without notice, and only existing
                // files are added to TotalSize.
                if (item != null)
                {
                    FileInfo fileInfo = new FileInfo(item.Media);
                    if (fileInfo.Exists)
                    {
                        Resources.Add(item);
                        TotalSize = TotalSize + fileInfo.Length;
                    }
                }
            };
            if (json.ContainsKey("Resources"))
            {
                if (version < 4)
                {
                    json["Resources"].ToObject<Dictionary<string, ResourceItem>>().ToList()
                    .ForEach(v =>
                    {
                        addAction(v.Value);
                    });
                }
                else
                {
                    json["Resources"].ToList().Cast<JToken>().ToList()
                    .ForEach(t =>
                    {
                        addAction(t.ToObject<ResourceItem>());
                    });
                }
                
                // The image and movie lists are rebuilt from Resources, so they always follow its
                // order.
                ImageList.Clear();
                MovieList.Clear();
                Resources.ForEach(r =>
                {
                    switch (r.Type)
                    {
                        case ResourceType.Image:
                            ImageList.Add(r);
                            break;
                        case ResourceType.Movie:
                            MovieList.Add(r);
                            break;
                        default:
                            break;
                    }
                });
                ResourceChanged?.Invoke(this, new ResourceChangedEventArgs(this));
            }
        }
        /// <summary>
        /// Updates the configuration.
        /// </summary>
        private void UpdateConfig()
        {
            if(BoardConfig != null)
            {
                // Column and row counts are in 16-pixel units with integer division, so a 100 x 40
                // board gives Column 6 and Row 2 and the leftover pixels are dropped.
                BoardConfig.Column = Signboard.Width / 16;
                BoardConfig.Row = Signboard.Height / 16;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Exports the resources.
        /// </summary>
        /// <param name="dir">The dir.</param>
        /// <returns>bool.</returns>
        public bool ExportResources(string dir)
        {
            try
            {
                // The project is saved first. Save either returns true or throws, so the false
                // branch here is never taken.
                if (Save() == false)
                    return false;
                // backup media path
                if (Directory.Exists(dir))
                {
                    // An existing export folder is moved aside as a timestamped sibling, for
                    // example "_BACKUP_M10_240101_093000", so every export starts from an empty
                    // folder.
                    var bk_path = Path.Combine(
                            Path.GetDirectoryName(dir),
                            $"_BACKUP_{Signboard.Model}_{DateTime.Now:yyMMdd_HHmmss}");
                    Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(
                        dir, bk_path, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs);
                }
                // create directory
                Directory.CreateDirectory(dir);
                this.ExportIndex = 0;
                this.ExportProgress = 0;
                OnExportUpdated();
                // copy data
                byte[] buf = new byte[32768];
                int numBytesToRead;
                int imageCount = 0, movieCount = 0;

                foreach (var media in this.Resources)
                {   
                    if (File.Exists(media.Media))
                    {
                        // ExportIndex is 1-based and counts only files that exist. It is raised
                        // before the file type is checked, so a file of another type still takes a
                        // number.
                        this.ExportIndex++;
                        this.ExportProgress = 0;
                        OnExportUpdated();
                        using (FileStream source = File.OpenRead(media.Media))
                        {
                            // The output name takes the first 8 characters of the source file name
                            // in upper case, so a name shorter than 8 characters throws here.
                            // Images and movies are numbered separately in list order, for example
                            // IMG_0000_XXXXXXXX and MOV_0000_XXXXXXXX.
                            string prefix = Path.GetFileName(media.Media).Substring(0, 8).ToUpper();
                            string destPath;
                            switch (media.Type)
                            {
                                case ResourceType.Image:
                                    destPath = Path.Combine(dir,
                                        string.Format("IMG_{0:D4}_{1}{2}", imageCount++, prefix, _prirorioDirectory.TargetExt));
                                    break;
                                case ResourceType.Movie:
                                    destPath = Path.Combine(dir,
                                        string.Format("MOV_{0:D4}_{1}{2}", movieCount++, prefix, _prirorioDirectory.TargetExt));
                                    break;
                                default:
                                    continue;
                            }
                            using (FileStream dest = File.Create(destPath))
                            {
                                long progress = 0;
                                // The loop ends once the whole source length has been copied.
                                // Progress is a whole percentage, for example 65536 of 131072
                                // bytes gives 50.
                                while (progress < source.Length)
                                {
                                    numBytesToRead = source.Read(buf, 0, buf.Length);
                                    if (numBytesToRead > 0)
                                    {
                                        dest.Write(buf, 0, numBytesToRead);
                                        progress += numBytesToRead;
                                        // For an empty source file the loop body never runs, so
                                        // the division by zero is never reached.
                                        this.ExportProgress = (int)(progress * 100 / source.Length);
                                        OnExportUpdated();
                                    }
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }
        /// <summary>
        /// Called when [export updated].
        /// </summary>
        public void OnExportUpdated()
        {
            this.ExportUpdated?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Create new advert pack
        /// </summary>
        /// <param name="name">The name of advert pack</param>
        public void NewAdvertPack(String name)
        {
            var item = new AdvertPack(name);
            item.ParentDocument = this;
            item.ScreenWidth = Signboard.Width;
            item.ScreenHeight = Signboard.Height;
            this._advertPackList.Add(item);
            AdvertPackCreated?.Invoke(this, new AdvertPackEventArgs(item));
            this.bIsModify = true;
        }
        /// <summary>
        /// Create new advert
        /// </summary>
        /// <param name="advertPack">The advert</param>
        /// <param name="type">Type of advert</param>
        public void NewAdvert(AdvertPack advertPack, AdvertType type)
        {
            int width = Signboard.Width;
            int height = Signboard.Height;
            switch (type)
            {
                case AdvertType.Text:
                case AdvertType.Date:
                case AdvertType.Time:
                case AdvertType.DDay:
                case AdvertType.DTime:
                case AdvertType.Temp:
                case AdvertType.Humi:
                case AdvertType.Dust10:
                case AdvertType.Dust25:
                default:
                    // Every type except clock, image and movie is one 16-pixel line high,
                    // including types added later, because they fall to the default branch. The
                    // full board width is always used.
                    height = 16;
                    break;
                case AdvertType.Clock:
                case AdvertType.Image:
                case AdvertType.Movie:
                    break;
            }
            var item = new Advert(type, width, height);
            advertPack.AddAdvert(item);
            AdvertCreated?.Invoke(this, new AdvertEventArgs(item));
            this.bIsModify = true;
        }
        /// <summary>
        /// swaps the advert pack by given parameters.
        /// </summary>
        /// <param name="lhs">The LHS.</param>
        /// <param name="rhs">The RHS.</param>
        public void AdvertPackSwap(int lhs, int rhs)
        {
            // Indexes out of range are ignored without notice, and the modified flag is left
            // unchanged.
            if (lhs < 0 || rhs < 0)
                return;
            if (lhs >= _advertPackList.Count || rhs >= _advertPackList.Count)
                return;
            var item = _advertPackList[lhs];
            _advertPackList[lhs] = _advertPackList[rhs];
            _advertPackList[rhs] = item;
            this.bIsModify = true;
        }
        /// <summary>
        /// Removes the specified advert pack from _advertPackList if exist
        /// </summary>
        /// <param name="advertPack">The advert pack to remove</param>
        public void DeleteAdvertPack(AdvertPack advertPack)
        {
            if (this._advertPackList.Contains(advertPack))
            {
                this._advertPackList.Remove(advertPack);
                // The pack is disposed only after it leaves the list, so the document never holds
                // a disposed pack.
                advertPack.Dispose();
                this.bIsModify = true;
            }
        }
        /// <summary>
        /// Add resource item to document.
        /// </summary>
        /// <param name="item">document to added.</param>
        public void AddResourceItem(ResourceItem item)
        {
            try
            {        
                // An item whose media file does not exist is ignored without notice and is not
                // counted in TotalSize.
                FileInfo fileInfo = new FileInfo(item.Media);
                if (!fileInfo.Exists) return;
                TotalSize = TotalSize + fileInfo.Length;
                Resources.Add(item);
                switch (item.Type)
                {
                    case ResourceType.Image:
                        ImageList.Add(item);
                        break;
                    case ResourceType.Movie:
                        MovieList.Add(item);
                        break;
                    default:
                        break;
                }
                bIsModify = true;
                ResourceChanged?.Invoke(this, new ResourceChangedEventArgs(this));
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }
        /// <summary>
        /// Gets the filepath from Media in specified item.
        /// </summary>
        /// <param name="item">The media to be queried.</param>
        /// <returns>FilePath.</returns>
        public string GetItemPath(ResourceItem item)
        {
            try
            {
                return Path.Combine(GetResourceDir(), item.Filename + GetExtension());
            }
            catch (Exception e)
            {
                Exceptions.ExceptionInfo(e);
                throw e;
            }
        }

        /// <summary>
        /// Deletes the item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void DeleteItem(ResourceItem item)
        {
            // check valid resource item.
            FileInfo fileInfo = new FileInfo(item.Media);
            if (fileInfo.Exists)
            {
                try
                {
                    try
                    {
                        // The size is subtracted before the deletes run, so if a delete throws,
                        // TotalSize is already lower while the item stays in Resources.
                        TotalSize -= fileInfo.Length;
                        File.Delete(item.Media);
                        File.Delete(item.Thumbnail);
                        Resources.Remove(item);
                        switch (item.Type)
                        {
                            case ResourceType.Image:
                                ImageList.Remove(item);
                                break;
                            case ResourceType.Movie:
                                MovieList.Remove(item);
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        Exceptions.ExceptionInfo(e);
                        throw e;
                    }
                    bIsModify = true;
                    ResourceChanged?.Invoke(this, new ResourceChangedEventArgs(this));
                }
                catch (Exception e)
                {
                    Exceptions.ExceptionInfo(e);
                    throw e;
                }
            }
        }
        #endregion

        #region SUB Function -----------------------------------------------------

        /// <summary>
        /// get specified resource list.
        /// </summary>
        /// <param name="type">Resource type to get</param>
        /// <returns>specified resource list.</returns>
        private List<ResourceItem> GetResList(ResourceType type)
        {
            return Resources.Where(r=> r.Type == type).ToList();
        }
        public void Modify()
        {
            this.bIsModify = true;
        }
#endregion
    }

    #region SUB data types ----------------------------------------------------

    /// <summary>
    /// Event arguments of AdvertPack
    /// </summary>
    public class AdvertPackEventArgs : EventArgs
    {
        /// <summary>
        /// AdvertPack
        /// </summary>
        public AdvertPack AdvertPack { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvertPackEventArgs"/> class.
        /// </summary>
        /// <param name="advertPack">The advert pack.</param>
        public AdvertPackEventArgs(AdvertPack advertPack)
        {
            AdvertPack = advertPack;
        }
    }

    /// <summary>
    /// Class of advert event arguments
    /// </summary>
    public class AdvertEventArgs : EventArgs
    {
        /// <summary>
        /// Advert of event
        /// </summary>
        public Advert Advert { get; internal set; } = null;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="advert">advert</param>
        public AdvertEventArgs(Advert advert)
        {
            Advert = advert;
        }
    }

    /// <summary>
    /// Class of resource changed event arguments
    /// </summary>
    public class ResourceChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the status of resource.
        /// </summary>
        public ResourceStatus Status { get; internal set; }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="doc"></param>
        public ResourceChangedEventArgs(PRIRORIODocument doc)
        {
            Status = new ResourceStatus()
            {
                TotalSize = doc.TotalSize,
                LimitSize = doc.LimitSize
            };
        }
    }
    #endregion
}
