/*
 * Holds one user's record (number, name, try count and two scores) and notifies bindings when
 * values change. Each setter stores its value and raises PropertyChanged. Owner is computed from
 * Name and No, so the Name setter also raises a change for Owner. Clone makes a separate copy for
 * editing, and Clear resets every field except No.
 */
using System;
using System.ComponentModel;

namespace TestTestTest {
    public class Data : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copying the delegate to a local first stops a handler removed between the check and the
        /// call from causing a null call.
        /// </summary>
        protected void OnPropertyChanged(String name) {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private String _name = String.Empty;
        private Int32 _totalTry = 0;
        private Int32 _practiceScore = 0;
        private Int32 _testScore = 0;
        public Int32 No { get; set; }
        public String Name {
            get { return this._name; }
            set {
                this._name = value;
                OnPropertyChanged("Name");
                // Owner depends on Name, and views bound to Owner refresh only because of this
                // line.
                OnPropertyChanged("Owner");
            }
        }
        public Int32 TotalTry {
            get { return this._totalTry; }
            set {
                this._totalTry = value;
                OnPropertyChanged("TotalTry");
            }
        }
        public Int32 PracticeScore {
            get { return this._practiceScore; }
            set {
                this._practiceScore = value;
                OnPropertyChanged("PracticeScore");
            }
        }
        public Int32 TestScore {
            get { return this._testScore; }
            set {
                this._testScore = value;
                OnPropertyChanged("TestScore");
            }
        }
        /// <summary>
        /// Falls back to the number when no name is set: No 2 with an empty name gives "2".
        /// </summary>
        public String Owner {
            get { return !String.IsNullOrEmpty(this.Name) ? this.Name : No.ToString(); }
        }

        public Data(Int32 no, String name, Int32 totalTry, Int32 practiceScore, Int32 testScore) {
            this.No = no;
            this.Name = name;
            this.TotalTry = totalTry;
            this.PracticeScore = practiceScore;
            this.TestScore = testScore;
        }

        public Data Clone() {
            return new Data(this.No, this.Name, this.TotalTry, this.PracticeScore, this.TestScore);
        }

        public void Clear() {
            this.Name = String.Empty;
            this.TotalTry = 0;
            this.PracticeScore = 0;
            this.TestScore = 0;
        }
    }
}
