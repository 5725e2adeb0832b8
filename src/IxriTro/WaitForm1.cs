namespace IxriTro
{
    /// <summary>
    /// The wait form the main window's SplashScreenManager shows during long device and file work.
    /// </summary>
    public class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
        public WaitForm1()
        {
            Text = "WaitForm1";
        }
    }
}
