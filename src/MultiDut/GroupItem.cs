/*
 * Holds the settings for one group of DUTs that share a fixed number of instrument ports. It also
 * holds sweep stimulus values as text, plus S-parameter and balanced lists. The DutPorts and
 * DutCount setters clamp each other so that their product stays within MaxPorts. Both then clamp
 * PortOffset so the group still fits. Changes are reported through INotifyPropertyChanged so bound
 * controls refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MultiDut
{
    class GroupItem : INotifyPropertyChanged
    {
        // field
        private int m_maxPorts;

        private string m_label;

        private decimal m_dutPorts;
        private decimal m_dutCount;

        private decimal m_portOffset;

        private List<string> m_listSpara = new List<string>();

        private List<string> m_listBalanced = new List<string>();

        /// <summary>
        /// Stimulus values are kept as text. Their setters store the reformatted string rather than
        /// the input, but the constructor defaults below are stored exactly as written.
        /// </summary>
        private string m_stimStartFreq;
        private string m_stimStopFreq;
        private string m_stimPoints;
        private string m_stimIFBW;

        private string m_balancedType;

        // construct
        public GroupItem(string label, int maxPorts)
        {
            m_label = label;
            m_maxPorts = maxPorts;
            // One port and one device, so the group starts out needing a single port at offset 0.
            m_dutPorts = m_dutCount = 1;
            m_portOffset = 0;
            m_listSpara.Add("S_1_1");
            m_stimStartFreq = "1e6";
            m_stimStopFreq = "9e9";
            m_stimPoints = "201";
            m_stimIFBW = "1e5";
            m_balancedType = "SE-BAL";
        }

        //comboBox Text
        public override string ToString()
        {
            return this.m_label;
        }

        // property
        public int MaxPorts
        {
            get
            {
                return m_maxPorts;
            }
        }

        // property
        public string LabelName
        {
            get
            {
                return m_label;
            }
            set
            {
                if (value == this.m_label)
                    return;

                this.m_label = value;
                this.OnPropertyChanged("LabelName");
            }
        }

        public decimal DutPorts
        {
            get
            {
                return m_dutPorts;
            }
            set
            {
                if (value == m_dutPorts)
                    return;

                // The new value is stored before the clamp so that a nested DutCount setter
                // divides by the updated port count. Example: with 4 max ports, count 2 and ports
                // set to 3, floor(4/3)=1 drops the count to 1. DutCount then finds floor(4/1)=4 ≥
                // 3 and does not change the ports back.
                this.m_dutPorts = value;

                // update dutcount
                int maxCount = (int)Math.Floor((double)m_maxPorts / (double)(this.m_dutPorts));

                if (m_dutCount > maxCount)
                {
                    this.DutCount = maxCount;
                }

                UpdatePortOffset();

                this.OnPropertyChanged("DutPorts");
            }
        }

        public decimal DutCount
        {
            get
            {
                return m_dutCount;
            }
            set
            {
                if (value == m_dutCount)
                    return;

                this.m_dutCount = value;

                // update dutports
                int maxPort = (int)Math.Floor((double)m_maxPorts / (double)(this.m_dutCount));

                if (m_dutPorts > maxPort)
                {
                    this.DutPorts = maxPort;
                }

                UpdatePortOffset();

                this.OnPropertyChanged("DutCount");
            }
        }

        public decimal PortOffset
        {
            get
            {
                return m_portOffset;
            }
            set
            {
                if (value == m_portOffset)
                    return;

                this.m_portOffset = value;

                // The offset itself is not range-checked here. UpdatePortOffset only pulls it down
                // when the group would run past MaxPorts, and it raises the PortOffset
                // notification.
                UpdatePortOffset();
            }
        }

        private void UpdatePortOffset()
        {
            // check portOffset
            decimal requiredPorts = m_dutPorts * m_dutCount;

            if (m_portOffset + requiredPorts > m_maxPorts)
            {
                m_portOffset = m_maxPorts - requiredPorts;
            }

            // Raised even when the offset is unchanged, because the DutPorts and DutCount setters
            // rely on this call to announce it.
            this.OnPropertyChanged("PortOffset");
        }

        public List<string> SParameter
        {
            get
            {
                // Returns the live list, so callers edit it in place. Neither the edits nor the
                // setter's reference swap raise PropertyChanged.
                return m_listSpara;
            }
            set
            {
                m_listSpara = value;
            }
        }

        public List<string> Balanced
        {
            get
            {
                return m_listBalanced;
            }
            set
            {
                m_listBalanced = value;
            }
        }

        public string StartFreq
        {
            get
            {
                return m_stimStartFreq;
            }
            set
            {
                // The comparison uses the raw input, not the formatted form. So retyping "1e6"
                // against a stored "1e6" is skipped, while a different input is stored in "E"
                // notation.
                if (value == m_stimStartFreq)
                    return;

                string tmp = formatFloat(value);

                this.m_stimStartFreq = tmp;

                this.OnPropertyChanged("StartFreq");
            }
        }

        public string StopFreq
        {
            get
            {
                return this.m_stimStopFreq;
            }
            set
            {
                if (value == this.m_stimStopFreq)
                    return;

                string tmp = formatFloat(value);

                this.m_stimStopFreq = tmp;

                this.OnPropertyChanged("StopFreq");
            }
        }

        public string Points
        {
            get
            {
                return this.m_stimPoints;
            }
            set
            {
                if (value == m_stimPoints)
                    return;

                string tmp = formatInt(value);

                this.m_stimPoints = tmp;

                this.OnPropertyChanged("Points");
            }
        }

        public string IFBW
        {
            get
            {
                return this.m_stimIFBW;
            }
            set
            {
                if (value == m_stimIFBW)
                    return;

                string tmp = formatFloat(value);

                m_stimIFBW = tmp;

                this.OnPropertyChanged("IFBW");
            }
        }

        public string BalancedType
        {
            get
            {
                return this.m_balancedType;
            }
            set
            {
                if (value == m_balancedType)
                    return;

                m_balancedType = value;

                this.OnPropertyChanged("BalancedType");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // With no subscribers, the change goes unreported.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region format
        private string formatFloat(string str)
        {
            string retStr;
            double d;
            // The TryParse result is ignored. Unparsable text leaves d at 0, so the stored value
            // becomes zero in "E" format. Parsing and formatting use the current culture.
            double.TryParse(str, out d);

            retStr = d.ToString("E");

            return retStr;
        }

        private string formatInt(string str)
        {
            string retStr;
            int d;
            // Unparsable or out-of-range input yields 0 and is stored as "0".
            int.TryParse(str, out d);

            retStr = d.ToString();

            return retStr;
        }
        #endregion
    }
}
