/*
 * Runs a two-stage music quiz in one borderless Windows Forms window. A random song from a scanned
 * library plays for about eleven seconds, then the player picks its cover from four pictures and
 * then its title from four labels. The library paths, the extra folders to scan and a running
 * score are kept as plain line files under the user's AppData folder. The constructor loads these
 * files, and they are rewritten after scans and after each answer. Five full-size panels share one
 * spot, and the game moves through them by toggling Visible: start menu, countdown, album choice,
 * response, song choice, response, then the start menu again. Static fields carry the round's
 * state: the chosen path and the slot index correct, which the click handlers read and which is
 * drawn again between the two stages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NAudio.Wave;
using System.Runtime.InteropServices;

namespace GuessThatSong
{
    /// <summary>
    /// Holds the whole game. Every stage is a panel on this form, and the click handlers chain the
    /// stages together.
    /// </summary>
    public class GuessThatSong : Form
    {
        /// <summary>
        /// Ends in a backslash so the file names below can be appended directly.
        /// </summary>
        public static string MusicDatabaseFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Guess That Song\";
        public static string MusicDatabaseFile = MusicDatabaseFolder + "Music.Database";
        public static string ScoresFile = MusicDatabaseFolder + "Scores";
        /// <summary>
        /// One folder per line. The first line may be the fixed header that the constructor writes
        /// and then strips.
        /// </summary>
        public static string MusicDirectoriesFile = MusicDatabaseFolder + "musicDirectories.config";
        public static Random rnd = new Random();
        /// <summary>
        /// Full paths of accepted songs, one per line in MusicDatabaseFile. Play draws the played
        /// song and the album decoys from here.
        /// </summary>
        public static List<string> MusicDatabase = new List<string>();
        /// <summary>
        /// Index 0 counts correct answers and index 1 counts answers given, both as decimal
        /// strings. Each round adds two answers, one for the album and one for the title.
        /// </summary>
        public static List<string> Scores = new List<string> { "0", "0" };
        public static List<string> musicDirectories = new List<string>();
        /// <summary>
        /// Set by PlayButton_Click and read by both answer stages to find the right cover, title
        /// and decoy folder.
        /// </summary>
        public static string ChoosenSongPath;
        public static int ChoosenSongLength;
        public static int ChoosenSongStartTime;
        /// <summary>
        /// Slot (1 to 4) that holds the right answer. PlayButton_Click draws it for the album
        /// stage, and GuessTheSongPanel draws it again for the title stage.
        /// </summary>
        public static int correct;

        #region DllImports

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Win32 message for a mouse press in a window's non-client area. With HT_CAPTION it tells
        /// Windows the press hit the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #endregion
        /// <summary>
        /// Order matters here: the data folder must exist before any file in it is written or read.
        /// </summary>
        public GuessThatSong()
        {
            InitializeComponent();
            if (!Directory.Exists(MusicDatabaseFolder))
            {
                Directory.CreateDirectory(MusicDatabaseFolder);
            }
            // On first run, seeds the directories file with only the header line, so the user has
            // a file to add folders to.
            if (!File.Exists(MusicDirectoriesFile))
            {
                musicDirectories.Add("ENTER DIRECTORIES BELOW HERE, DEFAULT MUSIC FOLDER IS SCANNED BY DEFAULT.");
                File.WriteAllLines(MusicDirectoriesFile, musicDirectories.ToArray());
            }
            musicDirectories = File.ReadLines(MusicDirectoriesFile).ToList();
            try
            {
                // Strips the header whether or not the file was just created. List.Remove drops
                // only the first matching line.
                musicDirectories.Remove("ENTER DIRECTORIES BELOW HERE, DEFAULT MUSIC FOLDER IS SCANNED BY DEFAULT.");
            }
            catch { }
            // Loops over a copy because the list is changed inside. Each empty entry met triggers
            // one Remove(""), so all empty lines end up removed.
            foreach (var s in musicDirectories.ToList())
            {
                if (s == "")
                {
                    musicDirectories.Remove("");
                }
            }
            // With no database file this is treated as a first run. The library is built from My
            // Music plus the listed folders, and the score file is written fresh as 0 and 0.
            if (!File.Exists(MusicDatabaseFile))
            {
                MusicDatabase.Clear();
                ScanDatabase(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
                foreach (string s in musicDirectories)
                {
                    ScanDatabase(s);
                }
                File.WriteAllLines(MusicDatabaseFile, MusicDatabase.ToArray());
                File.WriteAllLines(ScoresFile, Scores.ToArray());
                MessageBox.Show(MusicDatabase.Count + " compatible songs found.","Done");
            }
            else
            {
                // Otherwise both files are read back exactly as they were saved.
                MusicDatabase = File.ReadLines(MusicDatabaseFile).ToList();
                Scores = File.ReadLines(ScoresFile).ToList();
            }
            // The designer spreads the panels over a large canvas. Here the window is cut to 520
            // by 520 and each panel is moved to the top-left, so only Visible decides which panel
            // shows.
            Size = new Size(520, 520);
            CountDown.Location = new Point(0, 0);
            GuessTheAlbum.Location = new Point(0, 0);
            GuessTheSong.Location = new Point(0, 0);
            ResponsePanel.Location = new Point(0, 0);
            // Transparent backs let the panel's background image show around the buttons and
            // labels.
            PlayButton.BackColor = Color.Transparent;
            ScanMusic.BackColor = Color.Transparent;
            CloseButton.BackColor = Color.Transparent;
            DirectoriesButton.BackColor = Color.Transparent;
            CountDownText.BackColor = Color.Transparent;
            Score.BackColor = Color.Transparent;
            Response.BackColor = Color.Transparent;
            // A black tint at alpha 100 keeps the title labels readable over the cover art behind
            // them.
            Song1Text.BackColor = Color.FromArgb(100, Color.Black);
            Song2Text.BackColor = Color.FromArgb(100, Color.Black);
            Song3Text.BackColor = Color.FromArgb(100, Color.Black);
            Song4Text.BackColor = Color.FromArgb(100, Color.Black);
            // For example, Scores 3 and 4 gives 0.75 * 100 = 75, shown as "Score: 75%" and "3 out
            // of 4". Convert.ToInt16 rounds, so 2 of 3 shows 67%.
            try
            {
                Score.Text = "Score: " +
                    Convert.ToInt16(Convert.ToDecimal(Scores[0]) / Convert.ToDecimal(Scores[1]) * 100) +
                    "%\n" + Scores[0] + " out of " + Scores[1];
            }
            catch
            {
                // Reached when Scores[1] is "0": the decimal division throws
                // DivideByZeroException. It is also reached when a score line is not a number.
                Score.Text = "Score: 0%\n0 out of 0";
            }
            StartMenu.Visible = true;
        }
        /// <summary>
        /// Rebuilds the library from scratch over My Music and the folders read at startup, then
        /// overwrites the database file. Scores are left alone.
        /// </summary>
        private void ScanMusic_Click(object sender, EventArgs e)
        {
            MusicDatabase.Clear();
            ScanDatabase(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
            foreach (var s in musicDirectories)
            {
                ScanDatabase(s);
            }
            File.WriteAllLines(MusicDatabaseFile, MusicDatabase.ToArray());
            MessageBox.Show(MusicDatabase.Count + " compatible songs found.", "Done");
        }
        /// <summary>
        /// Recursively collects .mp3, .m4a and .wav files. The suffix test is case-sensitive, so
        /// only lowercase extensions match. A listed folder that does not exist adds nothing.
        /// </summary>
        public void ScanDatabase(string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }
            // The scan runs on the UI thread, so the wait cursor is the only feedback until it
            // returns.
            Cursor.Current = Cursors.WaitCursor;
            List<string> SongList = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".mp3") || s.EndsWith(".m4a") || s.EndsWith(".wav")).ToList();
            foreach (string song in SongList)
            {
                // Paths containing "._" are skipped before any tag reading.
                if (!song.Contains("._")){
                    try
                    {
                        // If TagLib cannot open the file, this throws and the file is skipped.
                        // Song1Text keeps the title only until a round sets it again.
                        Song1Text.Text = TagLib.File.Create(song).Tag.Title;
                        try
                        {
                            // A file is added only if its tag holds a picture that Image can
                            // decode. With no picture, Pictures[0] throws and the outer catch
                            // silently skips the file, so scanned entries all carry cover art for
                            // the album stage.
                            TagLib.File MyMusicFile = TagLib.File.Create(song);
                            Album1.Image = Image.FromStream(new System.IO.MemoryStream(MyMusicFile.Tag.Pictures[0].Data.Data));
                            MusicDatabase.Add(song);
                        }
                        catch { }
                    }
                    catch { }
                }
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same check as ScanDatabase, but it leaves MusicDatabase alone and returns just the
        /// files accepted from this folder.
        /// </summary>
        public List<string> ScanFolder(string path)
        {
            // Called by GuessTheSongPanel with the chosen song's folder, so the title decoys come
            // from the same folder.
            Cursor.Current = Cursors.WaitCursor;
            List<string> SongList = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".mp3") || s.EndsWith(".m4a") || s.EndsWith(".wav")).ToList();
            List<string> SongsAdded = new List<string>();
            foreach (string song in SongList)
            {
                if (!song.Contains("._"))
                {
                    try
                    {
                        Song1Text.Text = TagLib.File.Create(song).Tag.Title;
                        try
                        {
                            TagLib.File MyMusicFile = TagLib.File.Create(song);
                            Album1.Image = Image.FromStream(new System.IO.MemoryStream(MyMusicFile.Tag.Pictures[0].Data.Data));
                            // Collected locally; the caller decides what to do with the list.
                            SongsAdded.Add(song);
                        }
                        catch { }
                    }
                    catch { }
                }
            }
            Cursor.Current = Cursors.Default;
            return SongsAdded;
        }
        /// <summary>
        /// The form has no border, so any panel or label wired to MouseDown becomes a drag handle.
        /// </summary>
        private void MoveWindow(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releases the mouse capture and posts a caption hit to Windows, which then runs
                // its own window-move loop until the button is released.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Each cover is its own Image object, so two covers are compared by their pixels, saved
        /// alike as PNG.
        /// </summary>
        private static bool SameImage(Image a, Image b)
        {
            // Both buffers are disposed when the comparison returns, whether or not it matches.
            using (MemoryStream first = new MemoryStream(), second = new MemoryStream())
            {
                a.Save(first, System.Drawing.Imaging.ImageFormat.Png);
                b.Save(second, System.Drawing.Imaging.ImageFormat.Png);
                return first.ToArray().SequenceEqual(second.ToArray());
            }
        }
        /// <summary>
        /// Clicking the correct slot always scores. Another slot also scores when it shows the same
        /// picture as the correct slot, as a decoy from the same album can.
        /// </summary>
        private void Album1_Click(object sender, EventArgs e)
        {
            // Starts as Wrong and is raised to Correct only by the matching case.
            // GuessTheSongPanel reads this text after its delay to score the album answer.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                Response.Text = "Correct";
            }
            else if (correct == 2)
            {
                if (SameImage(Album1.Image, Album2.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 3)
            {
                if (SameImage(Album1.Image, Album3.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 4)
            {
                if (SameImage(Album1.Image, Album4.Image))
                {
                    Response.Text = "Correct";
                }
            }
            // Moves straight on to the title stage. Scoring and the next question happen there.
            GuessTheSongPanel();
        }
        private void Album2_Click(object sender, EventArgs e)
        {
            // Mirrors Album1_Click with this slot as the one clicked.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                if (SameImage(Album2.Image, Album1.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 2)
            {
                Response.Text = "Correct";

            }
            else if (correct == 3)
            {
                if (SameImage(Album2.Image, Album3.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 4)
            {
                if (SameImage(Album2.Image, Album4.Image))
                {
                    Response.Text = "Correct";
                }
            }
            GuessTheSongPanel();
        }
        private void Album3_Click(object sender, EventArgs e)
        {
            // Mirrors Album1_Click with this slot as the one clicked.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                if (SameImage(Album3.Image, Album1.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 2)
            {
                if (SameImage(Album3.Image, Album2.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 3)
            {
                Response.Text = "Correct";
            }
            else if (correct == 4)
            {
                if (SameImage(Album3.Image, Album4.Image))
                {
                    Response.Text = "Correct";
                }
            }
            GuessTheSongPanel();
        }
        private void Album4_Click(object sender, EventArgs e)
        {
            // Mirrors Album1_Click with this slot as the one clicked.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                if (SameImage(Album4.Image, Album1.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 2)
            {
                if (SameImage(Album4.Image, Album2.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 3)
            {
                if (SameImage(Album4.Image, Album3.Image))
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 4)
            {
                Response.Text = "Correct";

            }
            GuessTheSongPanel();
        }
        private void Song1Text_Click(object sender, EventArgs e)
        {
            // Same scheme as the album handlers, but titles are compared as plain strings, so a
            // decoy with the same title as the answer also counts.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                Response.Text = "Correct";
            }
            else if (correct == 2)
            {
                if (Song1Text.Text == Song2Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 3)
            {
                if (Song1Text.Text == Song3Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 4)
            {
                if (Song1Text.Text == Song4Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            // Scores this answer and returns to the start menu.
            FinishingUp();
        }
        private void Song2Text_Click(object sender, EventArgs e)
        {
            // Mirrors Song1Text_Click with this slot as the one clicked.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                if (Song2Text.Text == Song1Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 2)
            {
                Response.Text = "Correct";
            }
            else if (correct == 3)
            {
                if (Song2Text.Text == Song3Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 4)
            {
                if (Song2Text.Text == Song4Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            FinishingUp();
        }
        private void DirectoriesButton_Click(object sender, EventArgs e)
        {
            // The main form is hidden until the new form closes, and MusicDirectoriesClosed shows
            // it again.
            MusicDirectories directoriesWindow = new MusicDirectories();
            directoriesWindow.Show();
            directoriesWindow.FormClosed += new FormClosedEventHandler(MusicDirectoriesClosed);
            Hide();
        }
        private void Song3Text_Click(object sender, EventArgs e)
        {
            // Mirrors Song1Text_Click with this slot as the one clicked.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                if (Song3Text.Text == Song1Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 2)
            {
                if (Song3Text.Text == Song2Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 3)
            {
                Response.Text = "Correct";
            }
            else if (correct == 4)
            {
                if (Song3Text.Text == Song4Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            FinishingUp();
        }
        private void Song4Text_Click(object sender, EventArgs e)
        {
            // Mirrors Song1Text_Click with this slot as the one clicked.
            Response.Text = "Wrong";
            if (correct == 1)
            {
                if (Song4Text.Text == Song1Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 2)
            {
                if (Song4Text.Text == Song2Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 3)
            {
                if (Song4Text.Text == Song3Text.Text)
                {
                    Response.Text = "Correct";
                }
            }
            else if (correct == 4)
            {
                Response.Text = "Correct";
            }
            FinishingUp();
        }
        /// <summary>
        /// Scores the album answer, then sets up the title stage. As an async void handler it runs
        /// on the UI thread, and its delay lets other clicks through while the response shows.
        /// </summary>
        private async void GuessTheSongPanel()
        {
            ResponsePanel.Visible = true;
            GuessTheAlbum.Visible = false;
            // Holds the Correct or Wrong text on screen for one second before scoring.
            await Task.Delay(1000);
            if (Response.Text == "Correct")
            {
                Scores[0] = (Convert.ToInt32(Scores[0]) + 1).ToString();
            }
            Scores[1] = (Convert.ToInt32(Scores[1]) + 1).ToString();
            // Saved after every answer, so a closed window loses no score.
            File.WriteAllLines(ScoresFile, Scores.ToArray());
            try
            {
                TagLib.File MyMusicFile = TagLib.File.Create(ChoosenSongPath);
                // The chosen song's cover becomes the backdrop behind the four titles. The logo is
                // used if the cover cannot be read.
                GuessTheSong.BackgroundImage = Image.FromStream(new System.IO.MemoryStream(MyMusicFile.Tag.Pictures[0].Data.Data));
            }
            catch
            {
                GuessTheSong.BackgroundImage = Properties.Resources.iTunes_logo;
            }
            // A new slot is drawn, so the right title is usually in a different place from the
            // right cover.
            correct = rnd.Next(1, 5);
            // Decoys come only from the chosen song's own folder. That folder includes the chosen
            // song itself.
            List<string> FolderSongs = ScanFolder(Path.GetDirectoryName(ChoosenSongPath));
            string t1 = ChooseRandomSong(FolderSongs);
            // Each redraw loop runs only while the folder has more songs than the picks that must
            // differ. With 2 songs, t1 avoids the answer, but t2 to t4 may repeat earlier picks.
            while (t1 == ChoosenSongPath && FolderSongs.Count > 1)
            {
                t1 = ChooseRandomSong(FolderSongs);
            }
            string t2 = ChooseRandomSong(FolderSongs);
            while ((t2 == ChoosenSongPath || t2 == t1) && FolderSongs.Count > 2)
            {
                t2 = ChooseRandomSong(FolderSongs);
            }
            string t3 = ChooseRandomSong(FolderSongs);
            while ((t3 == ChoosenSongPath || t3 == t1 || t3 == t2) && FolderSongs.Count > 3)
            {
                t3 = ChooseRandomSong(FolderSongs);
            }
            string t4 = ChooseRandomSong(FolderSongs);
            while ((t4 == ChoosenSongPath || t4 == t1 || t4 == t2 || t4 == t3) && FolderSongs.Count > 4)
            {
                t4 = ChooseRandomSong(FolderSongs);
            }
            // Each decoy that fails to load shows as an empty label instead of stopping the stage.
            try
            {
                Song1Text.Text = TagLib.File.Create(t1).Tag.Title;
            }
            catch
            {
                Song1Text.Text = "";
            }
            try
            {
                Song2Text.Text = TagLib.File.Create(t2).Tag.Title;
            }
            catch
            {
                Song2Text.Text = "";
            }
            try
            {
                Song3Text.Text = TagLib.File.Create(t3).Tag.Title;
            }
            catch
            {
                Song3Text.Text = "";
            }
            try
            {
                Song4Text.Text = TagLib.File.Create(t4).Tag.Title;
            }
            catch
            {
                Song4Text.Text = "";
            }
            // Overwrites the decoy in the drawn slot with the real title, so exactly one slot is
            // set from ChoosenSongPath.
            switch (correct)
            {
                case 1:
                    Song1Text.Text = TagLib.File.Create(ChoosenSongPath).Tag.Title;
                    break;
                case 2:
                    Song2Text.Text = TagLib.File.Create(ChoosenSongPath).Tag.Title;
                    break;
                case 3:
                    Song3Text.Text = TagLib.File.Create(ChoosenSongPath).Tag.Title;
                    break;
                case 4:
                    Song4Text.Text = TagLib.File.Create(ChoosenSongPath).Tag.Title;
                    break;
            }
            // Only now is the title panel shown and the response panel hidden.
            GuessTheSong.Visible = true;
            ResponsePanel.Visible = false;
        }
        /// <summary>
        /// Scores the title answer, reveals the answer after a miss, refreshes the score line and
        /// returns to the start menu.
        /// </summary>
        private async void FinishingUp()
        {
            ResponsePanel.Visible = true;
            GuessTheSong.Visible = false;
            await Task.Delay(1000);
            if (Response.Text == "Correct")
            {
                Scores[0] = (Convert.ToInt32(Scores[0]) + 1).ToString();
            }
            Scores[1] = (Convert.ToInt32(Scores[1]) + 1).ToString();
            File.WriteAllLines(ScoresFile, Scores.ToArray());
            // Shown after the score is saved, so the modal box does not hold up saving.
            if (Response.Text == "Wrong")
            {
                MessageBox.Show("The answer was: " + TagLib.File.Create(ChoosenSongPath).Tag.Title);
            }
            // Scores[1] is at least 1 by this point, so the division here has no zero case.
            Score.Text = "Score: " + 
                Convert.ToInt16(Convert.ToDecimal(Scores[0]) / Convert.ToDecimal(Scores[1]) * 100) + "%\n" + Scores[0] + " out of " + Scores[1];
            StartMenu.Visible = true;
            ResponsePanel.Visible = false;
        }
        private async void PlayButton_Click(object sender, EventArgs e)
        {
            // Needs at least two songs so the album decoys can differ from the answer.
            if (MusicDatabase.Count > 1)
            {
                CountDownText.Text = "10";
                CountDown.Visible = true;
                StartMenu.Visible = false;
                // The countdown panel is already up while the file is opened.
                ChoosenSongPath = ChooseRandomSong(MusicDatabase);
                IWavePlayer Player = new WaveOut();
                AudioFileReader ChoosenSong = new AudioFileReader(ChoosenSongPath);
                Player.Init(ChoosenSong);
                // Rounded to whole seconds; only used to pick the start point.
                ChoosenSongLength = Convert.ToInt32(ChoosenSong.TotalTime.TotalSeconds);
                // Start point leaves at least 10 seconds after it, e.g. 200 s gives a start in
                // 0..189. A track under 10 seconds starts at 0.
                ChoosenSongStartTime = rnd.Next(0, Math.Max(0, ChoosenSongLength - 10));
                // Skips forward that many seconds from the beginning before playback starts.
                ChoosenSong.Skip(ChoosenSongStartTime);
                // Fades in from silence in ten 0.1 steps, 100 ms apart, reaching full volume after
                // about one second.
                Player.Volume = 0;
                Player.Play();
                await Task.Delay(100);
                Player.Volume = 0.1f;
                await Task.Delay(100);
                Player.Volume = 0.2f;
                await Task.Delay(100);
                Player.Volume = 0.3f;
                await Task.Delay(100);
                Player.Volume = 0.4f;
                await Task.Delay(100);
                Player.Volume = 0.5f;
                await Task.Delay(100);
                Player.Volume = 0.6f;
                await Task.Delay(100);
                Player.Volume = 0.7f;
                await Task.Delay(100);
                Player.Volume = 0.8f;
                await Task.Delay(100);
                Player.Volume = 0.9f;
                await Task.Delay(100);
                Player.Volume = 1;
                // Counts 9 down to 1 at one second each, so the player hears about nine seconds at
                // full volume.
                for (int i = 9; i >= 1; i--)
                {
                    CountDownText.Text = i.ToString();
                    await Task.Delay(1000);
                }
                // Fades back out over about 1.1 seconds. The 0.3 step is held twice before the
                // volume reaches silence.
                CountDownText.Text = "0";
                Player.Volume = 0.9f;
                await Task.Delay(100);
                Player.Volume = 0.8f;
                await Task.Delay(100);
                Player.Volume = 0.7f;
                await Task.Delay(100);
                Player.Volume = 0.6f;
                await Task.Delay(100);
                Player.Volume = 0.5f;
                await Task.Delay(100);
                Player.Volume = 0.4f;
                await Task.Delay(100);
                Player.Volume = 0.3f;
                await Task.Delay(100);
                Player.Volume = 0.3f;
                await Task.Delay(100);
                Player.Volume = 0.2f;
                await Task.Delay(100);
                Player.Volume = 0.1f;
                await Task.Delay(100);
                Player.Volume = 0;
                // Playback stops and both the reader and the output device are released before the
                // album stage starts.
                Player.Stop();
                ChoosenSong.Dispose();
                Player.Dispose();
                correct = rnd.Next(1, 5);
                // Album decoys come from the whole library. As in GuessTheSongPanel, each redraw
                // loop runs only while the library is large enough; with 2 songs, t2 to t4 may
                // repeat.
                string t1 = ChooseRandomSong(MusicDatabase);
                while (t1 == ChoosenSongPath && MusicDatabase.Count > 1)
                {
                    t1 = ChooseRandomSong(MusicDatabase);
                }
                string t2 = ChooseRandomSong(MusicDatabase);
                while ((t2 == ChoosenSongPath || t2 == t1) && MusicDatabase.Count > 2)
                {
                    t2 = ChooseRandomSong(MusicDatabase);
                }
                string t3 = ChooseRandomSong(MusicDatabase);
                while ((t3 == ChoosenSongPath || t3 == t1 || t3 == t2) && MusicDatabase.Count > 3)
                {
                    t3 = ChooseRandomSong(MusicDatabase);
                }
                string t4 = ChooseRandomSong(MusicDatabase);
                while ((t4 == ChoosenSongPath || t4 == t1 || t4 == t2 || t4 == t3) && MusicDatabase.Count > 4)
                {
                    t4 = ChooseRandomSong(MusicDatabase);
                }
                // A decoy whose cover fails to load shows the X image instead.
                try
                {
                    TagLib.File MyMusicFile1 = TagLib.File.Create(t1);
                    Album1.Image = Image.FromStream(new System.IO.MemoryStream(MyMusicFile1.Tag.Pictures[0].Data.Data));
                }
                catch
                {
                    Album1.Image = Properties.Resources.X_Button;
                }
                try
                {
                    TagLib.File MyMusicFile2 = TagLib.File.Create(t2);
                    Album2.Image = Image.FromStream(new System.IO.MemoryStream(MyMusicFile2.Tag.Pictures[0].Data.Data));
                }
                catch
                {
                    Album2.Image = Properties.Resources.X_Button;
                }
                try
                {
                    TagLib.File MyMusicFile3 = TagLib.File.Create(t3);
                    Album3.Image = Image.FromStream(new System.IO.MemoryStream(MyMusicFile3.Tag.Pictures[0].Data.Data));
                }
                catch
                {
                    Album3.Image = Properties.Resources.X_Button;
                }
                try
                {
                    TagLib.File MyMusicFile4 = TagLib.File.Create(t4);
                    Album4.Image = Image.FromStream(new System.IO.MemoryStream(MyMusicFile4.Tag.Pictures[0].Data.Data));
                }
                catch
                {
                    Album4.Image = Properties.Resources.X_Button;
                }
                // The drawn slot is then overwritten with the chosen song's cover. The Album click
                // handlers compare against this slot.
                switch (correct)
                {
                    case 1:
                        try
                        {
                            TagLib.File ChoosenMusicFile1 = TagLib.File.Create(ChoosenSongPath);
                            Album1.Image = Image.FromStream(new System.IO.MemoryStream(ChoosenMusicFile1.Tag.Pictures[0].Data.Data));
                        }
                        catch
                        {
                            Album1.Image = Properties.Resources.X_Button;
                        }
                        break;
                    case 2:
                        try
                        {
                            TagLib.File ChoosenMusicFile2 = TagLib.File.Create(ChoosenSongPath);
                            Album2.Image = Image.FromStream(new System.IO.MemoryStream(ChoosenMusicFile2.Tag.Pictures[0].Data.Data));
                        }
                        catch
                        {
                            Album2.Image = Properties.Resources.X_Button;
                        }
                        break;
                    case 3:
                        try
                        {
                            TagLib.File ChoosenMusicFile3 = TagLib.File.Create(ChoosenSongPath);
                            Album3.Image = Image.FromStream(new System.IO.MemoryStream(ChoosenMusicFile3.Tag.Pictures[0].Data.Data));
                        }
                        catch
                        {
                            Album3.Image = Properties.Resources.X_Button;
                        }
                        break;
                    case 4:
                        try
                        {
                            TagLib.File ChoosenMusicFile4 = TagLib.File.Create(ChoosenSongPath);
                            Album4.Image = Image.FromStream(new System.IO.MemoryStream(ChoosenMusicFile4.Tag.Pictures[0].Data.Data));
                        }
                        catch
                        {
                            Album4.Image = Properties.Resources.X_Button;
                        }
                        break;
                }
                // The countdown panel is hidden only after all four pictures are set.
                GuessTheAlbum.Visible = true;
                CountDown.Visible = false;
            }
            else
            {
                MessageBox.Show("Not enough songs in the database. Try adding some more.", "Error");
            }
        }
        /// <summary>
        /// Uniform pick from index 0 to Count-1. An empty list throws, because Next(0, 0) returns 0
        /// and index 0 does not exist.
        /// </summary>
        public string ChooseRandomSong(List<string> Songs)
        {
            // For example, with 3 songs Next(0, 3) returns 0, 1 or 2, each equally likely.
            int number = rnd.Next(0, Songs.Count);
            return Songs[number];
        }
        /// <summary>
        /// Only shows this form again. musicDirectories keeps the list that the constructor read.
        /// </summary>
        private void MusicDirectoriesClosed(object sender, FormClosedEventArgs e)
        {
            Show();
        }
        /// <summary>
        /// Disposes the designer container when disposing, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds every control of all five stages. Positions here spread the panels over a 2586 by
        /// 1466 canvas, and the constructor then stacks them at the top-left of a 520 by 520
        /// window. Label texts and the default images are replaced by code before a stage is shown.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GuessThatSong));
            ResponsePanel = new Panel();
            Response = new Label();
            GuessTheSong = new Panel();
            Song3Text = new Label();
            Song4Text = new Label();
            Song2Text = new Label();
            Song1Text = new Label();
            GuessTheAlbum = new Panel();
            Album4 = new PictureBox();
            Album3 = new PictureBox();
            Album2 = new PictureBox();
            Album1 = new PictureBox();
            CountDown = new Panel();
            CountDownText = new Label();
            StartMenu = new Panel();
            DirectoriesButton = new PictureBox();
            Score = new Label();
            ScanMusic = new PictureBox();
            CloseButton = new PictureBox();
            PlayButton = new PictureBox();
            ResponsePanel.SuspendLayout();
            GuessTheSong.SuspendLayout();
            GuessTheAlbum.SuspendLayout();
            ((ISupportInitialize)Album4).BeginInit();
            ((ISupportInitialize)Album3).BeginInit();
            ((ISupportInitialize)Album2).BeginInit();
            ((ISupportInitialize)Album1).BeginInit();
            CountDown.SuspendLayout();
            StartMenu.SuspendLayout();
            ((ISupportInitialize)DirectoriesButton).BeginInit();
            ((ISupportInitialize)ScanMusic).BeginInit();
            ((ISupportInitialize)CloseButton).BeginInit();
            ((ISupportInitialize)PlayButton).BeginInit();
            SuspendLayout();
            // 
            // ResponsePanel
            // 
            ResponsePanel.BackColor = SystemColors.ActiveCaptionText;
            ResponsePanel.BackgroundImage = Properties.Resources.iTunes_logo;
            ResponsePanel.BackgroundImageLayout = ImageLayout.Stretch;
            ResponsePanel.Controls.Add(Response);
            ResponsePanel.Location = new Point(788, 822);
            ResponsePanel.Margin = new Padding(4, 5, 4, 5);
            ResponsePanel.Name = "ResponsePanel";
            ResponsePanel.Size = new Size(780, 800);
            ResponsePanel.TabIndex = 5;
            ResponsePanel.Visible = false;
            ResponsePanel.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // Response
            // 
            Response.Anchor = AnchorStyles.None;
            Response.BackColor = SystemColors.ActiveCaptionText;
            Response.Cursor = Cursors.WaitCursor;
            Response.FlatStyle = FlatStyle.Flat;
            Response.Font = new Font("Mistral", 129.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Response.ForeColor = Color.Lime;
            Response.Location = new Point(0, 0);
            Response.Margin = new Padding(4, 0, 4, 0);
            Response.Name = "Response";
            Response.Size = new Size(780, 800);
            Response.TabIndex = 1;
            Response.Text = "Correct";
            Response.TextAlign = ContentAlignment.MiddleCenter;
            Response.UseWaitCursor = true;
            Response.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // GuessTheSong
            // 
            GuessTheSong.BackColor = SystemColors.ActiveCaptionText;
            GuessTheSong.BackgroundImage = Properties.Resources.iTunes_logo;
            GuessTheSong.BackgroundImageLayout = ImageLayout.Stretch;
            GuessTheSong.Controls.Add(Song3Text);
            GuessTheSong.Controls.Add(Song4Text);
            GuessTheSong.Controls.Add(Song2Text);
            GuessTheSong.Controls.Add(Song1Text);
            GuessTheSong.Location = new Point(0, 822);
            GuessTheSong.Name = "GuessTheSong";
            GuessTheSong.Size = new Size(780, 800);
            GuessTheSong.TabIndex = 4;
            GuessTheSong.Visible = false;
            GuessTheSong.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // Song3Text
            // 
            Song3Text.Anchor = AnchorStyles.None;
            Song3Text.BackColor = SystemColors.ActiveCaptionText;
            Song3Text.Cursor = Cursors.Default;
            Song3Text.FlatStyle = FlatStyle.Flat;
            Song3Text.Font = new Font("Mistral", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Song3Text.ForeColor = Color.Lime;
            Song3Text.Location = new Point(0, 415);
            Song3Text.Margin = new Padding(4, 0, 4, 0);
            Song3Text.Name = "Song3Text";
            Song3Text.Size = new Size(375, 385);
            Song3Text.TabIndex = 7;
            Song3Text.Text = "In the middle of starting over";
            Song3Text.TextAlign = ContentAlignment.MiddleCenter;
            Song3Text.Click += new EventHandler(Song3Text_Click);
            // 
            // Song4Text
            // 
            Song4Text.Anchor = AnchorStyles.None;
            Song4Text.BackColor = SystemColors.ActiveCaptionText;
            Song4Text.Cursor = Cursors.Default;
            Song4Text.FlatStyle = FlatStyle.Flat;
            Song4Text.Font = new Font("Mistral", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Song4Text.ForeColor = Color.Lime;
            Song4Text.Location = new Point(405, 415);
            Song4Text.Margin = new Padding(4, 0, 4, 0);
            Song4Text.Name = "Song4Text";
            Song4Text.Size = new Size(375, 385);
            Song4Text.TabIndex = 6;
            Song4Text.Text = "In the middle of starting over";
            Song4Text.TextAlign = ContentAlignment.MiddleCenter;
            Song4Text.Click += new EventHandler(Song4Text_Click);
            // 
            // Song2Text
            // 
            Song2Text.Anchor = AnchorStyles.None;
            Song2Text.BackColor = SystemColors.ActiveCaptionText;
            Song2Text.Cursor = Cursors.Default;
            Song2Text.FlatStyle = FlatStyle.Flat;
            Song2Text.Font = new Font("Mistral", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Song2Text.ForeColor = Color.Lime;
            Song2Text.Location = new Point(405, 0);
            Song2Text.Margin = new Padding(4, 0, 4, 0);
            Song2Text.Name = "Song2Text";
            Song2Text.Size = new Size(375, 385);
            Song2Text.TabIndex = 5;
            Song2Text.Text = "In the middle of starting over";
            Song2Text.TextAlign = ContentAlignment.MiddleCenter;
            Song2Text.Click += new EventHandler(Song2Text_Click);
            // 
            // Song1Text
            // 
            Song1Text.Anchor = AnchorStyles.None;
            Song1Text.BackColor = SystemColors.ActiveCaptionText;
            Song1Text.Cursor = Cursors.Default;
            Song1Text.FlatStyle = FlatStyle.Flat;
            Song1Text.Font = new Font("Mistral", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Song1Text.ForeColor = Color.Lime;
            Song1Text.Location = new Point(0, 0);
            Song1Text.Margin = new Padding(4, 0, 4, 0);
            Song1Text.Name = "Song1Text";
            Song1Text.Size = new Size(375, 385);
            Song1Text.TabIndex = 4;
            Song1Text.Text = "In the middle of starting over";
            Song1Text.TextAlign = ContentAlignment.MiddleCenter;
            Song1Text.Click += new EventHandler(Song1Text_Click);
            // 
            // GuessTheAlbum
            // 
            GuessTheAlbum.BackColor = SystemColors.ActiveCaptionText;
            GuessTheAlbum.BackgroundImage = Properties.Resources.iTunes_logo;
            GuessTheAlbum.BackgroundImageLayout = ImageLayout.Stretch;
            GuessTheAlbum.Controls.Add(Album4);
            GuessTheAlbum.Controls.Add(Album3);
            GuessTheAlbum.Controls.Add(Album2);
            GuessTheAlbum.Controls.Add(Album1);
            GuessTheAlbum.Location = new Point(1596, 0);
            GuessTheAlbum.Name = "GuessTheAlbum";
            GuessTheAlbum.Size = new Size(780, 800);
            GuessTheAlbum.TabIndex = 3;
            GuessTheAlbum.Visible = false;
            GuessTheAlbum.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // Album4
            // 
            Album4.Anchor = AnchorStyles.Top;
            Album4.BackColor = SystemColors.ActiveCaptionText;
            Album4.Image = Properties.Resources.X_Button;
            Album4.Location = new Point(405, 415);
            Album4.Name = "Album4";
            Album4.Size = new Size(375, 385);
            Album4.SizeMode = PictureBoxSizeMode.StretchImage;
            Album4.TabIndex = 3;
            Album4.TabStop = false;
            Album4.Click += new EventHandler(Album4_Click);
            // 
            // Album3
            // 
            Album3.Anchor = AnchorStyles.Top;
            Album3.BackColor = SystemColors.ActiveCaptionText;
            Album3.Image = Properties.Resources.X_Button;
            Album3.Location = new Point(0, 415);
            Album3.Name = "Album3";
            Album3.Size = new Size(375, 385);
            Album3.SizeMode = PictureBoxSizeMode.StretchImage;
            Album3.TabIndex = 2;
            Album3.TabStop = false;
            Album3.Click += new EventHandler(Album3_Click);
            // 
            // Album2
            // 
            Album2.Anchor = AnchorStyles.Top;
            Album2.BackColor = SystemColors.ActiveCaptionText;
            Album2.Image = Properties.Resources.X_Button;
            Album2.Location = new Point(405, 0);
            Album2.Name = "Album2";
            Album2.Size = new Size(375, 385);
            Album2.SizeMode = PictureBoxSizeMode.StretchImage;
            Album2.TabIndex = 1;
            Album2.TabStop = false;
            Album2.Click += new EventHandler(Album2_Click);
            // 
            // Album1
            // 
            Album1.Anchor = AnchorStyles.Top;
            Album1.BackColor = SystemColors.ActiveCaptionText;
            Album1.Image = Properties.Resources.X_Button;
            Album1.Location = new Point(0, 0);
            Album1.Name = "Album1";
            Album1.Size = new Size(375, 385);
            Album1.SizeMode = PictureBoxSizeMode.StretchImage;
            Album1.TabIndex = 0;
            Album1.TabStop = false;
            Album1.Click += new EventHandler(Album1_Click);
            // 
            // CountDown
            // 
            CountDown.BackColor = SystemColors.ActiveCaptionText;
            CountDown.BackgroundImage = Properties.Resources.iTunes_logo;
            CountDown.BackgroundImageLayout = ImageLayout.Stretch;
            CountDown.Controls.Add(CountDownText);
            CountDown.Location = new Point(788, 0);
            CountDown.Margin = new Padding(4, 5, 4, 5);
            CountDown.Name = "CountDown";
            CountDown.Size = new Size(780, 800);
            CountDown.TabIndex = 2;
            CountDown.Visible = false;
            CountDown.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // CountDownText
            // 
            CountDownText.Anchor = AnchorStyles.None;
            CountDownText.BackColor = SystemColors.ActiveCaptionText;
            CountDownText.Cursor = Cursors.WaitCursor;
            CountDownText.FlatStyle = FlatStyle.Flat;
            CountDownText.Font = new Font("Mistral", 200F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            CountDownText.ForeColor = Color.Lime;
            CountDownText.Location = new Point(0, 0);
            CountDownText.Margin = new Padding(4, 0, 4, 0);
            CountDownText.Name = "CountDownText";
            CountDownText.Size = new Size(780, 800);
            CountDownText.TabIndex = 0;
            CountDownText.Text = "10";
            CountDownText.TextAlign = ContentAlignment.MiddleCenter;
            CountDownText.UseWaitCursor = true;
            CountDownText.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // StartMenu
            // 
            StartMenu.BackColor = SystemColors.ActiveCaptionText;
            StartMenu.BackgroundImage = Properties.Resources.iTunes_logo;
            StartMenu.BackgroundImageLayout = ImageLayout.Stretch;
            StartMenu.Controls.Add(DirectoriesButton);
            StartMenu.Controls.Add(Score);
            StartMenu.Controls.Add(ScanMusic);
            StartMenu.Controls.Add(CloseButton);
            StartMenu.Controls.Add(PlayButton);
            StartMenu.Location = new Point(0, 0);
            StartMenu.Name = "StartMenu";
            StartMenu.Size = new Size(780, 800);
            StartMenu.TabIndex = 2;
            StartMenu.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // DirectoriesButton
            // 
            DirectoriesButton.BackColor = SystemColors.ActiveCaptionText;
            DirectoriesButton.Image = Properties.Resources.Plus;
            DirectoriesButton.Location = new Point(465, 18);
            DirectoriesButton.Margin = new Padding(4, 5, 4, 5);
            DirectoriesButton.Name = "DirectoriesButton";
            DirectoriesButton.Size = new Size(98, 100);
            DirectoriesButton.SizeMode = PictureBoxSizeMode.StretchImage;
            DirectoriesButton.TabIndex = 4;
            DirectoriesButton.TabStop = false;
            DirectoriesButton.Click += new EventHandler(DirectoriesButton_Click);
            // 
            // Score
            // 
            Score.AutoSize = true;
            Score.Font = new Font("Mistral", 27.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Score.ForeColor = Color.Lime;
            Score.Location = new Point(18, 18);
            Score.Margin = new Padding(4, 0, 4, 0);
            Score.Name = "Score";
            Score.Size = new Size(201, 67);
            Score.TabIndex = 3;
            Score.Text = "Score: 0%";
            Score.MouseDown += new MouseEventHandler(MoveWindow);
            // 
            // ScanMusic
            // 
            ScanMusic.Image = Properties.Resources.SearchButton;
            ScanMusic.Location = new Point(572, 18);
            ScanMusic.Margin = new Padding(4, 5, 4, 5);
            ScanMusic.Name = "ScanMusic";
            ScanMusic.Size = new Size(98, 100);
            ScanMusic.SizeMode = PictureBoxSizeMode.StretchImage;
            ScanMusic.TabIndex = 2;
            ScanMusic.TabStop = false;
            ScanMusic.Click += new EventHandler(ScanMusic_Click);
            // 
            // CloseButton
            // 
            CloseButton.BackColor = SystemColors.ActiveCaptionText;
            CloseButton.Image = Properties.Resources.X_Button;
            CloseButton.Location = new Point(678, 18);
            CloseButton.Margin = new Padding(4, 5, 4, 5);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new Size(98, 100);
            CloseButton.SizeMode = PictureBoxSizeMode.StretchImage;
            CloseButton.TabIndex = 1;
            CloseButton.TabStop = false;
            CloseButton.Click += new EventHandler(CloseButton_Click);
            // 
            // PlayButton
            // 
            PlayButton.Anchor = AnchorStyles.Top;
            PlayButton.BackColor = SystemColors.ActiveCaptionText;
            PlayButton.Image = Properties.Resources.PlayButton;
            PlayButton.Location = new Point(258, 658);
            PlayButton.Name = "PlayButton";
            PlayButton.Size = new Size(250, 129);
            PlayButton.SizeMode = PictureBoxSizeMode.StretchImage;
            PlayButton.TabIndex = 0;
            PlayButton.TabStop = false;
            PlayButton.Click += new EventHandler(PlayButton_Click);
            // 
            // GuessThatSong
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(2586, 1466);
            Controls.Add(ResponsePanel);
            Controls.Add(GuessTheSong);
            Controls.Add(GuessTheAlbum);
            Controls.Add(CountDown);
            Controls.Add(StartMenu);
            FormBorderStyle = FormBorderStyle.None;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "GuessThatSong";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Guess That Song";
            ResponsePanel.ResumeLayout(false);
            GuessTheSong.ResumeLayout(false);
            GuessTheAlbum.ResumeLayout(false);
            ((ISupportInitialize)Album4).EndInit();
            ((ISupportInitialize)Album3).EndInit();
            ((ISupportInitialize)Album2).EndInit();
            ((ISupportInitialize)Album1).EndInit();
            CountDown.ResumeLayout(false);
            StartMenu.ResumeLayout(false);
            StartMenu.PerformLayout();
            ((ISupportInitialize)DirectoriesButton).EndInit();
            ((ISupportInitialize)ScanMusic).EndInit();
            ((ISupportInitialize)CloseButton).EndInit();
            ((ISupportInitialize)PlayButton).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private IContainer components = null;
        private PictureBox PlayButton;
        private PictureBox CloseButton;
        /// <summary>
        /// Panels for the five stages. They share one spot at run time, and Visible picks the
        /// current one.
        /// </summary>
        private Panel StartMenu;
        private Panel CountDown;
        private Label CountDownText;
        private Panel GuessTheAlbum;
        /// <summary>
        /// Album slots 1 to 4, numbered to match the value of correct.
        /// </summary>
        private PictureBox Album4;
        private PictureBox Album3;
        private PictureBox Album2;
        private PictureBox Album1;
        private Panel GuessTheSong;
        private Panel ResponsePanel;
        private Label Response;
        /// <summary>
        /// Title slots 1 to 4, numbered to match the value of correct.
        /// </summary>
        private Label Song3Text;
        private Label Song4Text;
        private Label Song2Text;
        private Label Song1Text;
        private PictureBox ScanMusic;
        private Label Score;
        private PictureBox DirectoriesButton;
    }
}
