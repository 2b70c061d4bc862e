/*
 * A Windows Forms arcade shooter in which one timer tick drives the whole game. Each tick moves
 * the ship by a step the key handlers set, moves four aliens along fixed rows with wraparound,
 * lets each alien randomly drop one bomb at a time, advances the bullet and bombs, and checks for
 * hits. Game state lives in form fields shared by these methods, with new_game and pause deciding
 * whether the tick body runs. init_game, reached from F2 or the menu, must run before play; it
 * resets the counters and calls reset_level, which places the sprites and ends the game when lives
 * reach zero. Clearing all four aliens raises the level, which speeds up aliens and bombs and
 * makes bombs more likely.
 */
namespace Star_Fighter
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	
	/// <summary>
	/// Holds all game state and sprites; the PictureBox controls are both what is drawn and the hit
	/// boxes, since collisions compare their Bounds.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox ship;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Horizontal pixels the ship moves per tick: 2 or -2 while an arrow key is held, and 0
		/// after KeyUp.
		/// </summary>
		int dx;				// for ship
		int newx, newy;
		/// <summary>
		/// True while a bullet is in flight; the tick only advances the bullet while this is set.
		/// </summary>
		bool fire_bullet = false;
		/// <summary>
		/// Bullet position is kept in these fields and pushed to the bullet control each tick.
		/// </summary>
		int newbullety, newbulletx; //for bullet
		int ax1, ax2, ax3, ax4;		//for aliens
		int level;
		/// <summary>
		/// Starting value for the top score, which is raised whenever score passes it.
		/// </summary>
		int topscore = 600;
		int score;
		int lives;
		/// <summary>
		/// True while the matching alien's bomb is falling; an alien cannot drop another bomb until
		/// its bomb control is hidden again.
		/// </summary>
		bool dropb1, dropb2, dropb3, dropb4;
		int b1x, b1y, b2x, b2y, b3x, b3y, b4x, b4y;
		bool new_game = false;
		bool pause = false;
		/// <summary>
		/// Set when the matching alien is shot, so reset_level keeps it hidden after a lost life;
		/// init_game and check_level clear them so all four return on a new game or level.
		/// </summary>
		bool d1, d2, d3, d4;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.PictureBox alien1;
		private System.Windows.Forms.PictureBox alien2;
		private System.Windows.Forms.PictureBox alien3;
		private System.Windows.Forms.PictureBox alien4;
		private System.Windows.Forms.Panel title;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label scorel;
		private System.Windows.Forms.Label levell;
		private System.Windows.Forms.Label livesl;
		private System.Windows.Forms.Label scorelbl;
		private System.Windows.Forms.Label levellbl;
		private System.Windows.Forms.Label liveslbl;
		private System.Windows.Forms.PictureBox bomb1;
		private System.Windows.Forms.PictureBox bomb2;
		private System.Windows.Forms.PictureBox bomb3;
		private System.Windows.Forms.PictureBox bomb4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label topscorelbl;
		private System.Windows.Forms.PictureBox bullet;
		

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit dispose are the designer container's components, the timer among
			// them, released.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.ship = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.scorel = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.bullet = new System.Windows.Forms.PictureBox();
			this.alien1 = new System.Windows.Forms.PictureBox();
			this.alien2 = new System.Windows.Forms.PictureBox();
			this.alien3 = new System.Windows.Forms.PictureBox();
			this.alien4 = new System.Windows.Forms.PictureBox();
			this.title = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.levell = new System.Windows.Forms.Label();
			this.livesl = new System.Windows.Forms.Label();
			this.scorelbl = new System.Windows.Forms.Label();
			this.levellbl = new System.Windows.Forms.Label();
			this.liveslbl = new System.Windows.Forms.Label();
			this.bomb1 = new System.Windows.Forms.PictureBox();
			this.bomb2 = new System.Windows.Forms.PictureBox();
			this.bomb3 = new System.Windows.Forms.PictureBox();
			this.bomb4 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.topscorelbl = new System.Windows.Forms.Label();
			this.title.SuspendLayout();
			this.SuspendLayout();
			// 
			// ship
			// 
			this.ship.BackColor = System.Drawing.Color.Black;
			this.ship.Image = ((System.Drawing.Image)(resources.GetObject("ship.Image")));
			this.ship.Location = new System.Drawing.Point(280, 352);
			this.ship.Name = "ship";
			this.ship.Size = new System.Drawing.Size(40, 48);
			this.ship.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.ship.TabIndex = 1;
			this.ship.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// scorel
			// 
			this.scorel.BackColor = System.Drawing.SystemColors.ControlText;
			this.scorel.ForeColor = System.Drawing.Color.Yellow;
			this.scorel.Location = new System.Drawing.Point(8, 8);
			this.scorel.Name = "scorel";
			this.scorel.Size = new System.Drawing.Size(48, 23);
			this.scorel.TabIndex = 2;
			this.scorel.Text = "Score :";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem3,
																					  this.menuItem4});
			this.menuItem1.Text = "File";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "New Game               F2";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "Quit                        ESC";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem5,
																					  this.menuItem6});
			this.menuItem2.Text = "Help";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Text = "How to play        F1";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Text = "About";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// bullet
			// 
			this.bullet.Image = ((System.Drawing.Image)(resources.GetObject("bullet.Image")));
			this.bullet.Location = new System.Drawing.Point(16, 368);
			this.bullet.Name = "bullet";
			this.bullet.Size = new System.Drawing.Size(16, 16);
			this.bullet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.bullet.TabIndex = 3;
			this.bullet.TabStop = false;
			this.bullet.Visible = false;
			// 
			// alien1
			// 
			this.alien1.Image = ((System.Drawing.Image)(resources.GetObject("alien1.Image")));
			this.alien1.Location = new System.Drawing.Point(272, 48);
			this.alien1.Name = "alien1";
			this.alien1.Size = new System.Drawing.Size(40, 40);
			this.alien1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.alien1.TabIndex = 4;
			this.alien1.TabStop = false;
			// 
			// alien2
			// 
			this.alien2.Image = ((System.Drawing.Image)(resources.GetObject("alien2.Image")));
			this.alien2.Location = new System.Drawing.Point(272, 96);
			this.alien2.Name = "alien2";
			this.alien2.Size = new System.Drawing.Size(40, 40);
			this.alien2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.alien2.TabIndex = 5;
			this.alien2.TabStop = false;
			// 
			// alien3
			// 
			this.alien3.Image = ((System.Drawing.Image)(resources.GetObject("alien3.Image")));
			this.alien3.Location = new System.Drawing.Point(272, 144);
			this.alien3.Name = "alien3";
			this.alien3.Size = new System.Drawing.Size(40, 40);
			this.alien3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.alien3.TabIndex = 6;
			this.alien3.TabStop = false;
			// 
			// alien4
			// 
			this.alien4.Image = ((System.Drawing.Image)(resources.GetObject("alien4.Image")));
			this.alien4.Location = new System.Drawing.Point(272, 192);
			this.alien4.Name = "alien4";
			this.alien4.Size = new System.Drawing.Size(40, 40);
			this.alien4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.alien4.TabIndex = 7;
			this.alien4.TabStop = false;
			// 
			// title
			// 
			this.title.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.title.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.label3,
																				this.label2,
																				this.label1,
																				this.pictureBox2,
																				this.pictureBox1});
			this.title.ForeColor = System.Drawing.Color.Yellow;
			this.title.Location = new System.Drawing.Point(128, 80);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(384, 192);
			this.title.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(128, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 32);
			this.label3.TabIndex = 4;
			this.label3.Text = "F2 - New Game   F1 - Help";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(192, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "by Sam Keller";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Yellow;
			this.label1.Location = new System.Drawing.Point(192, 88);
			this.label1.Name = "label1";
			this.label1.TabIndex = 2;
			this.label1.Text = "version 1.0";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(136, 8);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(240, 72);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(120, 176);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// levell
			// 
			this.levell.BackColor = System.Drawing.SystemColors.ControlText;
			this.levell.ForeColor = System.Drawing.Color.Yellow;
			this.levell.Location = new System.Drawing.Point(248, 8);
			this.levell.Name = "levell";
			this.levell.Size = new System.Drawing.Size(48, 23);
			this.levell.TabIndex = 9;
			this.levell.Text = "Level : ";
			// 
			// livesl
			// 
			this.livesl.BackColor = System.Drawing.SystemColors.ControlText;
			this.livesl.ForeColor = System.Drawing.Color.Yellow;
			this.livesl.Location = new System.Drawing.Point(512, 8);
			this.livesl.Name = "livesl";
			this.livesl.Size = new System.Drawing.Size(48, 23);
			this.livesl.TabIndex = 10;
			this.livesl.Text = "Lives : ";
			// 
			// scorelbl
			// 
			this.scorelbl.BackColor = System.Drawing.SystemColors.ControlText;
			this.scorelbl.ForeColor = System.Drawing.Color.Yellow;
			this.scorelbl.Location = new System.Drawing.Point(56, 8);
			this.scorelbl.Name = "scorelbl";
			this.scorelbl.Size = new System.Drawing.Size(48, 16);
			this.scorelbl.TabIndex = 11;
			// 
			// levellbl
			// 
			this.levellbl.BackColor = System.Drawing.SystemColors.ControlText;
			this.levellbl.ForeColor = System.Drawing.Color.Yellow;
			this.levellbl.Location = new System.Drawing.Point(296, 8);
			this.levellbl.Name = "levellbl";
			this.levellbl.Size = new System.Drawing.Size(48, 23);
			this.levellbl.TabIndex = 12;
			// 
			// liveslbl
			// 
			this.liveslbl.BackColor = System.Drawing.SystemColors.ControlText;
			this.liveslbl.ForeColor = System.Drawing.Color.Yellow;
			this.liveslbl.Location = new System.Drawing.Point(568, 8);
			this.liveslbl.Name = "liveslbl";
			this.liveslbl.Size = new System.Drawing.Size(48, 23);
			this.liveslbl.TabIndex = 13;
			// 
			// bomb1
			// 
			this.bomb1.Image = ((System.Drawing.Image)(resources.GetObject("bomb1.Image")));
			this.bomb1.Location = new System.Drawing.Point(8, 120);
			this.bomb1.Name = "bomb1";
			this.bomb1.Size = new System.Drawing.Size(16, 16);
			this.bomb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.bomb1.TabIndex = 14;
			this.bomb1.TabStop = false;
			this.bomb1.Visible = false;
			// 
			// bomb2
			// 
			this.bomb2.Image = ((System.Drawing.Image)(resources.GetObject("bomb2.Image")));
			this.bomb2.Location = new System.Drawing.Point(8, 160);
			this.bomb2.Name = "bomb2";
			this.bomb2.Size = new System.Drawing.Size(16, 16);
			this.bomb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.bomb2.TabIndex = 15;
			this.bomb2.TabStop = false;
			this.bomb2.Visible = false;
			// 
			// bomb3
			// 
			this.bomb3.Image = ((System.Drawing.Image)(resources.GetObject("bomb3.Image")));
			this.bomb3.Location = new System.Drawing.Point(16, 208);
			this.bomb3.Name = "bomb3";
			this.bomb3.Size = new System.Drawing.Size(16, 16);
			this.bomb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.bomb3.TabIndex = 16;
			this.bomb3.TabStop = false;
			this.bomb3.Visible = false;
			// 
			// bomb4
			// 
			this.bomb4.Image = ((System.Drawing.Image)(resources.GetObject("bomb4.Image")));
			this.bomb4.Location = new System.Drawing.Point(16, 248);
			this.bomb4.Name = "bomb4";
			this.bomb4.Size = new System.Drawing.Size(16, 16);
			this.bomb4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.bomb4.TabIndex = 17;
			this.bomb4.TabStop = false;
			this.bomb4.Visible = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.ControlText;
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 16);
			this.label4.TabIndex = 18;
			this.label4.Text = "Top Score :";
			// 
			// topscorelbl
			// 
			this.topscorelbl.BackColor = System.Drawing.SystemColors.ControlText;
			this.topscorelbl.ForeColor = System.Drawing.Color.Yellow;
			this.topscorelbl.Location = new System.Drawing.Point(80, 24);
			this.topscorelbl.Name = "topscorelbl";
			this.topscorelbl.Size = new System.Drawing.Size(48, 23);
			this.topscorelbl.TabIndex = 19;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.BackColor = System.Drawing.SystemColors.ControlText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(616, 414);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.topscorelbl,
																		  this.label4,
																		  this.bomb4,
																		  this.bomb3,
																		  this.bomb2,
																		  this.bomb1,
																		  this.liveslbl,
																		  this.levellbl,
																		  this.scorelbl,
																		  this.livesl,
																		  this.levell,
																		  this.title,
																		  this.alien4,
																		  this.alien3,
																		  this.alien2,
																		  this.alien1,
																		  this.bullet,
																		  this.scorel,
																		  this.ship});
			this.MaximumSize = new System.Drawing.Size(624, 480);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Star Fighter 1.0";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
			this.title.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// ******************* MAIN BEGINS HERE ********************

		//this starts the program
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}//end main

		
		// ****************** LOCAL METHODS *************************

		//this starts a new game... 
		public void init_game()
		{
			// new_game lets the tick body run and allows Space to fire; hiding title removes the
			// splash panel.
			new_game = true;
			level = 1;
			lives = 3;
			score = 0;
			d1 = false;
			d2 = false;
			d3 = false;
			d4 = false;
			pause = false;
			title.Visible = false;
			// reset_level is called after lives is set to 3, so its game-over branch is not taken
			// here.
			reset_level();
		}//end init game
		
		//the main timer... controls movement of ship and aliens....
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The top score is refreshed on every tick, even while no game runs or the game is
			// paused.
			if (score > topscore)
				topscore = score;
			topscorelbl.Text = Convert.ToString(topscore);
			// Message boxes set pause before they show, so this body is skipped until reset_level
			// clears it.
			if(new_game && !pause)
			{
				newx = ship.Location.X + dx;
				newy = ship.Location.Y;
				
				//post score
				scorelbl.Text = Convert.ToString(score);
				levellbl.Text = Convert.ToString(level);
				liveslbl.Text = Convert.ToString(lives);

				// Keeps the ship's X within 0..574; Y never changes.
				if(newx > 574)
					newx = 574;
				if(newx < 0)
						newx = 0;
				Point NewShip = new Point(newx, newy);
				ship.Location = NewShip;

				// Order matters: aliens move and test the bullet at its previous position, then a
				// cleared wave or a bomb hit may reset the level before the bullet and bombs
				// advance.
				move_aliens();
				check_level();
				check_hit_by_bomb();

				if(fire_bullet)  //if bullet on screen move it..
				{	
					// The bullet climbs 2 pixels per tick, so from the ship's start Y of 352 it
					// reaches exactly 0 after 176 ticks, the only value the end test below
					// accepts.
					newbullety  -= 2;
					Point newbullet = new Point(newbulletx, newbullety);
					bullet.Location = newbullet;
					if(newbullety == 0) //if bullet goes to the top turn its visibilty off...
					{
						fire_bullet = false;
						bullet.Visible = false;
					}//end if
				}//end if
				if(dropb1)  //if bomb on screen move it down...
				{
					// Bombs fall 2 + level pixels per tick, e.g. 3 at level 1 and 7 at level 5,
					// and stop once below the form's full Height.
					b1y += 2 + level;
					Point newbomb = new Point(b1x, b1y);
					bomb1.Location = newbomb;
					if(b1y > Height)  //if it goes off screen turn visibilty off..
					{
						dropb1 = false;
						bomb1.Visible = false;
					}
				}//end if
				if(dropb2)
				{
					b2y += 2 + level;
					Point newbomb = new Point(b2x, b2y);
					bomb2.Location = newbomb;
					if(b2y > Height)
					{
						dropb2 = false;
						bomb2.Visible = false;
					}
				}//end if
				if(dropb3)
				{
					b3y += 2 + level;
					Point newbomb = new Point(b3x, b3y);
					bomb3.Location = newbomb;
					if(b3y > Height)
					{
						dropb3 = false;
						bomb3.Visible = false;
					}

				}//end if
				if(dropb4)
				{
					b4y += 2 + level;
					Point newbomb = new Point(b4x, b4y);
					bomb4.Location = newbomb;
					if(b4y > Height)
					{
						dropb4 = false;
						bomb4.Visible = false;
					}
				}//end if

			}//end if
		}//end method

		//checks if all aliens are destroyed....
		public void check_level()
		{
			// A wave is cleared when all four alien controls are hidden; clearing the d flags lets
			// reset_level show all four again at the new level.
			if(!alien1.Visible && !alien2.Visible && !alien3.Visible && !alien4.Visible)
			{
				level ++;
				d1 = false;
				d2 = false;
				d3 = false;
				d4 = false;
				pause = true;
				MessageBox.Show("Good Job! \nGet ready for level " + Convert.ToString(level) + "!", 
					"Level Completed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				reset_level();

			}//end if
		}//end method

		//fires the ship's bullets....
		public void fire_bullets()
		{
			//move bullet to location of ship...
			bullet.Location = ship.Location;
			// The bullet starts at the ship's top-left corner, not its centre.
			newbulletx = bullet.Location.X;
			newbullety = bullet.Location.Y;

			bullet.Visible = true;
		}//end method

		//drops bombs from aliens....
		public void drop_bomb(int who)
		{
			// Only values 1 to 4 do anything; each places that alien's bomb at the alien's
			// top-left corner and starts it falling.
			switch(who)
			{
				case(1):  //alien 1
					bomb1.Location = alien1.Location;
					b1x = alien1.Location.X;
					b1y = alien1.Location.Y;
					dropb1 = true;
					bomb1.Visible = true;
					break;
				case(2):
					bomb2.Location = alien2.Location;
					b2x = alien2.Location.X;
					b2y = alien2.Location.Y;
					dropb2 = true;
					bomb2.Visible = true;
					break;
				case(3):
					bomb3.Location = alien3.Location;
					b3x = alien3.Location.X;
					b3y = alien3.Location.Y;
					dropb3 = true;
					bomb3.Visible = true;
					break;
				case(4):
					bomb4.Location = alien4.Location;
					b4x = alien4.Location.X;
					b4y = alien4.Location.Y;
					dropb4 = true;
					bomb4.Visible = true;
					break;
				

			}//end switch

		}//end method

		//checks if ship has been hit by a bomb....
		private void check_hit_by_bomb()
		{
			Point p;
			// Bounds ignore Visible, so a hidden bomb still collides; this is why bombs that are
			// not falling are parked at the top left, away from the ship's row.
			if(bomb1.Bounds.IntersectsWith(ship.Bounds)||
				bomb2.Bounds.IntersectsWith(ship.Bounds)||
				bomb3.Bounds.IntersectsWith(ship.Bounds)||
				bomb4.Bounds.IntersectsWith(ship.Bounds))
			{
				ship.Visible = false;
				p = new Point(0, 0);
				bomb1.Location = p;
				bomb2.Location = p;
				bomb3.Location = p;
				bomb4.Location = p;
				// The lost life is posted at once; reset_level handles the case where it reaches
				// 0.
				lives--;
				liveslbl.Text = Convert.ToString(lives);
				pause = true;
				MessageBox.Show("OOOHHH!! That sucks!!! ");
				reset_level();
			}
		}//end method
	#region move alien stuff

		private void move_aliens()
		{
			move_alien1();
			move_alien2();
			move_alien3();
			move_alien4();
		}//end method

		//moves alien in row1 and checks if hit by bullet......
		private void move_alien1()
		{
			int drop;
			int ay;
			Random RandomNumber = new Random();
			//genrate random number so alien can drop bombs randomly....
			drop = RandomNumber.Next((400 - (level * 10)));
			ax1 = alien1.Location.X;
			ay = alien1.Location.Y;
			ax1 += level; //increment speed of alien according to level...
			// The wraparound tests the X from before the move: once past 570, the alien jumps back
			// to the left edge.
			if(alien1.Location.X > 570)
				ax1 = 0;
			if(drop == 1 && !bomb1.Visible && alien1.Visible) //if number hits and bomb not visible ,drop a bomb
			{
				drop_bomb(1);

			}//end if

			Point alien = new Point(ax1, ay);
			alien1.Location = alien;
			
			// The Visible test stops a hidden alien from scoring again; a hit hides the bullet,
			// adds 50 and marks the alien destroyed.
			if(alien1.Bounds.IntersectsWith(bullet.Bounds) && alien1.Visible) //hit by bullet???
			{
				//yes..
				alien1.Visible = false;
				bullet.Visible = false;
				newbullety = 0;
				score += 50;
				d1 = true;
			}//end if
		}//end method
		
		private void move_alien2()
		{
			int drop;
			int ay;
			Random RandomNumber = new Random();
			drop = RandomNumber.Next((400 - (level * 10)));
			ax2 = alien2.Location.X;
			ay = alien2.Location.Y;
			// Alien 2 moves left 1 + level pixels per tick and reappears at X 600 after passing
			// the left edge; its bomb drops on a draw of 2.
			ax2 -= 1 + level;
			if(alien2.Location.X < 0)
				ax2 = 600;
			if(drop == 2 && !bomb2.Visible && alien2.Visible)
			{
				drop_bomb(2);

			}//end if
			Point alien = new Point(ax2, ay);
			alien2.Location = alien;
			if(alien2.Bounds.IntersectsWith(bullet.Bounds) && alien2.Visible)
			{
				alien2.Visible = false;
				bullet.Visible = false;
				newbullety = 0;
				score += 50;
				d2 = true;
			}//end if
		}//end method
		private void move_alien3()
		{
			int drop;
			int ay;
			Random RandomNumber = new Random();
			// Alien 3's bound shrinks by only 8 per level, e.g. 392 at level 1, and it moves right
			// 2 + level pixels per tick.
			drop = RandomNumber.Next((400 - (level * 8)));
			ax3 = alien3.Location.X;
			ay = alien3.Location.Y;
			ax3 += 2 + level;
			if(alien3.Location.X > 570)
				ax3 = 0;
			if(drop == 3 && !bomb3.Visible && alien3.Visible)
			{
				drop_bomb(3);

			}//end if
			Point alien = new Point(ax3, ay);
			alien3.Location = alien;
			if(alien3.Bounds.IntersectsWith(bullet.Bounds) && alien3.Visible)
			{
				alien3.Visible = false;
				bullet.Visible = false;
				newbullety = 0;
				score += 50;
				d3 = true;
			}//end if

		}//end method
		private void move_alien4()
		{
			int drop;
			int ay;
			Random RandomNumber = new Random();
			drop = RandomNumber.Next((400 - (level * 10)));
			ax4= alien4.Location.X;
			ay = alien4.Location.Y;
			// Alien 4 moves fastest, left 3 + level pixels per tick, e.g. 4 at level 1.
			ax4 -= 3 + level;
			if(alien4.Location.X < 0)
				ax4 = 600;
			if(drop == 4 && !bomb4.Visible && alien4.Visible)
			{
				drop_bomb(4);

			}//end if
				
			Point alien = new Point(ax4, ay);
			alien4.Location = alien;
			if(alien4.Bounds.IntersectsWith(bullet.Bounds) && alien4.Visible)
			{
				alien4.Visible = false;
				bullet.Visible = false;
				newbullety = 0;
				score += 50;
				d4 = true;
			}//end if
		}//end method

	#endregion

		//this resets the level in new game or after a level is completed....
		private void reset_level()
		{
			DialogResult result;
			// Start sides match each row's direction: rows 1 and 3 start at the left, and rows 2
			// and 4 start at X 550.
			Point restore = new Point(1, 48);
			alien1.Location = restore;
			// Aliens shot earlier in this level stay hidden; only the d flags decide which ones
			// return.
			if(!d1)
				alien1.Visible = true;
			restore = new Point(550, 96);
			alien2.Location = restore;
			if(!d2)
				alien2.Visible = true;
			restore = new Point(1, 144);
			alien3.Location = restore;
			if(!d3)
				alien3.Visible = true;
			restore = new Point(550, 192);
			alien4.Location = restore;
			if(!d4)
				alien4.Visible = true;
			restore = new Point(272,352);
			ship.Location = restore;
			ship.Visible = true;
			bomb1.Visible = false;
			bomb2.Visible = false;
			bomb3.Visible = false;
			bomb4.Visible = false;
			dropb1 = false;
			dropb2 = false;
			dropb3 = false;
			dropb4 = false;
			// The bombs' parking spot, kept clear of the ship for check_hit_by_bomb.
			restore = new Point(1, 48);
			bomb1.Location = restore;
			bomb2.Location = restore;
			bomb3.Location = restore;
			bomb4.Location = restore;
			bullet.Visible = false;
			pause = false;
			
			// Game over is decided here, after a lost life has been counted. Clearing new_game
			// stops the tick body and Space firing; Yes starts a fresh game and No shows the title
			// panel again.
			if(lives == 0)
			{
				new_game = false;
				result = MessageBox.Show("G A M E   O V E R ! ! ! \nFinal Score : " + Convert.ToString(score) + "\nPlay Again?", 
					"Game Over", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(result == DialogResult.Yes)
					init_game();
				else
					title.Visible = true;
			}//end if
			
		}//end method

		//detects key events.....mostly to control ship
		private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			// The arrow keys set a step that holds until KeyUp; Escape exits, F2 restarts, F1
			// shows help and P toggles pause.
			switch(e.KeyCode)
			{
				case(System.Windows.Forms.Keys.Right):
					dx = 2;
					break;
				case(System.Windows.Forms.Keys.Left):
					dx = -2;
					break;
				case(System.Windows.Forms.Keys.Space):
					// Pressing Space while a bullet is in flight restarts it from the ship.
					if(new_game)	//bullets can only be fired while a game is running.....
					{
						fire_bullets();	//shoot bullet....
						fire_bullet = true;
					}

					break;
				case(System.Windows.Forms.Keys.Escape):
					System.Windows.Forms.Application.Exit();
					break;
				case(System.Windows.Forms.Keys.F2):
					init_game();
					break;
				case(System.Windows.Forms.Keys.F1):
					show_help();
					break;	
				case(System.Windows.Forms.Keys.P):
					// P toggles pause even with no game running, where it has no visible effect
					// because new_game already blocks the tick body.
					pause = !pause;
					break;


			}//end switch


		}//end key down

		//detects key up to return ship speed to 0....basically to stop ship from moving.....
		private void Form1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Releasing either arrow stops the ship, even if the other arrow is still held.
			switch(e.KeyCode)
			{
				case(System.Windows.Forms.Keys.Left):
					dx = 0;
					break;
				case(System.Windows.Forms.Keys.Right):
					dx = 0;
					break;

			}//end key up
		}//end method

		#region stuff for menus... pop-up boxes...

		//shows help dlg....
		public void show_help()
		{
			MessageBox.Show("Incase you haven't figured out already...\n" +
				"Press F2 key to start a new game. \nUse arrow keys to move ship." +
				" \nPress space bar to shoot. \n","How to play....", 
				MessageBoxButtons.OK, MessageBoxIcon.Question);
		}

		//opens new game
		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			this.init_game();
		}

		//quits game...
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}
		//about....
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Star Fighter v1.0\nby Sam Keller\nAKA - Comet Rider\n\n"
			+ "Created September 30, 2003 using Visual Studios.NET C# 2003\n"
			+ "Sprite Graphics STOLEN from Blitz2d 'Insectoids'. \n\n"
			+"Yeah thats right....I STOLE THEM!","About Star Fighter 1.0",
				MessageBoxButtons.OK, MessageBoxIcon.Information);

		}
		//show help...
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			this.show_help();
		}

		#endregion

	}//end form class
	
}//end namespace
