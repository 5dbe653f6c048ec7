/*
 * Holds one export task: a numbered entry with its list of region selections and a list of node
 * levels. It rebuilds its display name from those regions each time the name is read.
 * PropertyChanged is raised only when OnPropertyChanged is called.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace EduClientDataTool.Classes
{
    public class EduTask :System.ComponentModel.INotifyPropertyChanged
    {
        private ObservableCollection<RegionInfo> _regionInfoList = new ObservableCollection<RegionInfo>();
        private List<int> _nodeLevelList = new List<int>();
        private string _eduTaskName;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private int eduTaskNo;

        public int
            EduTaskNo
        {
            get { return eduTaskNo; }
            set { eduTaskNo = value; }
        }

        public string EduTaskName
        {
            get
            {
                // The name is rebuilt on every read and never kept for its own sake. Task 3 with
                // no regions reads 新建任务3. Regions showing A and B read 已保存任务_A_B, each region
                // adding an underscore and its display text.
                if (RegionInfoList.Count == 0)
                    _eduTaskName = string.Format("新建任务{0}", EduTaskNo);
                if (RegionInfoList.Count != 0)
                {
                    string displayRegionName = "";
                    foreach (var regionItem in RegionInfoList)
                        displayRegionName += string.Format("_{0}", regionItem.RegionInfoDisplayContent);
                    _eduTaskName = string.Format("已保存任务{0}", displayRegionName);
                }
                return _eduTaskName;
            }
        }

        public ObservableCollection<RegionInfo> RegionInfoList
        {
            get { return _regionInfoList; }
            set { _regionInfoList = value; }
        }

        //NodeLevel记录该任务所具有的等级 0表示全国 1表示省 2表示地县 3表示县
      
        public List<int> NodeLevelList
        {
            get { return _nodeLevelList; }
            set { _nodeLevelList = value; }
        }

        /// <summary>
        /// Property changes are announced only through this method; setting EduTaskNo or replacing
        /// the lists raises no event here.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
}
