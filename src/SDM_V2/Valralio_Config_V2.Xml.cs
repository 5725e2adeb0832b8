using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using Valralio.Shared;

namespace Valralio.SDM_V2
{
    /// <summary>
    /// Export XML / Import XML: a small XML document whose payload is the configuration image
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

        /// <summary>
        /// A new configuration of the device type the XML file holds, read from it; a null path
        /// asks for one. Null when cancelled or when the file holds no configuration.
        /// </summary>
        public static object Import_Configuration_from_XML_File(string filename)
        {
            if (filename == null)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = "xml";
                openFileDialog.Filter = "xml files (*.xml)|*.xml";
                openFileDialog.Title = "Select configuration file to load ...";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return null;
                filename = openFileDialog.FileName;
            }
            object configuration = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);
                XmlElement root = doc.DocumentElement;
                CONFIG_GENERATION generation = (CONFIG_GENERATION)Enum.Parse(typeof(CONFIG_GENERATION), root.GetAttribute("generation"));
                configuration = Valralio_Config_from_Array(Convert.FromBase64String(root["Image"].InnerText), generation);
            }
            catch (Exception)
            {
            }
            if (configuration == null)
            {
                MBox.ErrorMessage("Failed to load configuration", "Unable to open specified configuration file.\r\nPossibly invalid file type.");
                return null;
            }
            ((Valralio_Config_V2)configuration).device_id.config_source = Path.GetFileName(filename);
            return configuration;
        }
    }
}
