using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GuessThatSong
{
    /// <summary>
    /// Shows the extra music folders, one a line, for the player to edit. On closing they are
    /// written back to musicDirectories.config under its header line, and the next scan uses them.
    /// </summary>
    public class MusicDirectories : Form
    {
        public MusicDirectories()
        {
            InitializeComponent();
            Directories.Lines = GuessThatSong.musicDirectories.ToArray();
        }
        private void MusicDirectories_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Blank lines are dropped, as the main form's constructor drops them from the file.
            GuessThatSong.musicDirectories = Directories.Lines.Where(s => s != "").ToList();
            File.WriteAllLines(GuessThatSong.MusicDirectoriesFile, new[] { "ENTER DIRECTORIES BELOW HERE, DEFAULT MUSIC FOLDER IS SCANNED BY DEFAULT." }.Concat(GuessThatSong.musicDirectories));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            Directories = new TextBox();
            SuspendLayout();
            // 
            // Directories
            // 
            Directories.AcceptsReturn = true;
            Directories.Dock = DockStyle.Fill;
            Directories.Multiline = true;
            Directories.Name = "Directories";
            Directories.ScrollBars = ScrollBars.Both;
            Directories.TabIndex = 0;
            Directories.WordWrap = false;
            // 
            // MusicDirectories
            // 
            ClientSize = new Size(520, 260);
            Controls.Add(Directories);
            Name = "MusicDirectories";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Music Directories";
            FormClosed += new FormClosedEventHandler(MusicDirectories_FormClosed);
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components = null;
        private TextBox Directories;
    }
}
