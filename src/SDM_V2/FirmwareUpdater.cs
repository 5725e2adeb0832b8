using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valralio.SDM_V2.COMMS;
using Valralio.Shared;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Updates a device's firmware from a firmware file: the file must be for the device type,
    /// then the firmware flash is erased, programmed with progress and verified, and the device
    /// reset and asked again, so it reports its new version. Goes through DEVICE_Comms (CAN.cs for
    /// a device on CAN). A firmware file is an 8-byte header ("VFW1", device type u16, version u16
    /// as major &lt;&lt; 8 | minor, LSB first) and the image; the whole file is programmed from
    /// address 0, so the device finds its version in the header.
    /// </summary>
    public class FirmwareUpdater : ValralioXtraForm
    {
        DEVICE_Comms.COM_INTERFACE com_interface;
        Valralio_Config_V2.DEVICE_TYPE device_type;
        bool fixed_type;
        TextEdit txt_file = new TextEdit { Width = 360 };
        SimpleButton btn_update = new SimpleButton { Text = "Update", AutoSize = true };
        ProgressBar progress = new ProgressBar { Width = 440, Visible = false };
        LabelControl lbl_status = new LabelControl();

        /// <summary>
        /// Set_Comms_Mode mask of each COM_INTERFACE (NONE, USB, CAN, ETH, WIFI).
        /// </summary>
        static readonly byte[] link_masks = { 0, 1, 4, 2, 8 };

        /// <param name="fixed_type">true: the file must be for device_type; false: for the type of
        /// the device that answers.</param>
        public FirmwareUpdater(DEVICE_Comms.COM_INTERFACE com_interface, Valralio_Config_V2.DEVICE_TYPE device_type, bool fixed_type)
        {
            this.com_interface = com_interface;
            this.device_type = device_type;
            this.fixed_type = fixed_type;
            Text = "Firmware Update";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            SimpleButton btn_browse = new SimpleButton { Text = "Browse...", AutoSize = true };
            btn_browse.Click += Browse_Click;
            btn_update.Click += Update_Click;
            FlowLayoutPanel file_row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            file_row.Controls.Add(txt_file);
            file_row.Controls.Add(btn_browse);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(8) };
            panel.Controls.Add(new LabelControl { Text = "Firmware file:" });
            panel.Controls.Add(file_row);
            panel.Controls.Add(btn_update);
            panel.Controls.Add(progress);
            panel.Controls.Add(lbl_status);
            Controls.Add(panel);
        }

        void Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Text;
                dialog.Filter = "Firmware files|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                    txt_file.Text = dialog.FileName;
            }
        }

        void Update_Click(object sender, EventArgs e)
        {
            ushort file_type;
            byte[] image;
            if (Read_Firmware_File(txt_file.Text, out file_type, out image) == false)
            {
                MBox.ErrorMessage("Firmware File", "Not a Valralio firmware file: " + txt_file.Text);
                return;
            }
            DEVICE_Comms.Set_Comms_Mode(link_masks[(int)com_interface]);
            if (DEVICE_Comms.Find_Device(Show_Progress) != 0)
            {
                MBox.ErrorMessage("Firmware Update", "No device found on " + com_interface.ToString());
                return;
            }
            btn_update.Enabled = false;
            Program_Device(file_type, image);
            btn_update.Enabled = true;
        }

        /// <summary>
        /// Checks the file's device type, erases, programs and verifies, resets the device and
        /// shows its new version.
        /// </summary>
        protected virtual void Program_Device(ushort file_type, byte[] image)
        {
            Valralio_Config_V2.DEVICE_TYPE expected = fixed_type ? device_type : DEVICE_Comms.Get_Dev_Id_Type();
            if ((Valralio_Config_V2.DEVICE_TYPE)file_type != expected)
            {
                MBox.ErrorMessage("Wrong Firmware", "This firmware is for the " + ((Valralio_Config_V2.DEVICE_TYPE)file_type).ToString() + ", the device is a " + expected.ToString() + ".");
                return;
            }
            if (DEVICE_Comms.Erase_Firmware(Show_Progress) != 0 || DEVICE_Comms.Program_Firmware(image, Show_Progress) != 0)
            {
                MBox.ErrorMessage("Firmware Update Failed", lbl_status.Text);
                return;
            }
            DEVICE_Comms.Reset_Device();
            DEVICE_Comms.Find_Device(Show_Progress);
            MBox.InfoMessage("Firmware Updated", DEVICE_Comms.Get_DevId_Info());
        }

        protected void Show_Progress(int min, int max, int val, string text, Color color, bool visible)
        {
            progress.Minimum = min;
            progress.Maximum = max;
            progress.Value = Math.Min(Math.Max(val, min), max);
            progress.Visible = visible;
            lbl_status.Text = text;
            lbl_status.ForeColor = color;
            Refresh();
        }

        /// <summary>
        /// The device type a firmware file is for and the image to program (the whole file, padded
        /// with 0xFF to whole 4-byte words); false when the file is missing or has no header.
        /// </summary>
        static bool Read_Firmware_File(string path, out ushort file_type, out byte[] image)
        {
            file_type = 0;
            image = null;
            if (File.Exists(path) == false)
                return false;
            byte[] file = File.ReadAllBytes(path);
            if (file.Length < 8 || file[0] != 'V' || file[1] != 'F' || file[2] != 'W' || file[3] != '1')
                return false;
            file_type = (ushort)(file[4] + file[5] * 256);
            image = new byte[(file.Length + 3) / 4 * 4];
            for (int i = file.Length; i < image.Length; i++)
                image[i] = 0xFF;
            Array.Copy(file, image, file.Length);
            return true;
        }
    }
}
