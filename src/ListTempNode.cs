/*
 * Keeps one TempNode per Address. AddElement either inserts a node or refreshes the matching one
 * and resets its Age to 0. A WinForms timer started in the constructor raises Age by one on every
 * tick, up to TempNode.MAX_AGE_LIMIT, so Age counts ticks since a node's last report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiPointMonitor {
    public class ListTempNode {
        /// <summary>
        /// Timer.Interval is in milliseconds, so the timer ticks every 61 seconds.
        /// </summary>
        private const ushort MY_TIMER_PEROID = 61000;
        //节点列表
        private List<TempNode> nodeList;
        //计时器
        private Timer myTimer;
        //计数，节点数
        private ushort count;

        public List<TempNode> NodeList { get => nodeList; set => nodeList = value; }
        /// <summary>
        /// Only insertions in AddElement raise this count.
        /// </summary>
        public ushort Count { get => count; set => count = value; }

        public ListTempNode() {
            nodeList = new List<TempNode>();
            myTimer = new Timer();          //计时器
            myTimer.Interval = MY_TIMER_PEROID;
            myTimer.Tick += new EventHandler(myTimer_Tick);
            myTimer.Start();    //启动计时器
            count = (ushort)nodeList.Count;
        }
        private void myTimer_Tick(object sender, EventArgs e) {
            if(nodeList.Count > 0) {           //表格中有数据才操作
                foreach(TempNode node in nodeList) {
                    if(node.Age < TempNode.MAX_AGE_LIMIT) {
                        node.Age++;
                    }
                }
            }
        }
        public void AddElement(TempNode element) {
            if(element == null) {
                return;
            }
            // Nodes are matched by Address alone; a match takes the new readings and names but
            // keeps its list position.
            TempNode node = Query(element);
            if(node == null) {
                nodeList.Add(element);
                ++count;
                return;
            }
            node.Age = 0;
            node.BatCapality = element.BatCapality;
            node.Temp = element.Temp;
            node.Humidy = element.Humidy;
            node.AddressUserDefine = element.AddressUserDefine;
            node.AliasName = element.AliasName;
        }

        private TempNode Query(TempNode node) {
            if(node == null) {
                return null;
            }
            foreach(TempNode element in nodeList) {
                if(element.Address == node.Address) {
                    return element;
                }
            }
            return null;
        }

        /// <summary>
        /// An out-of-range index returns null instead of throwing.
        /// </summary>
        public TempNode GetAt(ushort index) {
            if(index >= nodeList.Count) {
                return null;
            }
            return nodeList[index];
        }
        private void ClearAll() {
            nodeList.Clear();
        }
        private bool Remove(TempNode element) {
            return nodeList.Remove(element);
        }
    }
}
