/*
 * Displays a timed overlay with the clear sound and reports when it ends. Show makes the control
 * visible, starts the storyboard from its XAML resources and plays the sound. When the storyboard
 * completes, the control hides itself and raises Finished.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Media;

namespace TestTestTest {
    /// <summary>
    ///PageClear.xaml の相互作用ロジック
    /// </summary>
    public partial class PageClear : UserControl {
        public event EventHandler Finished;
        private Storyboard show;

        public PageClear() {
            InitializeComponent();
            this.show = this.Resources["animation"] as Storyboard;
            this.show.Completed += this.OnShowCompleted;
        }
        public void Show() {
            this.Visibility = Visibility.Visible;
            this.show.Begin();
            var player = new SoundPlayer(TestTestTest.Properties.Resources.Clear);
            player.Play();
        }
        private void OnShowCompleted(Object sender, EventArgs e) {
            // Hidden keeps the control's layout space, unlike Collapsed.
            this.Visibility = Visibility.Hidden;
            if (this.Finished != null) {
                this.Finished(this, EventArgs.Empty);
            }
        }
    }
}
