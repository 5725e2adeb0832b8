// Stand-in for the wyDay AutomaticUpdater control (not served by any registry here). It reads the
// update feed named by UpdateFeed (a local file holding the latest version, e.g. "1.4.0"; a relative
// name is taken from the program folder), compares it with Version and raises UpToDate,
// UpdateAvailable or CheckingFailed; the control shows the outcome as its text.
using System;
using System.IO;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public delegate void SuccessHandler(object sender, SuccessArgs e);
    public delegate void FailHandler(object sender, FailArgs e);

    public class SuccessArgs : EventArgs
    {
        public string Version { get; set; }
    }

    public class FailArgs : EventArgs
    {
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class AutomaticUpdater : Label
    {
        string version;

        public event SuccessHandler UpToDate;
        public event SuccessHandler UpdateAvailable;
        public event FailHandler CheckingFailed;

        public AutomaticUpdater()
        {
            AutoSize = true;
            Visible = false;
        }

        public Form ContainerForm { get; set; }
        public string UpdateFeed { get; set; }

        /// <summary>The running program's version (of the container form's assembly unless set).</summary>
        public string Version
        {
            get => version ?? ContainerForm?.GetType().Assembly.GetName().Version.ToString() ?? "0.0.0.0";
            set => version = value;
        }

        /// <summary>Reads the feed now and reports the outcome.</summary>
        public void ForceCheckForUpdate()
        {
            string latest = null;
            string error = null;
            try
            {
                string feed = UpdateFeed;
                if (string.IsNullOrEmpty(feed))
                    error = "No update feed is set.";
                else
                {
                    if (!Path.IsPathRooted(feed))
                        feed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, feed);
                    latest = File.ReadAllText(feed).Trim();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            Version available = null, current = null;
            if (error == null && (!System.Version.TryParse(latest, out available) || !System.Version.TryParse(Version, out current)))
                error = "The update feed holds no version.";

            if (error != null)
            {
                Text = "Checking for updates failed: " + error;
                CheckingFailed?.Invoke(this, new FailArgs { ErrorTitle = "Checking for updates failed", ErrorMessage = error });
            }
            else if (available > current)
            {
                Text = "Update available: " + latest;
                UpdateAvailable?.Invoke(this, new SuccessArgs { Version = latest });
            }
            else
            {
                Text = "Up to date: " + Version;
                UpToDate?.Invoke(this, new SuccessArgs { Version = Version });
            }
        }
    }
}
