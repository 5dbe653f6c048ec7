/*
 * Loads an XML list of UpdateFile entries, checks each against the file it names beside that XML,
 * shows the results in the grid and reports whether every entry passed. LoadFile deserializes the
 * list, refills ConfigfileList through Check, then rebinds the grid. Check writes errMessage and
 * currentPath straight onto the item it returns.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.IO;
using ALF.OFFICE;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace EduClient2016.Account
{
    public partial class ConfigfileControl : UserControl
    {
        /// <summary>
        /// Bound to the grid and cleared on every LoadFile, so it holds only the latest file's
        /// entries.
        /// </summary>
        public List<UpdateFile> ConfigfileList = new List<UpdateFile>();
        public ConfigfileControl()
        {
            InitializeComponent();
        }

        public bool LoadFile(string filePath)
        {
            XmlSerializer xmlser = new XmlSerializer(typeof(List<UpdateFile>));
            FileStream filestream = new FileStream(filePath, FileMode.Open);
            List<UpdateFile> updatefileList = (List<UpdateFile>)xmlser.Deserialize(filestream);
            this.ConfigfileList.Clear();
            FileInfo xmlFileInfo = new FileInfo(filePath);
            foreach (UpdateFile configfile in updatefileList)
            {
                this.ConfigfileList.Add(Check(configfile, xmlFileInfo.DirectoryName));
            }
            // Clearing ItemsSource first makes the grid re-read the same list instance.
            this.dataGrid.ItemsSource = null;
            this.dataGrid.ItemsSource = this.ConfigfileList;
            filestream.Close();
            filestream.Dispose();
            // True when no entry has error text; an empty list also gives true.
            bool b = this.ConfigfileList.All(p => string.IsNullOrEmpty(p.errMessage));
            return b;
        }

        public static UpdateFile Check(UpdateFile item, string path)
        {
            // Reset first so re-checking an item doesn't stack old messages; each failed rule
            // appends its own comma-ended text.
            item.errMessage = "";
            item.currentPath = path;
            if (string.IsNullOrEmpty(item.fileName))
                item.errMessage += "文件名为空,";
            if (item.recordYear != EduClientTools.OperateYear)
                item.errMessage += "文件名年份不符,";
            string FullPath = path + "\\" + item.configFileType + "\\" + item.fileName;
            FileInfo fileinfo = new FileInfo(FullPath);
            if (!fileinfo.Exists)
                item.errMessage += "文件不存在,";
            else
            {
                if (item.fileSize != fileinfo.Length)
                    item.errMessage += "文件尺寸不正确,";
            }
            return item;
        }
    }
}
