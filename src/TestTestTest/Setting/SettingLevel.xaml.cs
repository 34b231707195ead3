/*
 * Lets the user pick a level or cancel. One handler on the panel catches clicks that bubble up
 * from any button inside it. It raises Selected with the number in that button's Tag. The cancel
 * button raises Canceled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace TestTestTest {
    public partial class SettingLevel : UserControl {
        public event EventHandler<MyEventArgs> Selected;
        public event EventHandler Canceled;

        public SettingLevel() {
            this.InitializeComponent();
            this.panel.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(this.OnLevel));
            this.cancel.Click += this.OnCancel;
        }

        private void OnLevel(Object sender, RoutedEventArgs e) {
            Button button = e.Source as Button;
            if (this.Selected != null && button != null) {
                // Tag must be a string of digits. A missing Tag or one that is not a number throws
                // here.
                this.Selected(this, new MyEventArgs(int.Parse((String)button.Tag)));
            }
        }

        private void OnCancel(Object sender, RoutedEventArgs e) {
            if (this.Canceled != null) {
                this.Canceled(this, EventArgs.Empty);
            }
        }
    }
}
