/*
 * Plays the whole game from xUnit, on one background STA thread that runs a WinForms message loop.
 * Each test goes through OnUi, which wipes the temp Root, makes an empty Music folder, resets the
 * game's static Scores and musicDirectories, then runs the body on that thread. Song writes tagged
 * silent .wav files for the scanner to find. Start builds and shows the main form, and Find, Click
 * and Raise reach its controls and protected event methods by name. A timer on the same thread
 * closes each MessageBoxForm and records its text, so no dialog blocks a test and the tests check
 * Messages instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace GuessThatSong.Tests
{
    /// <summary>
    /// Plays the game as a player would: the form as Main builds it, its own click handlers, and
    /// small tagged .wav files in a Music folder of the test's own. All runs on one WinForms
    /// thread, where a timer closes each MessageBox and keeps its text in Messages.
    /// </summary>
    public class GuessThatSongTests
    {
        /// <summary>
        /// Matches the first line the folders window writes to musicDirectories.config.
        /// </summary>
        const string Header = "ENTER DIRECTORIES BELOW HERE, DEFAULT MUSIC FOLDER IS SCANNED BY DEFAULT.";
        /// <summary>
        /// The Guid gives each run a folder of its own under the temp directory.
        /// </summary>
        static readonly string Root = Path.Combine(Path.GetTempPath(), "GuessThatSongTests-" + Guid.NewGuid());
        static readonly string Music = Path.Combine(Root, "Music");
        /// <summary>
        /// Filled by the timer and read by the tests on the same UI thread, so no locking is
        /// needed.
        /// </summary>
        static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Built on first use, so the UI thread and its loop start once and all tests in the class
        /// share them.
        /// </summary>
        static readonly Lazy<Control> Ui = new Lazy<Control>(StartUi);

        static GuessThatSongTests()
        {
            // Mono takes the data folder and the Music folder from these, so no real data is touched.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", Music);
        }

        /// <summary>
        /// Returns a Control whose handle lives on the new thread, so other threads can BeginInvoke
        /// work onto its loop.
        /// </summary>
        static Control StartUi()
        {
            Control ui = null;
            // Holds the caller until the control exists; BeginInvoke on a control with no handle
            // throws.
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                // Set before any form is built, so code that captures
                // SynchronizationContext.Current on this thread posts back to this loop.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ui = new Control();
                // Forces the handle now, so the control is bound to this thread and its loop.
                ui.CreateControl();
                // A modal MessageBox runs a nested loop on this thread that still fires this
                // timer, so the box is closed within about 50 ms and the blocked Show call
                // returns.
                var closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because closing a box changes Application.OpenForms
                    // during the loop.
                    foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // The box's text is kept only in a non-public field, so it is read by
                        // reflection.
                        Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                closer.Start();
                // Signalled only after the timer is running, so every box a test shows is watched.
                ready.Set();
                // No main form is given, so the loop lasts for the whole process; IsBackground
                // lets the test host exit anyway.
                Application.Run();
            }) { IsBackground = true };
            // WinForms needs a single-threaded apartment, and this must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return ui;
        }

        /// <summary>
        /// Runs a test on the WinForms thread, from a fresh start: no data folder, an empty Music
        /// folder, and the static lists as a new process has them.
        /// </summary>
        static void OnUi(Action body)
        {
            // Carries an exception out of the UI thread so it can be rethrown on the test thread.
            Exception error = null;
            // Queued rather than invoked, so the wait below can fail on a timeout instead of
            // hanging the run.
            IAsyncResult call = Ui.Value.BeginInvoke(new Action(() =>
            {
                try
                {
                    // The game's data folder sits under Root/config, so deleting Root makes each
                    // test a first start.
                    if (Directory.Exists(Root))
                    {
                        Directory.Delete(Root, true);
                    }
                    Directory.CreateDirectory(Music);
                    // Right answers, then rounds played, as text: "2","3" shows as 2 out of 3.
                    GuessThatSong.Scores = new List<string> { "0", "0" };
                    // These are static fields that outlive each form, so they are reset by hand.
                    GuessThatSong.musicDirectories.Clear();
                    Messages.Clear();
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            // 120 s leaves room for the scans and for the 30 s WaitFor limits.
            Assert.True(call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)), "the game stopped answering");
            if (error != null)
            {
                // The original exception stays as InnerException, with its stack trace.
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// Builds the form as Main does, but shows it on the existing loop instead of calling
        /// Application.Run.
        /// </summary>
        static GuessThatSong Start()
        {
            var game = new GuessThatSong();
            game.Show();
            return game;
        }

        /// <summary>
        /// Writes seconds of silence (12 unless told) as "Song n.wav", tagged with the title
        /// "Song n" and, unless cover is false, a cover whose red value is 10 × n.
        /// </summary>
        static string Song(string folder, int n, bool cover = true, string prefix = "", int seconds = 12)
        {
            // Also creates nested folders, so a track can go into an album subfolder.
            Directory.CreateDirectory(folder);
            // The prefix gives names like "._Song 4.wav", which the first test expects the scan to
            // skip.
            string path = Path.Combine(folder, prefix + "Song " + n + ".wav");
            // 8000 Hz, 16-bit mono is 2 bytes a sample, so 16000 bytes a second; 12 s is 192000
            // zero bytes.
            using (var writer = new WaveFileWriter(path, new WaveFormat(8000, 16, 1)))
            {
                writer.Write(new byte[8000 * 2 * seconds], 0, 8000 * 2 * seconds);
            }
            // Runs after the writer is disposed, so TagLib opens a finished file with a complete
            // header.
            using (var file = TagLib.File.Create(path))
            {
                file.Tag.Title = "Song " + n;
                if (cover)
                {
                    using (var image = new Bitmap(2, 2))
                    using (var png = new MemoryStream())
                    {
                        // Red is 10 × n, so n stays within 255 only up to 25; the album test reads
                        // it back to tell the covers apart.
                        Graphics.FromImage(image).Clear(Color.FromArgb(10 * n, 0, 0));
                        image.Save(png, ImageFormat.Png);
                        file.Tag.Pictures = new TagLib.IPicture[] { new TagLib.Picture(new TagLib.ByteVector(png.ToArray())) };
                    }
                }
                file.Save();
            }
            return path;
        }

        /// <summary>
        /// Searches child controls at any depth; Single fails if the name is missing or repeated.
        /// </summary>
        static Control Find(Form game, string name) => game.Controls.Find(name, true).Single();

        /// <summary>
        /// Invokes a protected On... method, so the event reaches the form's own handlers without
        /// real input.
        /// </summary>
        static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

        /// <summary>
        /// Runs on the UI thread, which the test is holding, so DoEvents lets the game's timers and
        /// queued work run between checks.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static string[] ScoresFile() => File.ReadAllLines(GuessThatSong.ScoresFile);

        /// <summary>
        /// Plays the excerpt through its countdown and returns once the album question shows.
        /// </summary>
        static void Play(Form game)
        {
            // The countdown shows at once, and the album question only after it reaches 0.
            Click(Find(game, "PlayButton"));
            Assert.True(Find(game, "CountDown").Visible);
            WaitFor(() => Find(game, "GuessTheAlbum").Visible);
            Assert.Equal("0", Find(game, "CountDownText").Text);
        }

        [Fact]
        public void FirstStartScansTheMusicFolderAndALaterStartShowsTheSavedScore() => OnUi(() =>
        {
            Song(Music, 1);
            Song(Path.Combine(Music, "Album"), 2);
            Song(Music, 3, cover: false);
            Song(Music, 4, prefix: "._");
            using (var game = Start())
            {
                // Of four files only Song 1 and Album/Song 2 count: Song 3 has no cover and ._Song
                // 4 has the skipped prefix.
                Assert.Equal(new[] { "2 compatible songs found." }, Messages);
                Assert.Equal(2, File.ReadAllLines(GuessThatSong.MusicDatabaseFile).Length);
                Assert.Equal(new[] { "0", "0" }, ScoresFile());
                // With no config file the game writes one that holds only the header.
                Assert.Equal(new[] { Header }, File.ReadAllLines(GuessThatSong.MusicDirectoriesFile));
                Assert.Equal(new Size(520, 520), game.Size);
                Assert.True(Find(game, "StartMenu").Visible);
                // With no rounds played the score reads 0%.
                Assert.Equal("Score: 0%\n0 out of 0", Find(game, "Score").Text);
            }
            // Written between the two starts, so the second form reads it from disk.
            File.WriteAllLines(GuessThatSong.ScoresFile, new[] { "2", "3" });
            using (var game = Start())
            {
                // Still only the first scan's message: the second start, with a database present,
                // does not scan.
                Assert.Single(Messages);
                // 2 of 3 is 66.7%, shown rounded as 67%.
                Assert.Equal("Score: 67%\n2 out of 3", Find(game, "Score").Text);
            }
        });

        [Fact]
        public void RescanRebuildsTheDatabaseAndKeepsTheScores() => OnUi(() =>
        {
            string first = Song(Music, 1);
            using (var game = Start())
            {
                // Changed on disk during the game, to check that a rescan leaves the scores file
                // as it is.
                File.WriteAllLines(GuessThatSong.ScoresFile, new[] { "1", "2" });
                File.Delete(first);
                string second = Song(Music, 2), third = Song(Music, 3);
                Click(Find(game, "ScanMusic"));
                Assert.Equal("2 compatible songs found.", Messages.Last());
                // The deleted song is gone from the rebuilt list; sorting makes the check
                // independent of scan order.
                Assert.Equal(new[] { second, third }, File.ReadAllLines(GuessThatSong.MusicDatabaseFile).OrderBy(s => s));
                Assert.Equal(new[] { "1", "2" }, ScoresFile());
            }
        });

        [Fact]
        public void MusicFoldersWindowKeepsTheFoldersForTheNextScan() => OnUi(() =>
        {
            string extra = Path.Combine(Root, "Extra");
            string song = Song(extra, 1);
            using (var game = Start())
            {
                // The game hides while the folders window is open and shows again when it closes.
                Click(Find(game, "DirectoriesButton"));
                Assert.False(game.Visible);
                var window = Application.OpenForms.OfType<MusicDirectories>().Single();
                // A folder that is not there is kept, and the scan passes over it.
                string missing = Path.Combine(Root, "Missing");
                // The blank middle line is dropped on close, so the file holds the header and then
                // two folders.
                window.Controls["Directories"].Text = extra + "\r\n\r\n" + missing;
                window.Close();
                Assert.True(game.Visible);
                Assert.Equal(new[] { Header, extra, missing }, File.ReadAllLines(GuessThatSong.MusicDirectoriesFile));
                Click(Find(game, "ScanMusic"));
                // Only the extra folder's song is found: Music is empty and the missing folder
                // adds nothing.
                Assert.Equal(new[] { song }, File.ReadAllLines(GuessThatSong.MusicDatabaseFile));
                Click(Find(game, "DirectoriesButton"));
                window = Application.OpenForms.OfType<MusicDirectories>().Single();
                // Reopening fills the box from the game's static list.
                Assert.Equal(new[] { extra, missing }, ((TextBox)window.Controls["Directories"]).Lines);
                window.Close();
            }
        });

        [Fact]
        public void RoundsCountTheCoverAnswerAndLeaveTheDatabaseAlone() => OnUi(() =>
        {
            for (int n = 1; n <= 3; n++)
            {
                Song(Music, n);
            }
            using (var game = Start())
            {
                Play(game);
                // correct is the 1-based slot of the chosen song, and the red value of its cover
                // shows which song that cover came from.
                var cover = (Bitmap)((PictureBox)Find(game, "Album" + GuessThatSong.correct)).Image;
                // Substring(5) of "Song 3" is "3", so that cover's red must be 30.
                Assert.Equal(10 * int.Parse(Path.GetFileNameWithoutExtension(GuessThatSong.ChoosenSongPath).Substring(5)), cover.GetPixel(0, 0).R);
                Click(Find(game, "Album" + GuessThatSong.correct));
                Assert.Equal("Correct", Find(game, "Response").Text);
                WaitFor(() => Find(game, "GuessTheSong").Visible);
                // A right album answer counts one right of one round before the title question.
                Assert.Equal(new[] { "1", "1" }, ScoresFile());
                // Playing a round leaves all three songs in the database.
                Assert.Equal(3, GuessThatSong.MusicDatabase.Count);
                Click(Find(game, "Song" + GuessThatSong.correct + "Text"));
                WaitFor(() => Find(game, "StartMenu").Visible);

                // Tracks shorter than the excerpt play from their start.
                for (int n = 1; n <= 3; n++)
                {
                    Song(Music, n, seconds: 5);
                }
                Play(game);
                // With three songs slot 3 or 4 may show the chosen cover again; slots 1 and 2 never do.
                Click(Find(game, "Album" + (GuessThatSong.correct == 1 ? 2 : 1)));
                Assert.Equal("Wrong", Find(game, "Response").Text);
                WaitFor(() => Find(game, "GuessTheSong").Visible);
                // Both right answers in round one gave 2 of 2; this wrong album answer adds a
                // round but no point.
                Assert.Equal(new[] { "2", "3" }, ScoresFile());
            }
        });

        [Fact]
        public void TitleQuestionShowsTheTitleOnceAndAMissTellsTheAnswer() => OnUi(() =>
        {
            for (int n = 1; n <= 5; n++)
            {
                Song(Music, n);
            }
            using (var game = Start())
            {
                // A fixed seed makes the draw repeatable: with it, comparing decoy paths to the
                // title showed the right title in two slots.
                GuessThatSong.rnd = new Random(1);
                Play(game);
                Click(Find(game, "Album" + GuessThatSong.correct));
                WaitFor(() => Find(game, "GuessTheSong").Visible);
                string title = Path.GetFileNameWithoutExtension(GuessThatSong.ChoosenSongPath);
                // Read in slot order, so index correct - 1 is the slot of the right answer.
                var titles = Enumerable.Range(1, 4).Select(n => Find(game, "Song" + n + "Text").Text).ToList();
                Assert.Equal(title, titles[GuessThatSong.correct - 1]);
                // All four differ, so the right title shows in one slot only.
                Assert.Equal(4, titles.Distinct().Count());
                // correct % 4 + 1 is always another slot: 4 maps to 1, and 1 maps to 2.
                Click(Find(game, "Song" + (GuessThatSong.correct % 4 + 1) + "Text"));
                Assert.Equal("Wrong", Find(game, "Response").Text);
                WaitFor(() => Find(game, "StartMenu").Visible);
                // The miss shows the right title in a message box, which the timer closed and
                // recorded.
                Assert.Equal("The answer was: " + title, Messages.Last());
                // A right album answer and a wrong title give 1 of 2 rounds, or 50%.
                Assert.Equal(new[] { "1", "2" }, ScoresFile());
                Assert.Equal("Score: 50%\n1 out of 2", Find(game, "Score").Text);
            }
        });

        [Fact]
        public void PlayWithOneSongAsksForMore() => OnUi(() =>
        {
            Song(Music, 1);
            using (var game = Start())
            {
                Click(Find(game, "PlayButton"));
                // One song is not enough to start a round, so the game says so and stays on the
                // start menu.
                Assert.Equal("Not enough songs in the database. Try adding some more.", Messages.Last());
                Assert.True(Find(game, "StartMenu").Visible);
            }
        });

        [Fact]
        public void CloseButtonClosesTheGame() => OnUi(() =>
        {
            var game = Start();
            Click(Find(game, "CloseButton"));
            // Clicking disposes the form, so this test needs no using block.
            Assert.True(game.IsDisposed);
        });

        [Fact]
        public void PressingAPanelWithTheLeftButtonDragsTheWindow() => OnUi(() =>
        {
            using (var game = Start())
            {
                // A left press at (10, 10) on the start panel; the window must still be shown
                // after the drag code runs.
                Raise(Find(game, "StartMenu"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.True(game.Visible);
            }
        });
    }
}
