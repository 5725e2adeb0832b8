using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using Valralio.Shared;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Export XML: a small XML document whose payload is the configuration image
    /// (base 64), with the generation and device type as attributes.
    /// </summary>
    public partial class Valralio_Config_V2
    {
        /// <summary>
        /// Writes the configuration to an XML file; a null path asks for one. 0 when saved, 1 when
        /// cancelled or failed.
        /// </summary>
        public static int Export_Configuration_To_XML_File(Valralio_Config_V2 cfg_to_save, string output_file_full_path)
        {
            string path = output_file_full_path;
            if (path == null)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "xml";
                saveFileDialog.Filter = "xml files (*.xml)|*.xml";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return 1;
                path = saveFileDialog.FileName;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("ValralioConfiguration");
                root.SetAttribute("generation", CONFIG_GENERATION.SDM_V2.ToString());
                root.SetAttribute("device", cfg_to_save.device_id.type.ToString());
                root.SetAttribute("options", cfg_to_save.device_id.options_register.ToString());
                XmlElement image = doc.CreateElement("Image");
                image.InnerText = Convert.ToBase64String(cfg_to_save.FlexCfg_Export_Config_to_Array(true));
                root.AppendChild(image);
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(root);
                doc.Save(path);
                return 0;
            }
            catch (Exception ex)
            {
                MBox.ShowMessage("Failed to save file", "Unable to save file: " + ex.Message, 0, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBeepSound.Hand);
            }
            return 1;
        }
    }
}
