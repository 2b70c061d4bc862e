/*
 * xUnit tests that drive the Star Fighter form through Game, a subclass that feeds keys straight
 * into OnKeyDown and OnKeyUp and runs the clock by calling the private timer1_Tick through
 * reflection. A 10 ms Windows Forms timer records each message box the game opens and closes it.
 * Each test builds its own Game in a using block and usually starts play with F2 or the menu. It
 * then ticks or plays until a condition holds and checks labels and controls found by name. Boxes
 * is the state the tests watch: a new entry marks a hit, a finished level or the end of the game.
 */
namespace Star_Fighter.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	// the real Form1, shown, with keys through its KeyDown and KeyUp events and its clock through timer1_Tick;
	// every box it opens is closed with Answer and kept in Boxes as "caption: text", the text read from Mono's message box form
	class Game : Form1
	{
		/// <summary>
		/// looked up once and shared by every Game; Tick calls it with the game as the sender.
		/// </summary>
		static readonly MethodInfo tick = typeof(Form1).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
		/// <summary>
		/// kept in the order the boxes opened, so a count taken before an action is the index of
		/// the next box.
		/// </summary>
		public readonly List<string> Boxes = new List<string>();
		/// <summary>
		/// read as each box is closed, so set it before the action that opens the box.
		/// </summary>
		public DialogResult Answer = DialogResult.OK;

		// Application.Exit leaves a quit message with the thread that first used Windows Forms, where it would end the next box:
		// that thread is this short one
		static Game()
		{
			// making the handle is the first use of Windows Forms; Join waits for it, so the
			// thread is finished before any Game exists.
			Thread first = new Thread(delegate () { using (Control control = new Control()) control.Handle.ToString(); });
			first.Start();
			first.Join();
		}

		public Game()
		{
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			// the timer runs on the test thread, and a box shown modally keeps pumping messages,
			// so boxes opened inside a key press or a tick still get closed.
			closer.Interval = 10;
			closer.Tick += delegate
			{
				// walks a copy, so forms that close meanwhile do not change the list being looped
				// over.
				foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
				{
					// only message box forms have this field; the game itself and any other form
					// give null and are passed over.
					FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					// a box that is answered but not yet closed still appears on the next 10 ms
					// tick; checking for None keeps it from being recorded twice.
					if (text != null && box.DialogResult == DialogResult.None)
					{
						Boxes.Add(box.Text + ": " + text.GetValue(box));
						box.DialogResult = Answer;
					}
				}
			};
			closer.Start();
			// stops the timer once the test's using block disposes the game.
			Disposed += delegate { closer.Dispose(); };
			Show();
		}

		/// <summary>
		/// the lookup returns null for an unknown name, so a misspelt name fails only where the
		/// control is used.
		/// </summary>
		public Control this[string name] { get { return Controls[name]; } }
		public string Label(string name) { return Controls[name].Text; }
		public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
		public void Release(Keys key) { OnKeyUp(new KeyEventArgs(key)); }
		/// <summary>
		/// both indexes count from zero, so Choose(0, 1) clicks the second item of the first menu.
		/// </summary>
		public void Choose(int menu, int item) { Menu.MenuItems[menu].MenuItems[item].PerformClick(); }

		// an alien drops a bomb at random only while its own is hidden: showing all four before each tick keeps them from it
		public void Tick(int times)
		{
			for (int i = 0; i < times; i++)
			{
				for (int n = 1; n <= 4; n++)
					this["bomb" + n].Visible = true;
				tick.Invoke(this, new object[] { this, EventArgs.Empty });
			}
		}

		// plays on, firing whenever no bullet is in the air, until done
		public void Play(Func<bool> done)
		{
			// a cap of 20000 ticks means that a condition which never holds ends in the failed
			// assert below rather than an endless loop.
			for (int i = 0; i < 20000 && !done(); i++)
			{
				if (!this["bullet"].Visible)
					Press(Keys.Space);
				Tick(1);
			}
			Assert.True(done());
		}

		// waits for an alien over the ship, has it drop its bomb and ticks until the ship is hit
		public void BombShip()
		{
			int who = 0, boxes = Boxes.Count;
			// who stays 0 if no visible alien lines up within 8 pixels of the ship in 2000 ticks.
			for (int i = 0; i < 2000 && who == 0; i++)
			{
				Tick(1);
				for (int n = 1; n <= 4; n++)
					if (this["alien" + n].Visible && Math.Abs(this["alien" + n].Left - this["ship"].Left) < 8)
						who = n;
			}
			drop_bomb(who);
			// the count of boxes taken before the drop rises once the closer has recorded the box
			// for the hit.
			for (int i = 0; i < 2000 && Boxes.Count == boxes; i++)
				Tick(1);
			Assert.Contains("That sucks", Boxes[boxes]);
		}

		public int Aliens()
		{
			int visible = 0;
			for (int n = 1; n <= 4; n++)
				if (this["alien" + n].Visible)
					visible++;
			return visible;
		}
	}

	/// <summary>
	/// each test disposes its own game, so its form and closer timer are gone even when an assert
	/// fails.
	/// </summary>
	public class GameTests
	{
		[Fact]
		public void Start_shows_the_title_and_top_score()
		{
			using (Game game = new Game())
			{
				Assert.True(game["title"].Visible);
				game.Tick(1);
				Assert.Equal("600", game.Label("topscorelbl"));
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void New_game_by_F2_or_menu(bool byKey)
		{
			using (Game game = new Game())
			{
				if (byKey)
					game.Press(Keys.F2);
				else
					game.Choose(0, 0);
				game.Tick(1);
				Assert.False(game["title"].Visible);
				// a new game starts at score 0, level 1 and 3 lives.
				Assert.Equal(new[] { "0", "1", "3" }, new[] { game.Label("scorelbl"), game.Label("levellbl"), game.Label("liveslbl") });
				Assert.Equal(4, game.Aliens());
			}
		}

		[Fact]
		public void Arrows_move_the_ship_within_the_screen()
		{
			using (Game game = new Game())
			{
				game.Press(Keys.F2);
				Control ship = game["ship"];
				game.Press(Keys.Right);
				game.Tick(1);
				// the ship starts at 272 and moves 2 pixels per tick while Right is held, so one
				// tick gives 274.
				Assert.Equal(274, ship.Left);
				game.Release(Keys.Right);
				game.Tick(1);
				Assert.Equal(274, ship.Left);
				game.Press(Keys.Left);
				game.Tick(1);
				Assert.Equal(272, ship.Left);
				game.Tick(200);
				// at 2 pixels per tick, 136 ticks reach 0 from 272, so the check after 200 ticks
				// shows the ship stopping at the left edge.
				Assert.Equal(0, ship.Left);
				game.Press(Keys.Right);
				game.Tick(400);
				// from 0 to 574 takes 287 ticks, fewer than 400, so this shows the stop at the
				// right edge.
				Assert.Equal(574, ship.Left);
			}
		}

		[Fact]
		public void Space_shoots_aliens_and_the_top_score_follows()
		{
			using (Game game = new Game())
			{
				Control bullet = game["bullet"];
				game.Press(Keys.Space);
				Assert.False(bullet.Visible);
				game.Press(Keys.F2);
				game.Press(Keys.Space);
				Assert.True(bullet.Visible);
				Assert.Equal(game["ship"].Location, bullet.Location);
				game.Tick(1);
				// the bullet starts at the ship's top of 352 and rises 2 pixels per tick.
				Assert.Equal(350, bullet.Top);
				game.Play(() => game.Aliens() == 3);
				game.Tick(1);
				Assert.Equal("50", game.Label("scorelbl"));
				Assert.Equal("600", game.Label("topscorelbl"));
				// an alien is worth 50, so 650 takes 13 hits across several levels. The top score
				// stays at 600 until the score passes it and survives the restart by F2.
				game.Play(() => game.Label("scorelbl") == "650");
				game.Tick(1);
				Assert.Equal("650", game.Label("topscorelbl"));
				game.Press(Keys.F2);
				game.Tick(1);
				Assert.Equal("0", game.Label("scorelbl"));
				Assert.Equal("650", game.Label("topscorelbl"));
			}
		}

		[Fact]
		public void Aliens_move_and_wrap_and_bombs_fall_off_the_bottom()
		{
			using (Game game = new Game())
			{
				game.Press(Keys.F2);
				// the horizontal move per tick of alien1 to alien4.
				int[] step = { 1, -2, 3, -4 };
				int[] x = new int[4];
				for (int n = 0; n < 4; n++)
					x[n] = game["alien" + (n + 1)].Left;
				game.Tick(1);
				for (int n = 0; n < 4; n++)
					Assert.Equal(x[n] + step[n], game["alien" + (n + 1)].Left);

				Control bomb = game["bomb1"];
				game.drop_bomb(1);
				Assert.Equal(game["alien1"].Location, bomb.Location);
				game.Tick(1);
				// the bomb falls 3 pixels per tick from the alien's position.
				Assert.Equal(game["alien1"].Location.Y + 3, bomb.Top);
				for (int i = 0; i < 200 && bomb.Visible; i++)
					game.Tick(1);
				Assert.False(bomb.Visible);
				Assert.True(bomb.Top > game.Height);
				Assert.Equal("3", game.Label("liveslbl"));

				for (int n = 0; n < 4; n++)
				{
					Control alien = game["alien" + (n + 1)];
					// each alien is followed in turn until it passes the edge it moves toward. One
					// more tick then puts a right-moving alien at 0 and a left-moving one at 600.
					for (int i = 0; i < 700 && !(step[n] > 0 ? alien.Left > 570 : alien.Left < 0); i++)
						game.Tick(1);
					game.Tick(1);
					Assert.Equal(step[n] > 0 ? 0 : 600, alien.Left);
				}
			}
		}

		[Fact]
		public void A_bomb_costs_one_life_and_shot_aliens_stay_gone()
		{
			using (Game game = new Game())
			{
				game.Press(Keys.F2);
				// one alien is shot first, so the test can check that it stays gone after the ship
				// is hit.
				game.Play(() => game.Aliens() == 3);
				game.BombShip();
				game.Tick(60);
				Assert.Single(game.Boxes);
				Assert.Equal("2", game.Label("liveslbl"));
				Assert.Equal(3, game.Aliens());
				Assert.True(game["ship"].Visible);
				// after the hit the ship is shown again at its starting point.
				Assert.Equal(new Point(272, 352), game["ship"].Location);
			}
		}

		[Fact]
		public void Shooting_all_four_aliens_completes_the_level()
		{
			using (Game game = new Game())
			{
				game.Press(Keys.F2);
				game.Play(() => game.Boxes.Count > 0);
				Assert.StartsWith("Level Completed: ", game.Boxes[0]);
				Assert.Contains("level 2", game.Boxes[0]);
				game.Tick(1);
				Assert.Equal("2", game.Label("levellbl"));
				// four aliens at 50 each make 200.
				Assert.Equal("200", game.Label("scorelbl"));
				Assert.Equal(4, game.Aliens());
			}
		}

		[Theory]
		[InlineData(DialogResult.No)]
		[InlineData(DialogResult.Yes)]
		public void Losing_the_last_life_ends_the_game(DialogResult answer)
		{
			using (Game game = new Game())
			{
				game.Answer = answer;
				game.Press(Keys.F2);
				game.Play(() => game.Aliens() == 3);
				for (int life = 0; life < 3; life++)
					game.BombShip();
				// three "That sucks" boxes, one per BombShip, come before the game over box, and
				// the score is the 50 from the single alien shot.
				Assert.Equal(4, game.Boxes.Count);
				Assert.StartsWith("Game Over: ", game.Boxes[3]);
				Assert.Contains("Final Score : 50", game.Boxes[3]);
				game.Press(Keys.Right);
				game.Tick(1);
				if (answer == DialogResult.No)
				{
					// answering No returns to the title. There the ship ignores Right and Space
					// fires nothing.
					Assert.True(game["title"].Visible);
					Assert.Equal(272, game["ship"].Left);
					game.Press(Keys.Space);
					Assert.False(game["bullet"].Visible);
				}
				else
				{
					Assert.False(game["title"].Visible);
					Assert.Equal(new[] { "0", "3" }, new[] { game.Label("scorelbl"), game.Label("liveslbl") });
					Assert.Equal(4, game.Aliens());
				}
			}
		}

		[Fact]
		public void P_pauses_and_P_again_resumes()
		{
			using (Game game = new Game())
			{
				game.Press(Keys.F2);
				game.drop_bomb(1);
				game.Press(Keys.Space);
				game.Press(Keys.Right);
				game.Tick(1);
				// the ship, the four aliens, a bullet and a bomb are all in motion before the
				// pause.
				string[] moving = { "ship", "alien1", "alien2", "alien3", "alien4", "bullet", "bomb1" };
				List<Point> before = new List<Point>();
				foreach (string name in moving)
					before.Add(game[name].Location);
				game.Press(Keys.P);
				game.Tick(5);
				for (int i = 0; i < moving.Length; i++)
					Assert.Equal(before[i], game[moving[i]].Location);
				game.Press(Keys.P);
				game.Tick(1);
				for (int i = 0; i < moving.Length; i++)
					Assert.NotEqual(before[i], game[moving[i]].Location);
			}
		}

		[Fact]
		public void Help_and_about_boxes()
		{
			using (Game game = new Game())
			{
				game.Press(Keys.F1);
				game.Choose(1, 0);
				game.Choose(1, 1);
				Assert.Equal(3, game.Boxes.Count);
				Assert.StartsWith("How to play....: ", game.Boxes[0]);
				// F1 and the first item of the second menu open the same box.
				Assert.Equal(game.Boxes[0], game.Boxes[1]);
				Assert.StartsWith("About Star Fighter 1.0: ", game.Boxes[2]);
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Esc_or_menu_quits(bool byKey)
		{
			using (Game game = new Game())
			{
				if (byKey)
					game.Press(Keys.Escape);
				else
					game.Choose(0, 1);
				// either way of quitting disposes the game and leaves no form open.
				Assert.True(game.IsDisposed);
				Assert.Empty(Application.OpenForms);
			}
		}
	}
}
