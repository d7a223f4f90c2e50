/*
 * Finds camera and screen recording pairs in one folder and exports each pair into a single
 * combined video on a BackgroundWorker, showing progress for the current file and for the whole
 * batch. The constructor starts the worker at once. DoWork groups the files into pairs and reports
 * the pair count with code -2. For each pair it reports the file names with code -1 and then runs
 * a MediaExporter chosen by exportType. ProgressChanged tells these codes apart from plain
 * percentages. Cancel and window closing both go through btCancel_Click, and RunWorkerCompleted
 * shows the outcome and closes the form.
 */
using Infralution.Localization;
using PreVid.Media;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace PreVid.UI {
    public partial class BatchExport : Form {
        private ExportType exportType;
        private BackgroundWorker bwBatch;
        private string sourceFolder;
        private Dictionary<string, FilePair> filePairs;
        /// <summary>
        /// Grows by 100 for each finished pair; the batch bar divides it plus the current pair's
        /// percentage by the pair count, e.g. 3 pairs, 1 done, current at 50: (100 + 50) / 3 = 50.
        /// </summary>
        private int overallPercentage;
        /// <summary>
        /// Holds the exporter for the pair in progress so the Cancel button can stop it from the UI
        /// thread.
        /// </summary>
        private MediaExporter mediaExporter;
        private bool _stopFlag = false;

        public BatchExport(string sourceFolder, ExportType exportType) {
            this.sourceFolder = sourceFolder;
            this.exportType = exportType;

            // Must run before RunWorkerAsync, because it creates bwBatch and attaches its
            // handlers.
            InitializeComponent();

            this.lbSourceFolder.Text = this.sourceFolder;

            bwBatch.RunWorkerAsync();
        }

        private void BatchExport_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Closing the window while the export runs stops it as Cancel does; the window closes
        /// when the worker has finished.
        /// </summary>
        private void BatchExport_FormClosing(object sender, FormClosingEventArgs e) {
            if(this.bwBatch.IsBusy) {
                e.Cancel = true;
                // The flag check avoids cancelling a second time when the user tries to close
                // again while waiting.
                if(!this._stopFlag) btCancel_Click(sender, e);
            }
        }

        private void btCancel_Click(object sender, EventArgs e) {
            _stopFlag = true;
            this.btCancel.Enabled = false;
            this.bwBatch.CancelAsync();
            // CancelAsync is only noticed between pairs; StopExport is what interrupts the pair
            // being exported.
            if(this.mediaExporter != null) this.mediaExporter.StopExport();
        }

        private void bwBatch_DoWork(object sender, DoWorkEventArgs e) {
            DirectoryInfo sourceDir = new DirectoryInfo(this.sourceFolder);

            filePairs = new Dictionary<string, FilePair>();

            foreach(FileInfo fi in sourceDir.GetFiles()) {
                // Splits at the last underscore, e.g. "a_b_kamera.mp4" gives key "a_b" and suffix
                // "kamera.mp4"; names without an underscore are skipped.
                int separator = fi.Name.LastIndexOf('_');
                if(separator < 0) continue;

                string key = fi.Name.Substring(0, separator);
                string suffix = fi.Name.Substring(separator + 1);

                FilePair fp;

                if(this.filePairs.ContainsKey(key)) {
                    fp = this.filePairs[key];
                } else {
                    fp = new FilePair();
                    this.filePairs.Add(key, fp);
                }

                // Files with other suffixes still leave an entry with no files, which is removed
                // below.
                if(suffix == "prezentace.mp4") fp.Screen = fi;
                else if(suffix == "kamera.mp4") fp.Camera = fi;
            }

            // Keys are collected first because a Dictionary cannot be changed while it is being
            // enumerated.
            List<string> KeyRemove = new List<string>();

            foreach(KeyValuePair<string, FilePair> c in this.filePairs) {
                if(c.Value.Camera == null || c.Value.Screen == null) KeyRemove.Add(c.Key);
            }

            foreach(string k in KeyRemove) {
                this.filePairs.Remove(k);
            }

            this.bwBatch.ReportProgress(-2, this.filePairs.Count.ToString());

            this.overallPercentage = 0;

            foreach(KeyValuePair<string, FilePair> kvp in this.filePairs) {
                MediaFile mfCamera = new MediaFile(kvp.Value.Camera.FullName, true);
                MediaFile mfScreen = new MediaFile(kvp.Value.Screen.FullName, true);

                // The "_exp.mp4" suffix matches neither input suffix, so exported files are not
                // paired again on a later run.
                string outputFile = Path.Combine(sourceDir.FullName, kvp.Key + "_exp.mp4");

                // The exporter is handed the worker, so progress for this pair can come through
                // the same ProgressChanged handler.
                this.mediaExporter = new MediaExporter(mfCamera, mfScreen, this.bwBatch, outputFile);

                this.bwBatch.ReportProgress(-1, new ProgressStartState() { InputCamera = kvp.Value.Camera.FullName, InputScreen = kvp.Value.Screen.FullName, OutputFile = outputFile });

                // Any other export type exports nothing, yet the pair still counts as done.
                switch(this.exportType) {
                    case ExportType.SideBySide: {
                            this.mediaExporter.ExportSideBySide(false);
                            break;
                        }
                    case ExportType.SideBySideReverse: {
                            this.mediaExporter.ExportSideBySide(true);
                            break;
                        }
                    case ExportType.Pip: {
                            this.mediaExporter.ExportPip();
                            break;
                        }
                    case ExportType.PipReverse: {
                            this.mediaExporter.ExportPipReverse();
                            break;
                        }
                    case ExportType.PresentationWithAudio: {
                            this.mediaExporter.PresentationWithAudio();
                            break;
                        }
                }

                this.overallPercentage += 100;

                // Checked only after a pair finishes, so a cancelled run always stops on a pair
                // boundary.
                if(this.bwBatch.CancellationPending) {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void bwBatch_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            int progressPercentage = e.ProgressPercentage;

            // Negative codes are signals rather than percentages: -1 carries the pair's file names
            // and -2 carries the pair count.
            if(progressPercentage == -1) {
                ProgressStartState userState = (ProgressStartState)e.UserState;

                lbInputCamera.Text = userState.InputCamera;
                lbInputScreen.Text = userState.InputScreen;
                lbOutputFile.Text = userState.OutputFile;

            } else if(progressPercentage == -2) {
                this.lbRecordsCount.Text = e.UserState.ToString();

            } else {

                // Reports above 100 are capped, so the single bar and its label stay within 100.
                if(progressPercentage > 100) progressPercentage = 100;

                this.pbSingle.Value = progressPercentage;
                lbProgressPercentageSingle.Text = String.Format("{0}%", progressPercentage);

                // A pair's last report can arrive after the worker has already counted the pair.
                pbBatch.Value = Math.Min(100, (this.overallPercentage + progressPercentage) / this.filePairs.Count);
                lbProgressPercentageBatch.Text = String.Format("{0}%", pbBatch.Value);
            }
        }

        private void bwBatch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // A failed export shows its error; otherwise the message depends on _stopFlag, which
            // only the Cancel button sets.
            if(e.Error != null) MessageBox.Show(this, e.Error.Message);
            else if(!this._stopFlag) {
                // On normal completion both bars are forced to 100, because the last report may
                // have been lower.
                this.pbBatch.Value = this.pbSingle.Value = 100;
                this.lbProgressPercentageBatch.Text = this.lbProgressPercentageSingle.Text = "100%";

                MessageBox.Show(this, Resources.Texts.ExportFinished);
            } else MessageBox.Show(this, Resources.Texts.ExportBreaked);
            // The worker is no longer busy at this point, so FormClosing lets the window close.
            this.Close();
        }

        /// <summary>
        /// Holds the two recordings that share one key; either field stays null until a file with
        /// its suffix is found.
        /// </summary>
        private class FilePair {
            public FileInfo Camera;
            public FileInfo Screen;
            public FilePair() { }
        }

        private struct ProgressStartState {
            public string InputCamera;
            public string InputScreen;
            public string OutputFile;
        }
    }
}
