// Stand-in for the third-party wyDay AutomaticUpdater control (not served by any registry): a
// status line that runs the update check. There is no update server for this program, so a check
// reports CheckingFailed (later, on the UI thread) and the caller carries on.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public delegate void FailHandler(object sender, FailArgs e);

    public delegate void SuccessHandler(object sender, SuccessArgs e);

    public class FailArgs : EventArgs
    {
        public FailArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; }
    }

    public class SuccessArgs : EventArgs
    {
    }

    /// <summary>The texts the control shows in each state.</summary>
    public class Translation
    {
        public string Checking { get; set; } = "Checking for updates";
        public string FailedToCheck { get; set; } = "Failed to check for updates";
        public string AlreadyUpToDate { get; set; } = "Already up to date";
        public string Downloading { get; set; } = "Downloading update";
        public string Extracting { get; set; } = "Extracting update";
        public string InstallOnNextStart { get; set; } = "The update will be installed on the next start";
        public string SuccessfullyUpdated { get; set; } = "Successfully updated to version %version%";
    }

    public class AutomaticUpdater : Control, ISupportInitialize
    {
        public AutomaticUpdater()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler ReadyToBeInstalled;
        public event EventHandler CloseAppNow;
        public event EventHandler ClosingAborted;
        public event EventHandler Cancelled;
        public event FailHandler CheckingFailed;
        public event FailHandler DownloadingOrExtractingFailed;
        public event FailHandler UpdateFailed;
        public event SuccessHandler UpToDate;

        public bool Animate { get; set; }
        public Form ContainerForm { get; set; }
        public int DaysBetweenChecks { get; set; }
        public string GUID { get; set; }
        public int WaitBeforeCheckSecs { get; set; }
        public string wyUpdateCommandline { get; set; }
        public Translation Translation { get; } = new Translation();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Starts a check; its outcome is raised later on the UI thread. Returns whether a check started.</summary>
        public bool ForceCheckForUpdate(bool recheck)
        {
            Text = Translation.Checking;
            Control target = ContainerForm ?? (Control)this;
            target.BeginInvoke((MethodInvoker)(() =>
            {
                Text = Translation.FailedToCheck;
                CheckingFailed?.Invoke(this, new FailArgs("No update server is configured"));
            }));
            return true;
        }

        /// <summary>Installs a downloaded update; none is ever downloaded here, so this reports failure.</summary>
        public void InstallNow()
        {
            UpdateFailed?.Invoke(this, new FailArgs("No update has been downloaded"));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
