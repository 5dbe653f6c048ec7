/*
 * Builds the label of a tree-menu node from a region tree node and an application category.
 * NodeName joins node1, node2 and node3 of RegionNodeList and then adds a suffix that AppType
 * selects.
 */
using ALF.EDU.DataModel;

namespace EduClient2016
{
    public class AssisstRegionInfo
    {
        //应用类别
        private int _appType;
        public int AppType { get => _appType; set => _appType = value; }
       
        //设置树形菜单节点名称
        public string NodeName
        {
            get
            {
                string nodeTail="";
                // Values 0, 1 and 2 select "_统计", "_采集" and "_区划". Any other value leaves nodeTail
                // empty, so the label is only the three node parts.
                switch (_appType)
                {
                    case 0:
                        nodeTail = "_统计";
                        break;
                    case 1:
                        nodeTail = "_采集";
                        break;
                    case 2:
                        nodeTail = "_区划";
                        break;
                }
                // RegionNodeList must be assigned before NodeName is read, or a
                // NullReferenceException is thrown.
                return RegionNodeList.node1 + RegionNodeList.node2 + RegionNodeList.node3+nodeTail;
            }
        }

        //树形菜单节点
        private return_getRegionTreeNodeList _regionTree;
        public return_getRegionTreeNodeList RegionNodeList { get => _regionTree; set => _regionTree = value; }

    }
}
