namespace nspv_Option
{
	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupSound = new System.Windows.Forms.GroupBox();
			this.labelBgmVol = new System.Windows.Forms.Label();
			this.numBgmVol = new System.Windows.Forms.NumericUpDown();
			this.labelSeVol = new System.Windows.Forms.Label();
			this.numSeVol = new System.Windows.Forms.NumericUpDown();
			this.groupReplay = new System.Windows.Forms.GroupBox();
			this.checkReplaySave = new System.Windows.Forms.CheckBox();
			this.labelFowardSpeed = new System.Windows.Forms.Label();
			this.numFowardSpeed = new System.Windows.Forms.NumericUpDown();
			this.groupDraw = new System.Windows.Forms.GroupBox();
			this.labelBlur = new System.Windows.Forms.Label();
			this.numBlur = new System.Windows.Forms.NumericUpDown();
			this.checkEffect = new System.Windows.Forms.CheckBox();
			this.checkVsync = new System.Windows.Forms.CheckBox();
			this.labelDrawdist = new System.Windows.Forms.Label();
			this.numDrawdist = new System.Windows.Forms.NumericUpDown();
			this.groupScreen = new System.Windows.Forms.GroupBox();
			this.labelWindowsize = new System.Windows.Forms.Label();
			this.numWindowsize = new System.Windows.Forms.NumericUpDown();
			this.labelRotate = new System.Windows.Forms.Label();
			this.numRotate = new System.Windows.Forms.NumericUpDown();
			this.checkQuickGameStart = new System.Windows.Forms.CheckBox();
			this.checkFrameInfo = new System.Windows.Forms.CheckBox();
			this.labelWaitbase = new System.Windows.Forms.Label();
			this.numWaitbase = new System.Windows.Forms.NumericUpDown();
			this.groupKeyConfig = new System.Windows.Forms.GroupBox();
			this.listKeyConfig = new System.Windows.Forms.ListBox();
			this.buttonSet = new System.Windows.Forms.Button();
			this.labelInput = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonDefault = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// groupSound
			// 
			this.groupSound.Controls.Add(this.numBgmVol);
			this.groupSound.Controls.Add(this.labelBgmVol);
			this.groupSound.Controls.Add(this.numSeVol);
			this.groupSound.Controls.Add(this.labelSeVol);
			this.groupSound.Location = new System.Drawing.Point(12, 12);
			this.groupSound.Name = "groupSound";
			this.groupSound.Size = new System.Drawing.Size(240, 76);
			this.groupSound.Text = "Sound";
			// 
			// labelBgmVol
			// 
			this.labelBgmVol.Location = new System.Drawing.Point(6, 21);
			this.labelBgmVol.Name = "labelBgmVol";
			this.labelBgmVol.Text = "BGM volume";
			// 
			// numBgmVol
			// 
			this.numBgmVol.Location = new System.Drawing.Point(110, 19);
			this.numBgmVol.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numBgmVol.Name = "numBgmVol";
			// 
			// labelSeVol
			// 
			this.labelSeVol.Location = new System.Drawing.Point(6, 47);
			this.labelSeVol.Name = "labelSeVol";
			this.labelSeVol.Text = "SE volume";
			// 
			// numSeVol
			// 
			this.numSeVol.Location = new System.Drawing.Point(110, 45);
			this.numSeVol.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numSeVol.Name = "numSeVol";
			// 
			// groupReplay
			// 
			this.groupReplay.Controls.Add(this.checkReplaySave);
			this.groupReplay.Controls.Add(this.numFowardSpeed);
			this.groupReplay.Controls.Add(this.labelFowardSpeed);
			this.groupReplay.Location = new System.Drawing.Point(12, 94);
			this.groupReplay.Name = "groupReplay";
			this.groupReplay.Size = new System.Drawing.Size(240, 76);
			this.groupReplay.Text = "Replay";
			// 
			// checkReplaySave
			// 
			this.checkReplaySave.AutoSize = true;
			this.checkReplaySave.Location = new System.Drawing.Point(6, 19);
			this.checkReplaySave.Name = "checkReplaySave";
			this.checkReplaySave.Text = "Save replays";
			// 
			// labelFowardSpeed
			// 
			this.labelFowardSpeed.Location = new System.Drawing.Point(6, 47);
			this.labelFowardSpeed.Name = "labelFowardSpeed";
			this.labelFowardSpeed.Text = "Forward speed";
			// 
			// numFowardSpeed
			// 
			this.numFowardSpeed.Location = new System.Drawing.Point(110, 45);
			this.numFowardSpeed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numFowardSpeed.Name = "numFowardSpeed";
			// 
			// groupDraw
			// 
			this.groupDraw.Controls.Add(this.numBlur);
			this.groupDraw.Controls.Add(this.labelBlur);
			this.groupDraw.Controls.Add(this.checkEffect);
			this.groupDraw.Controls.Add(this.checkVsync);
			this.groupDraw.Controls.Add(this.numDrawdist);
			this.groupDraw.Controls.Add(this.labelDrawdist);
			this.groupDraw.Location = new System.Drawing.Point(12, 176);
			this.groupDraw.Name = "groupDraw";
			this.groupDraw.Size = new System.Drawing.Size(240, 128);
			this.groupDraw.Text = "Draw";
			// 
			// labelBlur
			// 
			this.labelBlur.Location = new System.Drawing.Point(6, 21);
			this.labelBlur.Name = "labelBlur";
			this.labelBlur.Text = "Blur";
			// 
			// numBlur
			// 
			this.numBlur.Location = new System.Drawing.Point(110, 19);
			this.numBlur.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numBlur.Name = "numBlur";
			// 
			// checkEffect
			// 
			this.checkEffect.AutoSize = true;
			this.checkEffect.Location = new System.Drawing.Point(6, 45);
			this.checkEffect.Name = "checkEffect";
			this.checkEffect.Text = "Effect";
			// 
			// checkVsync
			// 
			this.checkVsync.AutoSize = true;
			this.checkVsync.Location = new System.Drawing.Point(6, 71);
			this.checkVsync.Name = "checkVsync";
			this.checkVsync.Text = "Vsync";
			// 
			// labelDrawdist
			// 
			this.labelDrawdist.Location = new System.Drawing.Point(6, 99);
			this.labelDrawdist.Name = "labelDrawdist";
			this.labelDrawdist.Text = "Draw distance";
			// 
			// numDrawdist
			// 
			this.numDrawdist.Location = new System.Drawing.Point(110, 97);
			this.numDrawdist.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numDrawdist.Name = "numDrawdist";
			// 
			// groupScreen
			// 
			this.groupScreen.Controls.Add(this.numWindowsize);
			this.groupScreen.Controls.Add(this.labelWindowsize);
			this.groupScreen.Controls.Add(this.numRotate);
			this.groupScreen.Controls.Add(this.labelRotate);
			this.groupScreen.Controls.Add(this.checkQuickGameStart);
			this.groupScreen.Controls.Add(this.checkFrameInfo);
			this.groupScreen.Controls.Add(this.numWaitbase);
			this.groupScreen.Controls.Add(this.labelWaitbase);
			this.groupScreen.Location = new System.Drawing.Point(258, 12);
			this.groupScreen.Name = "groupScreen";
			this.groupScreen.Size = new System.Drawing.Size(240, 154);
			this.groupScreen.Text = "Screen";
			// 
			// labelWindowsize
			// 
			this.labelWindowsize.Location = new System.Drawing.Point(6, 21);
			this.labelWindowsize.Name = "labelWindowsize";
			this.labelWindowsize.Text = "Window size";
			// 
			// numWindowsize
			// 
			this.numWindowsize.Location = new System.Drawing.Point(110, 19);
			this.numWindowsize.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numWindowsize.Name = "numWindowsize";
			// 
			// labelRotate
			// 
			this.labelRotate.Location = new System.Drawing.Point(6, 47);
			this.labelRotate.Name = "labelRotate";
			this.labelRotate.Text = "Rotate";
			// 
			// numRotate
			// 
			this.numRotate.Location = new System.Drawing.Point(110, 45);
			this.numRotate.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numRotate.Name = "numRotate";
			// 
			// checkQuickGameStart
			// 
			this.checkQuickGameStart.AutoSize = true;
			this.checkQuickGameStart.Location = new System.Drawing.Point(6, 71);
			this.checkQuickGameStart.Name = "checkQuickGameStart";
			this.checkQuickGameStart.Text = "Quick game start";
			// 
			// checkFrameInfo
			// 
			this.checkFrameInfo.AutoSize = true;
			this.checkFrameInfo.Location = new System.Drawing.Point(6, 97);
			this.checkFrameInfo.Name = "checkFrameInfo";
			this.checkFrameInfo.Text = "Frame info";
			// 
			// labelWaitbase
			// 
			this.labelWaitbase.Location = new System.Drawing.Point(6, 125);
			this.labelWaitbase.Name = "labelWaitbase";
			this.labelWaitbase.Text = "Wait base";
			// 
			// numWaitbase
			// 
			this.numWaitbase.Location = new System.Drawing.Point(110, 123);
			this.numWaitbase.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			this.numWaitbase.Minimum = new decimal(new int[] { 128, 0, 0, -2147483648 });
			this.numWaitbase.Name = "numWaitbase";
			// 
			// groupKeyConfig
			// 
			this.groupKeyConfig.Controls.Add(this.labelInput);
			this.groupKeyConfig.Controls.Add(this.buttonSet);
			this.groupKeyConfig.Controls.Add(this.listKeyConfig);
			this.groupKeyConfig.Location = new System.Drawing.Point(504, 12);
			this.groupKeyConfig.Name = "groupKeyConfig";
			this.groupKeyConfig.Size = new System.Drawing.Size(240, 292);
			this.groupKeyConfig.Text = "Key config";
			// 
			// listKeyConfig
			// 
			this.listKeyConfig.Location = new System.Drawing.Point(6, 19);
			this.listKeyConfig.Name = "listKeyConfig";
			this.listKeyConfig.Size = new System.Drawing.Size(228, 173);
			// 
			// buttonSet
			// 
			this.buttonSet.Location = new System.Drawing.Point(6, 198);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Text = "Set";
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			// 
			// labelInput
			// 
			this.labelInput.Location = new System.Drawing.Point(6, 227);
			this.labelInput.Name = "labelInput";
			this.labelInput.Size = new System.Drawing.Size(228, 57);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(588, 310);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonDefault
			// 
			this.buttonDefault.Location = new System.Drawing.Point(669, 310);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Text = "Default";
			this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 16;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(756, 345);
			this.Controls.Add(this.buttonDefault);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupKeyConfig);
			this.Controls.Add(this.groupScreen);
			this.Controls.Add(this.groupDraw);
			this.Controls.Add(this.groupReplay);
			this.Controls.Add(this.groupSound);
			this.Name = "Form1";
			this.Text = "Option";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupSound;
		private System.Windows.Forms.Label labelBgmVol;
		private System.Windows.Forms.NumericUpDown numBgmVol;
		private System.Windows.Forms.Label labelSeVol;
		private System.Windows.Forms.NumericUpDown numSeVol;
		private System.Windows.Forms.GroupBox groupReplay;
		private System.Windows.Forms.CheckBox checkReplaySave;
		private System.Windows.Forms.Label labelFowardSpeed;
		private System.Windows.Forms.NumericUpDown numFowardSpeed;
		private System.Windows.Forms.GroupBox groupDraw;
		private System.Windows.Forms.Label labelBlur;
		private System.Windows.Forms.NumericUpDown numBlur;
		private System.Windows.Forms.CheckBox checkEffect;
		private System.Windows.Forms.CheckBox checkVsync;
		private System.Windows.Forms.Label labelDrawdist;
		private System.Windows.Forms.NumericUpDown numDrawdist;
		private System.Windows.Forms.GroupBox groupScreen;
		private System.Windows.Forms.Label labelWindowsize;
		private System.Windows.Forms.NumericUpDown numWindowsize;
		private System.Windows.Forms.Label labelRotate;
		private System.Windows.Forms.NumericUpDown numRotate;
		private System.Windows.Forms.CheckBox checkQuickGameStart;
		private System.Windows.Forms.CheckBox checkFrameInfo;
		private System.Windows.Forms.Label labelWaitbase;
		private System.Windows.Forms.NumericUpDown numWaitbase;
		private System.Windows.Forms.GroupBox groupKeyConfig;
		private System.Windows.Forms.ListBox listKeyConfig;
		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.Label labelInput;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonDefault;
		private System.Windows.Forms.Timer timer1;
	}
}
