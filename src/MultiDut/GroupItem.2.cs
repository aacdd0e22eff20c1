using System.Collections.Generic;

namespace MultiDut
{
    class GroupItem
    {
        #region *** Properties ***
        private string labelName;
        private decimal dutPorts;
        private decimal dutCount;
        private decimal portOffset;
        private string startFreq;
        private string stopFreq;
        private string points;
        private string ifbw;
        private string balancedType;
        private List<string> sParameter;
        private List<string> balanced;
        #endregion

        #region *** Miscellaneous ***
        public GroupItem(string label, int maxPort)
        {
            labelName = label;
            dutPorts = 1;
            dutCount = 1;
            portOffset = 0;
            startFreq = "100e3";
            stopFreq = "9e9";
            points = "201";
            ifbw = "1e5";
            balancedType = "SE-BAL";
            sParameter = new List<string>();
            balanced = new List<string>();
        }
        #endregion

        #region *** Public Methods ***
        public string LabelName
        {
            get { return labelName; }
            set
            {
                labelName = value;
            }
        }
        public decimal DutPorts
        {
            get { return dutPorts; }
            set
            {
                dutPorts = value;
            }
        }
        public decimal DutCount
        {
            get { return dutCount; }
            set
            {
                dutCount = value;
            }
        }
        public decimal PortOffset
        {
            get { return portOffset; }
            set
            {
                portOffset = value;
            }
        }
        public List<string> SParameter
        {
            get { return sParameter; }
            set { sParameter = value; }
        }
        public List<string> Balanced
        {
            get { return balanced; }
            set { balanced = value; }
        }
        public string BalancedType
        {
            get { return balancedType; }
            set { balancedType = value; }
        }
        public string StartFreq
        {
            get { return startFreq; }
            set { startFreq = value; }
        }
        public string StopFreq
        {
            get { return stopFreq; }
            set { stopFreq = value; }
        }
        public string Points
        {
            get { return points; }
            set { points = value; }
        }
        public string IFBW
        {
            get { return ifbw; }
            set { ifbw = value; }
        }
        #endregion
    }
}
