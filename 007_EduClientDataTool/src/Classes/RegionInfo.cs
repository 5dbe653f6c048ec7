/*
 * Describes one region selection of a task: a kind number, the chosen tree node and the node list
 * it came from. It turns them into the display text that EduTask joins into its name.
 */
using System.Collections.Generic;
using ALF.EDU.DataModel;

namespace EduClientDataTool.Classes
{
    public class RegionInfo
    {
        /// <summary>
        /// 区划类型编号,展示所需的区划类型没有做区分依据
        /// 0.全国所有省级单位 1.XX省XX市XX区 2.XX下属所有地级单位 3.XX市下属所有区县
      /// </summary>
        private string _regionInfoDisplayContent = "";
        private List<return_getRegionTreeNodeList> _regionList = new List<return_getRegionTreeNodeList>();
        private return_getRegionTreeNodeList _SelectedRegionInfo = new return_getRegionTreeNodeList();
        private int regionInfoNo;
        public int RegionInfoNo
        {
            get { return regionInfoNo; }
            set { regionInfoNo = value; }
        }
        public string RegionInfoDisplayContent
        {
            get
            {
                // An empty RegionList gives null whatever the kind, so a task name built from it
                // gets only an underscore for this region.
                if (RegionList.Count == 0)
                    return null;

                // Kind 0 needs no node; kind 1 joins node1, node2 and node3; kind 2 adds a suffix
                // to node1; kind 3 adds one to node1 and node2. Any other number returns whatever
                // the field held: "" at first, or the last value set or computed.
                if ((RegionInfoNo == 0))
                {
                    //全国所有省级单位
                    _regionInfoDisplayContent = "全国所有省级单位";
                }
                else if ((RegionInfoNo == 1))
                {
                    //省市区
                    _regionInfoDisplayContent = SelectedRegionInfo.node1 + SelectedRegionInfo.node2 + SelectedRegionInfo.node3;
                }
                else if (RegionInfoNo == 2)
                {
                    //XX区划下属所有区划
                    _regionInfoDisplayContent = SelectedRegionInfo.node1 + "下属所有地级单位";
                }
                else if ((RegionInfoNo == 3))
                {
                    //XX区划下属所有区划
                    _regionInfoDisplayContent = SelectedRegionInfo.node1 + SelectedRegionInfo.node2 + "下属所有县级单位";
                }
                return _regionInfoDisplayContent;
            }
            set => _regionInfoDisplayContent = value;
        }

        public List<return_getRegionTreeNodeList> RegionList
        {
            get => _regionList;
            set => _regionList = value;
        }

        public return_getRegionTreeNodeList SelectedRegionInfo
        {
            get => _SelectedRegionInfo;
            set => _SelectedRegionInfo = value;
        }
    }
}
