/*
 * Runs an arithmetic drill: the user picks one of three saved profiles, then a level, and answers
 * generated questions typed as digits only. Screens are swapped with cross-fades, and the OK and
 * NG pages report each answer, then raise Finished, which advances the count toward the clear
 * limit and makes the next question. Levels 3, 7, 11 and 15 are tests that count every answer and
 * fail on any mistake, while practice levels count only correct answers. Profile names and tallies
 * live in userData and are written to application settings after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace TestTestTest
{
	/// <summary>
	///		メイン・ウィンドウ
	/// </summary>
	public partial class MainWindow : Window, INotifyPropertyChanged
	{
		/// <summary>
		/// Questions needed per session; see OnScreenFinished for how FinishCount is compared with
		/// it.
		/// </summary>
		private const int _clearCount = 20;

		/// <summary>
		/// How many recent operand pairs AddRecent remembers to avoid repeats.
		/// </summary>
		private const int _recentCount = 10;

		/// <summary>
		/// Index into userData, taken from the user selector's event value.
		/// </summary>
		private int currentUser = 0;

		private int currentLevel = 0;

		/// <summary>
		/// Answer to the question on screen, set by MakeQuestion and compared in OnCheck.
		/// </summary>
		private int rightAnswer = 0;

		/// <summary>
		/// Set when an NG page finishes in the current session; stays set until Clear or OnLevel
		/// resets it.
		/// </summary>
		private bool hasError = false;

		private bool IsTest
		{
			get { return new int[] { 3, 7, 11, 15 }.Contains(currentLevel); }
		}


		/// <summary>
		///  プロパティ変更時のイベント
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// プロパティ変更を通知する
		/// </summary>
		/// <param name="name"></param>
		protected void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler temp = PropertyChanged;
			if (temp != null) temp(this, new PropertyChangedEventArgs(name));
		}


		/// <summary>
		/// クリア必要数
		/// </summary>
		public int ClearLimit
		{
			get { return _clearCount; }
		}


		/// <summary>
		/// クリア達成した数
		/// </summary>
		public int FinishCount
		{
			get { return _finishCount; }
			set
			{
				_finishCount = value;
				OnPropertyChanged("FinishCount");
			}
		}

		/// <summary>
		/// Starts at 1, so it reads as the number of the current question; Clear and OnLevel put it
		/// back to 1.
		/// </summary>
		private int _finishCount = 1;


		/// <summary>
		/// ランダム数
		/// </summary>
		private Random rnd = new Random();


		/// <summary>
		/// ユーザーデータ（配列要素３）
		/// </summary>
		private Data[] userData = new Data[] { null, null, null };


		/// <summary>
		/// 直近の計算
		/// </summary>
		private List<Recent> _recentStack = new List<Recent>();



		/// <summary>
		/// One asked question, stored as its operands only, without the operator; recents are
		/// cleared on each level choice, so only pairs from the current level are compared.
		/// </summary>
		struct Recent
		{
			public int operand1;
			public int operand2;
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainWindow()
		{
			// userData must be filled before it is handed to the user selector below.
			LoadSettings();

			InitializeComponent();

			us.User1 = userData[0];
			us.User2 = userData[1];
			us.User3 = userData[2];

			check.Click += OnCheck;
			erase.Click += OnErase;
			clear.Click += OnClear;
			level.Click += OnLevel;
			close.Click += OnClose;

			us.Selected += OnUserSelected;
			us.Canceled += OnUserCanceled;
			us.Modified += OnUserModified;

			ls.Selected += OnLevelSelected;
			ls.Canceled += OnLevelCanceled;

			okPage.Finished += OnScreenFinished;
			ngPage.Finished += OnScreenFinished;
			clearPage.Finished += OnSceneFinished;
			failPage.Finished += OnSceneFinished;

			// Input is limited three ways: the IME is off, typed text is filtered to digits, and
			// paste is disabled by a binding whose CanExecute is false.
			InputMethod.SetIsInputMethodEnabled(answer, false);
			answer.PreviewTextInput += OnAnswerPreviewTextInput;
			answer.CommandBindings.Add(
				new CommandBinding(
					ApplicationCommands.Paste,
					null,
					(s, e) =>
				{
					e.CanExecute = false;
					e.Handled = true;
				})
			);
		}


		#region 各ボタンのイベント

		/// <summary>
		/// 「 ✔ OK 」ボタンを押した
		/// </summary>
		private void OnCheck(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(answer.Text))
			{
				answer.Focus();
				return;
			}

			int ans = -1;

			// Text that does not parse, such as a number too large for int, shows neither page.
			if (int.TryParse(answer.Text, out ans))
			{
				if (ans == rightAnswer) okPage.Show();
				else ngPage.Show();
			}
		}


		/// <summary>
		/// 「 ⌫ 戻る 」ボタンを押した
		/// </summary>
		private void OnErase(object sender, RoutedEventArgs e)
		{
			if (answer.Text.Length > 0)
			{
				// Drops the last character and moves the caret back to the end.
				answer.Text = answer.Text.Substring(0, answer.Text.Length - 1);
				answer.CaretIndex = answer.Text.Length;
			}

			answer.Focus();
		}


		/// <summary>
		/// 「 ○ 全消去 」ボタンを押した
		/// </summary>
		private void OnClear(object sender, RoutedEventArgs e)
		{
			answer.Clear();

			answer.Focus();
		}


		/// <summary>
		/// ユーザーを選択した
		/// </summary>
		private void OnUserSelected(object sender, MyEventArgs e)
		{
			currentUser = e.Value;

			ChangeFade(us, ls);
		}


		/// <summary>
		/// ユーザー選択をキャンセル
		/// </summary>
		private void OnUserCanceled(object sender, EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// ユーザー情報を変更した
		/// </summary>
		private void OnUserModified(object sender, EventArgs e)
		{
			SaveSettings();
		}


		/// <summary>
		/// レベルを選択した
		/// </summary>
		private void OnLevelSelected(object sender, MyEventArgs e)
		{
			currentLevel = e.Value;

			// Each level start counts as one try for the current user and is saved at once.
			userData[currentUser].TotalTry++;
			SaveSettings();

			ClearRecent();

			MakeQuestion();

			ChangeFade(ls, mp);

			answer.Clear();
			answer.Focus();
		}


		/// <summary>
		/// レベル選択をキャンセル
		/// </summary>
		private void OnLevelCanceled(object sender, EventArgs e)
		{
			ChangeFade(ls, us);
		}


		/// <summary>
		/// スクリーンが終わった
		/// </summary>
		private void OnScreenFinished(object sender, EventArgs e)
		{
			answer.Clear();
			answer.Focus();

			// Once true, hasError is not cleared here, so one wrong answer marks the whole
			// session.
			if (!hasError)
			{
				hasError = sender is PageNG;
			}

			// In a test every finished answer counts, right or wrong; in practice only an OK page
			// advances, and an NG page leaves the same question for another try. With FinishCount
			// starting at 1, the twentieth counted answer makes it 21, which exceeds 20 and ends
			// the session.
			if (IsTest)
			{
				FinishCount++;

				if (ClearLimit < FinishCount)
				{
					Clear();
				}
				else
				{
					MakeQuestion();
				}
			}
			else
			{
				if (sender is PageOK)
				{
					FinishCount++;

					if (ClearLimit < FinishCount)
					{
						Clear();
					}
					else
					{
						MakeQuestion();
					}
				}
			}
		}


		/// <summary>
		/// クリアかテスト不合格かシーンが終わった
		/// </summary>
		private void OnSceneFinished(object sender, EventArgs e)
		{
			// Returns to level selection after the clear or fail page; Clear has already reset the
			// counters.
			ChangeFade(mp, ls);
		}


		/// <summary>
		/// 「 レベルへ 」ボタンを押した
		/// </summary>
		private void OnLevel(object sender, RoutedEventArgs e)
		{
			// Leaving mid-session discards progress and the error flag.
			FinishCount = 1;
			hasError = false;

			ChangeFade(mp, ls);
		}


		/// <summary>
		/// 「 × 終了 」ボタンを押した
		/// </summary>
		private void OnClose(object sender, RoutedEventArgs e) { Close(); }

		#endregion


		/// <summary>
		/// 半角数字入力チェック
		/// </summary>
		private void OnAnswerPreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			// Typed text is accepted only if it occurs within the digit string, so a single
			// half-width digit passes and letters or full-width digits are rejected.
			e.Handled = !"0123456789".Contains(e.Text);
		}


		/// <summary>
		/// 計算問題を作る
		/// </summary>
		private void MakeQuestion()
		{
			int operand1 = 0;// 第１オペランド
			int operand2 = 0;// 第２オペランド
			string operator1 = string.Empty;// 演算子

			// Generation repeats until AddRecent accepts the operand pair, so a pair seen in the
			// last ten questions is redrawn. Random.Next excludes its upper bound, which the
			// ranges below rely on.
			do
			{
				switch (currentLevel)
				{
					// 1桁 + 1桁 （答えは１桁以内）
					case 0:
						// A sum of 2 to 8 is split into two positive parts, e.g. sum 5 and
						// operand1 3 give 3 + 2.
						rightAnswer = rnd.Next(2, 9);
						operand1 = rnd.Next(1, rightAnswer);
						operand2 = rightAnswer - operand1;
						operator1 = "+";
						break;

					// 1桁 + 1桁 （答えは2桁以内）
					case 1:
						rightAnswer = rnd.Next(10, 19);
						// operand1 runs from max(1, sum - 10) to 9; e.g. sum 13 allows 3 to 9, and
						// 5 yields 5 + 8.
						operand1 = rnd.Next(Math.Max(1, rightAnswer - 10), 10);
						operand2 = rightAnswer - operand1;
						operator1 = "+";
						break;

					// 2桁 + 1桁 （答えは2桁以内）
					case 2:
						rightAnswer = rnd.Next(20, 99);
						// Keeps operand2 between 1 and 9.
						operand1 = rnd.Next(rightAnswer - 9, rightAnswer);
						operand2 = rightAnswer - operand1;
						operator1 = "+";
						break;

					// 2桁 + 2桁 （答えは2桁以内）
					case 3:
						rightAnswer = rnd.Next(2, 99);
						operand1 = rnd.Next(1, rightAnswer);
						operand2 = rightAnswer - operand1;
						operator1 = "+";
						break;

					// 1桁 - 1桁 （答えは1桁以内）
					case 4:
						// operand2 is below operand1, so the answer is at least 1.
						operand1 = rnd.Next(2, 9);
						operand2 = rnd.Next(1, operand1);
						rightAnswer = operand1 - operand2;
						operator1 = "-";
						break;

					// 2桁 - 1桁 （答えは1桁以内）
					case 5:
						operand1 = rnd.Next(10, 19);
						operand2 = rnd.Next(1, 9);
						rightAnswer = operand1 - operand2;
						operator1 = "-";
						break;

					// 2桁 - 1桁 （答えは2桁以内）
					case 6:
						// operand2 is 10 up to operand1 - 1, keeping the answer positive.
						operand1 = rnd.Next(11, 99);
						operand2 = rnd.Next(10, operand1);
						rightAnswer = operand1 - operand2;
						operator1 = "-";
						break;

					// 2桁 - 2桁 （答えは2桁以内）
					case 7:
						operand1 = rnd.Next(2, 99);
						operand2 = rnd.Next(1, operand1);
						rightAnswer = operand1 - operand2;
						operator1 = "-";
						break;

					// 1桁 × 1桁 （指数あり、答えは1桁以内、中学１年に乗ったら不採用）
					case 8:
						operand1 = rnd.Next(1, 3);
						operand2 = rnd.Next(1, 9);
						rightAnswer = operand1 * operand2;
						operator1 = "×";
						break;

					// 1桁 × 1桁 （指数あり、答えは1桁以内、中学３年に乗ったら不採用）
					case 9:
						operand1 = rnd.Next(4, 6);
						operand2 = rnd.Next(1, 9);
						rightAnswer = operand1 * operand2;
						operator1 = "×";
						break;

					// 1桁 × 1桁 （指数あり、答えは2桁以内）
					case 10:
						operand1 = rnd.Next(7, 9);
						operand2 = rnd.Next(1, 9);
						rightAnswer = operand1 * operand2;
						operator1 = "×";
						break;

					// 1桁 × 1桁 （答えは2桁以内）
					case 11:
						operand1 = rnd.Next(1, 9);
						operand2 = rnd.Next(1, 9);
						rightAnswer = operand1 * operand2;
						operator1 = "×";
						break;

					// 1桁 ÷ 1桁 （答えは1桁以内）
					case 12:
						int[] ary = new int[] { 1, 1, 2, 1, 2, 2, 3, 1, 3, 3, 4, 1, 4, 2, 4, 4, 5, 1, 5, 5, 6, 1, 6, 2, 6, 3, 6, 6, 7, 1, 7, 7, 8, 1, 8, 2, 8, 4, 8, 8, 9, 1, 9, 3, 9, 9 };
						// The table holds dividend and divisor pairs read at index*2 and
						// index*2+1; index runs from 0 to ary.Length / 2 - 2 because Next excludes
						// its upper bound.
						int index = rnd.Next(0, ary.Length / 2 - 1);
						operand1 = ary[index * 2];
						operand2 = ary[index * 2 + 1];
						rightAnswer = operand1 / operand2;
						operator1 = "÷";
						break;

					// 2桁 ÷ 1桁 （答えは1桁以内）
					case 13:
						operand1 = 0;
						operand2 = rnd.Next(2, 9);
						// Redraws the quotient until the dividend has two digits; e.g. divisor 3
						// with quotient 2 gives 6 and is redrawn, quotient 4 gives 12.
						do { rightAnswer = rnd.Next(1, 9); operand1 = operand2 * rightAnswer; }
						while (operand1 < 10);
						operator1 = "÷";
						break;

					// 2桁 ÷ 1桁 （答えは2桁以内）
					case 14:
						operand1 = 5 * rnd.Next(10, 19);
						operand2 = 5 * rnd.Next(1, 9);
						// Dividend 50 to 90 and divisor 5 to 40, both multiples of 5; the dividend
						// is rebuilt from the truncated quotient so division is exact, e.g. 65 and
						// 15 give 4 and dividend 60.
						rightAnswer = operand1 / operand2;
						operand1 = operand2 * rightAnswer;
						operator1 = "÷";
						break;

					// 2桁 ÷ 2桁 （答えは2桁以内）
					case 15:
						// Divisor is 2 to operand1 - 2 and the dividend is rebuilt as divisor ×
						// quotient, e.g. 50 and 7 give 7 and 49; a quotient of 1 makes both
						// operands equal and is redrawn.
						do
						{
							operand1 = rnd.Next(4, 99);
							operand2 = rnd.Next(2, operand1 - 1);
							rightAnswer = operand1 / operand2;
							operand1 = operand2 * rightAnswer;
						}
						while (operand1 == operand2);
						operator1 = "÷";
						break;
				}
			}
			while (!AddRecent(operand1, operand2));

			// Shows text such as "3 + 2 ＝".
			question.Text = string.Format("{0} {1} {2} ＝", operand1, operator1, operand2);
		}


		/// <summary>
		/// クリアまたはテスト以外で不合格
		/// </summary>
		private void Clear()
		{
			// A test with any wrong answer fails without scoring; otherwise a test adds 1 to
			// TestScore and a practice adds 2, or 1 if any answer was wrong.
			if (IsTest && hasError)
			{
				failPage.Show();
			}
			else
			{
				clearPage.Show();

				// テストに合格
				if (IsTest) userData[currentUser].TestScore++;

				// 練習をクリア
				else userData[currentUser].PracticeScore += (hasError ? 1 : 2);

				SaveSettings();
			}

			// Resets the session for the next level choice.
			FinishCount = 1;
			hasError = false;
		}


		/// <summary>
		/// ユーザーデータを読み込む
		/// </summary>
		private void LoadSettings()
		{
			Properties.Settings setting = Properties.Settings.Default;

			// Each profile gets a number 1 to 3 with its saved name, try count, practice score and
			// test score.
			userData[0] = new Data(1, setting.User1, setting.user1Total, setting.user1Clear, setting.user1Score);
			userData[1] = new Data(2, setting.User2, setting.user2Total, setting.user2Clear, setting.user2Score);
			userData[2] = new Data(3, setting.User3, setting.user3Total, setting.user3Clear, setting.user3Score);
		}


		/// <summary>
		/// ユーザーデータを保存する
		/// </summary>
		private void SaveSettings()
		{
			Properties.Settings setting = Properties.Settings.Default;

			// Practice score goes to the userNClear setting and test score to userNScore.
			setting.User1 = userData[0].Name;
			setting.user1Total = userData[0].TotalTry;
			setting.user1Clear = userData[0].PracticeScore;
			setting.user1Score = userData[0].TestScore;

			setting.User2 = userData[1].Name;
			setting.user2Total = userData[1].TotalTry;
			setting.user2Clear = userData[1].PracticeScore;
			setting.user2Score = userData[1].TestScore;

			setting.User3 = userData[2].Name;
			setting.user3Total = userData[2].TotalTry;
			setting.user3Clear = userData[2].PracticeScore;
			setting.user3Score = userData[2].TestScore;

			setting.Save();
		}


		/// <summary>
		/// 指定要素を非表示にして、別の指定要素を表示する
		/// </summary>
		/// <param name="fadeOut">非表示にする要素</param>
		/// <param name="fadeIn">表示にする要素</param>
		private void ChangeFade(FrameworkElement fadeOut, FrameworkElement fadeIn)
		{
			// 新しいシーンを透明にして可視状態
			fadeIn.Opacity = 0.0;
			// Both animations run together for one second, the new element rising from 0 to 1
			// while the old falls to 0.
			fadeIn.Visibility = Visibility.Visible;

			// フェードインアニメーションを作る
			DoubleAnimation animeFadeIn = new DoubleAnimation(1.0, TimeSpan.FromSeconds(1.0));
			Storyboard.SetTarget(animeFadeIn, fadeIn);
			Storyboard.SetTargetProperty(animeFadeIn, new PropertyPath("Opacity"));

			// フェードアウトアニメーションを作る
			DoubleAnimation animeFadeOut = new DoubleAnimation(0.0, TimeSpan.FromSeconds(1.0));
			Storyboard.SetTarget(animeFadeOut, fadeOut);
			Storyboard.SetTargetProperty(animeFadeOut, new PropertyPath("Opacity"));

			// 合成
			Storyboard anime = new Storyboard();
			anime.Children.Add(animeFadeIn);
			anime.Children.Add(animeFadeOut);

			// アニメーションが終わったら非表示
			anime.Completed += (s, e) =>
			{
				// Hidden keeps the element's layout space; its opacity is set back to 1 once
				// hidden.
				fadeOut.Visibility = Visibility.Hidden;
				fadeOut.Opacity = 1;
			};

			anime.Begin();
		}


		/// <summary>
		/// 直近の計算を記録する
		/// </summary>
		/// <param name="operand1"></param>
		/// <param name="operand2"></param>
		/// <returns>直近に同じ計算が無いか</returns>
		private bool AddRecent(int operand1, int operand2)
		{
			// Returns false on any match so MakeQuestion redraws; otherwise drops the oldest entry
			// when ten are stored and appends, keeping first-in-first-out order.
			if (_recentStack.Any(r => r.operand1 == operand1 && r.operand2 == operand2)) return false;

			if (_recentStack.Count >= _recentCount)
			{
				_recentStack.RemoveAt(0);
			}

			_recentStack.Add(new Recent() { operand1 = operand1, operand2 = operand2 });

			return true;
		}


		/// <summary>
		/// 直近の計算をクリアー
		/// </summary>
		private void ClearRecent()
		{
			_recentStack.Clear();
		}
	}
}
