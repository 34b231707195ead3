/*
 * Shows the wrong-answer overlay: Show makes it visible, starts the storyboard from its resources
 * and plays the Ng sound, and when the storyboard completes it hides itself and raises Finished,
 * which the main window handles to move on.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace TestTestTest
{
	/// <summary>
	/// PageNG.xaml の相互作用ロジック
	/// </summary>
	public partial class PageNG : System.Windows.Controls.UserControl
	{
		public event EventHandler Finished;

		private Storyboard show;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageNG()
		{
			InitializeComponent();

			// Completed is hooked once here, so every Show reuses this handler.
			show = Resources["animation"] as Storyboard;
			show.Completed += OnShowCompleted;
		}


		/// <summary>
		/// 不正解ページを表示
		/// </summary>
        public void Show()
        {
			Visibility = Visibility.Visible;

			show.Begin();

			System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Resources.Ng);
			player.Play();
		}


		/// <summary>
		/// 不正解アニメの終了時の処理
		/// </summary>
		private void OnShowCompleted(object sender, EventArgs e)
		{
			Visibility = Visibility.Hidden;

			if (Finished != null) Finished(this, EventArgs.Empty);
		}
	}
}
