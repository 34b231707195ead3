/*
 * Lets the user pick one of three users, cancel, or open a maintenance dialog on their records.
 * Clicks that bubble up from buttons in the panel raise Selected with the button's Tag number. The
 * maintenance dialog gets clones, so its edits reach these records only when it returns true. In
 * that case each field is copied back and Modified is raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace TestTestTest {
    public partial class SettingUser : UserControl {
        public event EventHandler<MyEventArgs> Selected;
        public event EventHandler Canceled;
        public event EventHandler Modified;

        /// <summary>
        /// All three must be set before the maintenance button is clicked, because OnMaintenance
        /// clones each of them.
        /// </summary>
        public Data User1 { get; set; }
        public Data User2 { get; set; }
        public Data User3 { get; set; }

        public SettingUser() {
            this.InitializeComponent();
            this.DataContext = this;
            this.panel.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(this.OnUser));
            this.mente.Click += this.OnMaintenance;
            this.cancel.Click += this.OnCancel;
        }

        private void OnUser(Object sender, RoutedEventArgs e) {
            Button button = e.Source as Button;
            if (this.Selected != null && button != null) {
                this.Selected(this, new MyEventArgs(int.Parse((String)button.Tag)));
            }
        }

        private void OnMaintenance(Object sender, RoutedEventArgs e) {
            var dialog = new MaintenanceDialog();
            // Making the main window the dialog's owner keeps the dialog above that window.
            dialog.Owner = Application.Current.MainWindow;
            dialog.User1 = this.User1.Clone();
            dialog.User2 = this.User2.Clone();
            dialog.User3 = this.User3.Clone();
            if (dialog.ShowDialog() == true) {
                // Fields are copied one by one instead of replacing the objects. Bindings to these
                // same Data instances therefore see the new values through PropertyChanged.
                this.User1.Name = dialog.User1.Name;
                this.User1.TotalTry = dialog.User1.TotalTry;
                this.User1.PracticeScore = dialog.User1.PracticeScore;
                this.User1.TestScore = dialog.User1.TestScore;
                this.User2.Name = dialog.User2.Name;
                this.User2.TotalTry = dialog.User2.TotalTry;
                this.User2.PracticeScore = dialog.User2.PracticeScore;
                this.User2.TestScore = dialog.User2.TestScore;
                this.User3.Name = dialog.User3.Name;
                this.User3.TotalTry = dialog.User3.TotalTry;
                this.User3.PracticeScore = dialog.User3.PracticeScore;
                this.User3.TestScore = dialog.User3.TestScore;
                // Raised only after the dialog is accepted, so listeners can act on the new
                // values.
                if (this.Modified != null) {
                    this.Modified(this, EventArgs.Empty);
                }
            }
        }

        private void OnCancel(Object sender, RoutedEventArgs e) {
            if (this.Canceled != null) {
                this.Canceled(this, EventArgs.Empty);
            }
        }
    }
}
