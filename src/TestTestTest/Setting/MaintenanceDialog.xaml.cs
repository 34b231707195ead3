/*
 * Edits three user records in a modal window that is bound to itself. Callers set User1 to User3
 * before showing it. Each delete button clears the matching record in place, and the close button
 * sets DialogResult to true, so ShowDialog returns true.
 */
using System.Windows;
using System.Windows.Controls;

namespace TestTestTest {
    public partial class MaintenanceDialog : Window {
        public Data User1 { get; set; }
        public Data User2 { get; set; }
        public Data User3 { get; set; }
    
        public MaintenanceDialog() {
            this.InitializeComponent();
            this.DataContext = this;
            this.del1.Click += this.OnDel1;
            this.del2.Click += this.OnDel2;
            this.del3.Click += this.OnDel3;
            this.close.Click += this.OnClose;
        }

        private void OnDel1(object sender, RoutedEventArgs e) {
            // Clear keeps No, so after a delete Owner shows this slot's number.
            this.User1.Clear();
        }

        private void OnDel2(object sender, RoutedEventArgs e) {
            this.User2.Clear();
        }

        private void OnDel3(object sender, RoutedEventArgs e) {
            this.User3.Clear();
        }

        private void OnClose(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }
    }
}
