namespace kurikaeshikun3
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRead = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemXGA = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTileOut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMoveLattice = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAboutLecture = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageDefault = new System.Windows.Forms.TabPage();
            this.buttonClearRepeat = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonMirror60N = new System.Windows.Forms.RadioButton();
            this.radioButtonRotation6 = new System.Windows.Forms.RadioButton();
            this.radioButtonMirror60 = new System.Windows.Forms.RadioButton();
            this.radioButtonRotation4 = new System.Windows.Forms.RadioButton();
            this.radioButtonMirror45N = new System.Windows.Forms.RadioButton();
            this.radioButtonMirror30N = new System.Windows.Forms.RadioButton();
            this.radioButtonMirror45 = new System.Windows.Forms.RadioButton();
            this.radioButtonRotation3 = new System.Windows.Forms.RadioButton();
            this.radioButtonMirror30 = new System.Windows.Forms.RadioButton();
            this.radioButtonRotation2 = new System.Windows.Forms.RadioButton();
            this.radioButtonMirrorHorizontal = new System.Windows.Forms.RadioButton();
            this.radioButtonRotation1 = new System.Windows.Forms.RadioButton();
            this.radioButtonMirrorVertical = new System.Windows.Forms.RadioButton();
            this.checkBoxMakeLattice = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxLattice = new System.Windows.Forms.ComboBox();
            this.pictureBoxRepeat = new System.Windows.Forms.PictureBox();
            this.tabPagePenrose = new System.Windows.Forms.TabPage();
            this.checkBoxPenroseMarker = new System.Windows.Forms.CheckBox();
            this.buttonChange = new System.Windows.Forms.Button();
            this.buttonClearPenrose = new System.Windows.Forms.Button();
            this.pictureBoxPenroseSample = new System.Windows.Forms.PictureBox();
            this.pictureBoxPenrose = new System.Windows.Forms.PictureBox();
            this.buttonColor = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPenSize = new System.Windows.Forms.NumericUpDown();
            this.buttonRed = new System.Windows.Forms.Button();
            this.buttonBlue = new System.Windows.Forms.Button();
            this.buttonGreen = new System.Windows.Forms.Button();
            this.buttonYellow = new System.Windows.Forms.Button();
            this.buttonOrange = new System.Windows.Forms.Button();
            this.buttonYellowGreen = new System.Windows.Forms.Button();
            this.buttonBrown = new System.Windows.Forms.Button();
            this.buttonPurple = new System.Windows.Forms.Button();
            this.buttonSkyblue = new System.Windows.Forms.Button();
            this.buttonPink = new System.Windows.Forms.Button();
            this.buttonBlack = new System.Windows.Forms.Button();
            this.buttonWhite = new System.Windows.Forms.Button();
            this.buttonColorSelect = new System.Windows.Forms.Button();
            this.radioButtonBrush = new System.Windows.Forms.RadioButton();
            this.radioButtonFill = new System.Windows.Forms.RadioButton();
            this.radioButtonLine = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonZoom = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonPaleBlue = new System.Windows.Forms.Button();
            this.buttonGray = new System.Windows.Forms.Button();
            this.buttonDarkYellowGreen = new System.Windows.Forms.Button();
            this.buttonTomato = new System.Windows.Forms.Button();
            this.buttonPeru = new System.Windows.Forms.Button();
            this.buttonFuchsia = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageDefault.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRepeat)).BeginInit();
            this.tabPagePenrose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPenroseSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPenrose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPenSize)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.EditToolStripMenuItem,
            this.ToolStripMenuItemOthers});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(717, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRead,
            this.ToolStripMenuItemSave,
            this.ToolStripMenuItemSaveAs,
            this.ToolStripMenuItemXGA,
            this.ToolStripMenuItemTileOut,
            this.ToolStripMenuItemPrint,
            this.ToolStripMenuItemQuit});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(51, 20);
            this.toolStripMenuItem1.Text = "ファイル";
            // 
            // ToolStripMenuItemRead
            // 
            this.ToolStripMenuItemRead.Name = "ToolStripMenuItemRead";
            this.ToolStripMenuItemRead.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ToolStripMenuItemRead.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemRead.Text = "読み込み";
            this.ToolStripMenuItemRead.Click += new System.EventHandler(this.ToolStripMenuItemRead_Click);
            // 
            // ToolStripMenuItemSave
            // 
            this.ToolStripMenuItemSave.Enabled = false;
            this.ToolStripMenuItemSave.Name = "ToolStripMenuItemSave";
            this.ToolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItemSave.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemSave.Text = "保存";
            this.ToolStripMenuItemSave.Click += new System.EventHandler(this.ToolStripMenuItemSave_Click);
            // 
            // ToolStripMenuItemSaveAs
            // 
            this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
            this.ToolStripMenuItemSaveAs.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemSaveAs.Text = "名前をつけて保存";
            this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            // 
            // ToolStripMenuItemXGA
            // 
            this.ToolStripMenuItemXGA.Enabled = false;
            this.ToolStripMenuItemXGA.Name = "ToolStripMenuItemXGA";
            this.ToolStripMenuItemXGA.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemXGA.Text = "ペンローズパターン出力(XGAサイズファイル)";
            this.ToolStripMenuItemXGA.Click += new System.EventHandler(this.ToolStripMenuItemXGA_Click);
            // 
            // ToolStripMenuItemTileOut
            // 
            this.ToolStripMenuItemTileOut.Name = "ToolStripMenuItemTileOut";
            this.ToolStripMenuItemTileOut.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemTileOut.Text = "タイル画像出力（ファイル、htmlファイル付き）";
            this.ToolStripMenuItemTileOut.Click += new System.EventHandler(this.ToolStripMenuItemTileOut_Click);
            // 
            // ToolStripMenuItemPrint
            // 
            this.ToolStripMenuItemPrint.Name = "ToolStripMenuItemPrint";
            this.ToolStripMenuItemPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.ToolStripMenuItemPrint.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemPrint.Text = "印刷";
            this.ToolStripMenuItemPrint.Click += new System.EventHandler(this.ToolStripMenuItemPrint_Click);
            // 
            // ToolStripMenuItemQuit
            // 
            this.ToolStripMenuItemQuit.Name = "ToolStripMenuItemQuit";
            this.ToolStripMenuItemQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.ToolStripMenuItemQuit.Size = new System.Drawing.Size(276, 22);
            this.ToolStripMenuItemQuit.Text = "終了";
            this.ToolStripMenuItemQuit.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemUndo,
            this.ToolStripMenuItemPaste});
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.EditToolStripMenuItem.Text = "編集";
            // 
            // ToolStripMenuItemUndo
            // 
            this.ToolStripMenuItemUndo.Name = "ToolStripMenuItemUndo";
            this.ToolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.ToolStripMenuItemUndo.Size = new System.Drawing.Size(155, 22);
            this.ToolStripMenuItemUndo.Text = "ひとつ戻る";
            this.ToolStripMenuItemUndo.Click += new System.EventHandler(this.ToolStripMenuItemUndo_Click);
            // 
            // ToolStripMenuItemPaste
            // 
            this.ToolStripMenuItemPaste.Name = "ToolStripMenuItemPaste";
            this.ToolStripMenuItemPaste.Size = new System.Drawing.Size(155, 22);
            this.ToolStripMenuItemPaste.Text = "クリップボード貼付";
            this.ToolStripMenuItemPaste.Click += new System.EventHandler(this.ToolStripMenuItemPaste_Click);
            // 
            // ToolStripMenuItemOthers
            // 
            this.ToolStripMenuItemOthers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMoveLattice,
            this.ToolStripMenuItemAboutLecture,
            this.ToolStripMenuItemAbout});
            this.ToolStripMenuItemOthers.Name = "ToolStripMenuItemOthers";
            this.ToolStripMenuItemOthers.Size = new System.Drawing.Size(48, 20);
            this.ToolStripMenuItemOthers.Text = "その他";
            // 
            // ToolStripMenuItemMoveLattice
            // 
            this.ToolStripMenuItemMoveLattice.Name = "ToolStripMenuItemMoveLattice";
            this.ToolStripMenuItemMoveLattice.Size = new System.Drawing.Size(175, 22);
            this.ToolStripMenuItemMoveLattice.Text = "格子移動表示";
            this.ToolStripMenuItemMoveLattice.Click += new System.EventHandler(this.moveRatticeToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemAboutLecture
            // 
            this.ToolStripMenuItemAboutLecture.Name = "ToolStripMenuItemAboutLecture";
            this.ToolStripMenuItemAboutLecture.Size = new System.Drawing.Size(175, 22);
            this.ToolStripMenuItemAboutLecture.Text = "このソフトを使った講義";
            this.ToolStripMenuItemAboutLecture.Click += new System.EventHandler(this.ToolStripMenuItemAboutLecture_Click);
            // 
            // ToolStripMenuItemAbout
            // 
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            this.ToolStripMenuItemAbout.Size = new System.Drawing.Size(175, 22);
            this.ToolStripMenuItemAbout.Text = "このソフトについて";
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageDefault);
            this.tabControl1.Controls.Add(this.tabPagePenrose);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(690, 450);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageDefault
            // 
            this.tabPageDefault.Controls.Add(this.buttonClearRepeat);
            this.tabPageDefault.Controls.Add(this.groupBox1);
            this.tabPageDefault.Controls.Add(this.checkBoxMakeLattice);
            this.tabPageDefault.Controls.Add(this.label3);
            this.tabPageDefault.Controls.Add(this.comboBoxLattice);
            this.tabPageDefault.Controls.Add(this.pictureBoxRepeat);
            this.tabPageDefault.Location = new System.Drawing.Point(4, 21);
            this.tabPageDefault.Name = "tabPageDefault";
            this.tabPageDefault.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDefault.Size = new System.Drawing.Size(682, 425);
            this.tabPageDefault.TabIndex = 0;
            this.tabPageDefault.Text = "周期的繰り返し";
            this.tabPageDefault.UseVisualStyleBackColor = true;
            // 
            // buttonClearRepeat
            // 
            this.buttonClearRepeat.Location = new System.Drawing.Point(83, 396);
            this.buttonClearRepeat.Name = "buttonClearRepeat";
            this.buttonClearRepeat.Size = new System.Drawing.Size(75, 23);
            this.buttonClearRepeat.TabIndex = 6;
            this.buttonClearRepeat.TabStop = false;
            this.buttonClearRepeat.Text = "消去";
            this.buttonClearRepeat.UseVisualStyleBackColor = true;
            this.buttonClearRepeat.Click += new System.EventHandler(this.buttonClearRepeat_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonMirror60N);
            this.groupBox1.Controls.Add(this.radioButtonRotation6);
            this.groupBox1.Controls.Add(this.radioButtonMirror60);
            this.groupBox1.Controls.Add(this.radioButtonRotation4);
            this.groupBox1.Controls.Add(this.radioButtonMirror45N);
            this.groupBox1.Controls.Add(this.radioButtonMirror30N);
            this.groupBox1.Controls.Add(this.radioButtonMirror45);
            this.groupBox1.Controls.Add(this.radioButtonRotation3);
            this.groupBox1.Controls.Add(this.radioButtonMirror30);
            this.groupBox1.Controls.Add(this.radioButtonRotation2);
            this.groupBox1.Controls.Add(this.radioButtonMirrorHorizontal);
            this.groupBox1.Controls.Add(this.radioButtonRotation1);
            this.groupBox1.Controls.Add(this.radioButtonMirrorVertical);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(175, 325);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 94);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "回転対称性・鏡像対称性";
            // 
            // radioButtonMirror60N
            // 
            this.radioButtonMirror60N.AutoSize = true;
            this.radioButtonMirror60N.Enabled = false;
            this.radioButtonMirror60N.Location = new System.Drawing.Point(409, 70);
            this.radioButtonMirror60N.Name = "radioButtonMirror60N";
            this.radioButtonMirror60N.Size = new System.Drawing.Size(59, 17);
            this.radioButtonMirror60N.TabIndex = 8;
            this.radioButtonMirror60N.Text = "-60度";
            this.radioButtonMirror60N.UseVisualStyleBackColor = true;
            // 
            // radioButtonRotation6
            // 
            this.radioButtonRotation6.AutoSize = true;
            this.radioButtonRotation6.Enabled = false;
            this.radioButtonRotation6.Location = new System.Drawing.Point(116, 70);
            this.radioButtonRotation6.Name = "radioButtonRotation6";
            this.radioButtonRotation6.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRotation6.TabIndex = 4;
            this.radioButtonRotation6.Text = "六回対称";
            this.radioButtonRotation6.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirror60
            // 
            this.radioButtonMirror60.AutoSize = true;
            this.radioButtonMirror60.Enabled = false;
            this.radioButtonMirror60.Location = new System.Drawing.Point(409, 47);
            this.radioButtonMirror60.Name = "radioButtonMirror60";
            this.radioButtonMirror60.Size = new System.Drawing.Size(56, 17);
            this.radioButtonMirror60.TabIndex = 7;
            this.radioButtonMirror60.Text = " 60度";
            this.radioButtonMirror60.UseVisualStyleBackColor = true;
            // 
            // radioButtonRotation4
            // 
            this.radioButtonRotation4.AutoSize = true;
            this.radioButtonRotation4.Location = new System.Drawing.Point(116, 47);
            this.radioButtonRotation4.Name = "radioButtonRotation4";
            this.radioButtonRotation4.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRotation4.TabIndex = 3;
            this.radioButtonRotation4.Text = "四回対称";
            this.radioButtonRotation4.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirror45N
            // 
            this.radioButtonMirror45N.AutoSize = true;
            this.radioButtonMirror45N.Location = new System.Drawing.Point(351, 70);
            this.radioButtonMirror45N.Name = "radioButtonMirror45N";
            this.radioButtonMirror45N.Size = new System.Drawing.Size(59, 17);
            this.radioButtonMirror45N.TabIndex = 4;
            this.radioButtonMirror45N.Text = "-45度";
            this.radioButtonMirror45N.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirror30N
            // 
            this.radioButtonMirror30N.AutoSize = true;
            this.radioButtonMirror30N.Enabled = false;
            this.radioButtonMirror30N.Location = new System.Drawing.Point(293, 70);
            this.radioButtonMirror30N.Name = "radioButtonMirror30N";
            this.radioButtonMirror30N.Size = new System.Drawing.Size(59, 17);
            this.radioButtonMirror30N.TabIndex = 6;
            this.radioButtonMirror30N.Text = "-30度";
            this.radioButtonMirror30N.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirror45
            // 
            this.radioButtonMirror45.AutoSize = true;
            this.radioButtonMirror45.Location = new System.Drawing.Point(351, 47);
            this.radioButtonMirror45.Name = "radioButtonMirror45";
            this.radioButtonMirror45.Size = new System.Drawing.Size(56, 17);
            this.radioButtonMirror45.TabIndex = 3;
            this.radioButtonMirror45.Text = " 45度";
            this.radioButtonMirror45.UseVisualStyleBackColor = true;
            // 
            // radioButtonRotation3
            // 
            this.radioButtonRotation3.AutoSize = true;
            this.radioButtonRotation3.Enabled = false;
            this.radioButtonRotation3.Location = new System.Drawing.Point(20, 70);
            this.radioButtonRotation3.Name = "radioButtonRotation3";
            this.radioButtonRotation3.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRotation3.TabIndex = 2;
            this.radioButtonRotation3.Text = "三回対称";
            this.radioButtonRotation3.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirror30
            // 
            this.radioButtonMirror30.AutoSize = true;
            this.radioButtonMirror30.Enabled = false;
            this.radioButtonMirror30.Location = new System.Drawing.Point(293, 47);
            this.radioButtonMirror30.Name = "radioButtonMirror30";
            this.radioButtonMirror30.Size = new System.Drawing.Size(56, 17);
            this.radioButtonMirror30.TabIndex = 5;
            this.radioButtonMirror30.Text = " 30度";
            this.radioButtonMirror30.UseVisualStyleBackColor = true;
            // 
            // radioButtonRotation2
            // 
            this.radioButtonRotation2.AutoSize = true;
            this.radioButtonRotation2.Location = new System.Drawing.Point(20, 47);
            this.radioButtonRotation2.Name = "radioButtonRotation2";
            this.radioButtonRotation2.Size = new System.Drawing.Size(77, 17);
            this.radioButtonRotation2.TabIndex = 1;
            this.radioButtonRotation2.Text = "二回対称";
            this.radioButtonRotation2.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirrorHorizontal
            // 
            this.radioButtonMirrorHorizontal.AutoSize = true;
            this.radioButtonMirrorHorizontal.Location = new System.Drawing.Point(236, 70);
            this.radioButtonMirrorHorizontal.Name = "radioButtonMirrorHorizontal";
            this.radioButtonMirrorHorizontal.Size = new System.Drawing.Size(51, 17);
            this.radioButtonMirrorHorizontal.TabIndex = 2;
            this.radioButtonMirrorHorizontal.Text = "水平";
            this.radioButtonMirrorHorizontal.UseVisualStyleBackColor = true;
            // 
            // radioButtonRotation1
            // 
            this.radioButtonRotation1.AutoSize = true;
            this.radioButtonRotation1.Checked = true;
            this.radioButtonRotation1.Location = new System.Drawing.Point(20, 23);
            this.radioButtonRotation1.Name = "radioButtonRotation1";
            this.radioButtonRotation1.Size = new System.Drawing.Size(198, 17);
            this.radioButtonRotation1.TabIndex = 0;
            this.radioButtonRotation1.TabStop = true;
            this.radioButtonRotation1.Text = "対称性無（一回対称・鏡像無し）";
            this.radioButtonRotation1.UseVisualStyleBackColor = true;
            // 
            // radioButtonMirrorVertical
            // 
            this.radioButtonMirrorVertical.AutoSize = true;
            this.radioButtonMirrorVertical.Location = new System.Drawing.Point(236, 47);
            this.radioButtonMirrorVertical.Name = "radioButtonMirrorVertical";
            this.radioButtonMirrorVertical.Size = new System.Drawing.Size(51, 17);
            this.radioButtonMirrorVertical.TabIndex = 1;
            this.radioButtonMirrorVertical.Text = "垂直";
            this.radioButtonMirrorVertical.UseVisualStyleBackColor = true;
            // 
            // checkBoxMakeLattice
            // 
            this.checkBoxMakeLattice.AutoSize = true;
            this.checkBoxMakeLattice.Checked = true;
            this.checkBoxMakeLattice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMakeLattice.Location = new System.Drawing.Point(37, 374);
            this.checkBoxMakeLattice.Name = "checkBoxMakeLattice";
            this.checkBoxMakeLattice.Size = new System.Drawing.Size(82, 16);
            this.checkBoxMakeLattice.TabIndex = 3;
            this.checkBoxMakeLattice.TabStop = false;
            this.checkBoxMakeLattice.Text = "格子の表示";
            this.checkBoxMakeLattice.UseVisualStyleBackColor = true;
            this.checkBoxMakeLattice.CheckedChanged += new System.EventHandler(this.checkBoxMakeLattice_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(18, 325);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "繰り返しパターン";
            // 
            // comboBoxLattice
            // 
            this.comboBoxLattice.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxLattice.FormattingEnabled = true;
            this.comboBoxLattice.Items.AddRange(new object[] {
            "正方形",
            "正六角形",
            "横長長方形"});
            this.comboBoxLattice.Location = new System.Drawing.Point(37, 344);
            this.comboBoxLattice.Name = "comboBoxLattice";
            this.comboBoxLattice.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLattice.TabIndex = 1;
            this.comboBoxLattice.TabStop = false;
            this.comboBoxLattice.Text = "正方形";
            this.comboBoxLattice.SelectedIndexChanged += new System.EventHandler(this.comboBoxLattice_SelectedIndexChanged);
            // 
            // pictureBoxRepeat
            // 
            this.pictureBoxRepeat.BackColor = System.Drawing.Color.DarkSlateGray;
            this.pictureBoxRepeat.Location = new System.Drawing.Point(21, 9);
            this.pictureBoxRepeat.Name = "pictureBoxRepeat";
            this.pictureBoxRepeat.Size = new System.Drawing.Size(640, 310);
            this.pictureBoxRepeat.TabIndex = 0;
            this.pictureBoxRepeat.TabStop = false;
            this.pictureBoxRepeat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRepeat_MouseMove);
            this.pictureBoxRepeat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRepeat_MouseDown);
            this.pictureBoxRepeat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxRepeat_MouseUp);
            // 
            // tabPagePenrose
            // 
            this.tabPagePenrose.Controls.Add(this.checkBoxPenroseMarker);
            this.tabPagePenrose.Controls.Add(this.buttonChange);
            this.tabPagePenrose.Controls.Add(this.buttonClearPenrose);
            this.tabPagePenrose.Controls.Add(this.pictureBoxPenroseSample);
            this.tabPagePenrose.Controls.Add(this.pictureBoxPenrose);
            this.tabPagePenrose.Location = new System.Drawing.Point(4, 21);
            this.tabPagePenrose.Name = "tabPagePenrose";
            this.tabPagePenrose.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePenrose.Size = new System.Drawing.Size(682, 425);
            this.tabPagePenrose.TabIndex = 1;
            this.tabPagePenrose.Text = "ペンローズタイル";
            this.tabPagePenrose.UseVisualStyleBackColor = true;
            // 
            // checkBoxPenroseMarker
            // 
            this.checkBoxPenroseMarker.AutoSize = true;
            this.checkBoxPenroseMarker.Location = new System.Drawing.Point(29, 409);
            this.checkBoxPenroseMarker.Name = "checkBoxPenroseMarker";
            this.checkBoxPenroseMarker.Size = new System.Drawing.Size(121, 16);
            this.checkBoxPenroseMarker.TabIndex = 4;
            this.checkBoxPenroseMarker.TabStop = false;
            this.checkBoxPenroseMarker.Text = "境界連続ヒント作成";
            this.checkBoxPenroseMarker.UseVisualStyleBackColor = true;
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(87, 386);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(75, 23);
            this.buttonChange.TabIndex = 3;
            this.buttonChange.TabStop = false;
            this.buttonChange.Text = "パターン変更";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonClearPenrose
            // 
            this.buttonClearPenrose.Location = new System.Drawing.Point(12, 386);
            this.buttonClearPenrose.Name = "buttonClearPenrose";
            this.buttonClearPenrose.Size = new System.Drawing.Size(66, 23);
            this.buttonClearPenrose.TabIndex = 2;
            this.buttonClearPenrose.TabStop = false;
            this.buttonClearPenrose.Text = "タイル消去";
            this.buttonClearPenrose.UseVisualStyleBackColor = true;
            this.buttonClearPenrose.Click += new System.EventHandler(this.buttonClearPenrose_Click);
            // 
            // pictureBoxPenroseSample
            // 
            this.pictureBoxPenroseSample.BackColor = System.Drawing.Color.White;
            this.pictureBoxPenroseSample.Location = new System.Drawing.Point(168, 13);
            this.pictureBoxPenroseSample.Name = "pictureBoxPenroseSample";
            this.pictureBoxPenroseSample.Size = new System.Drawing.Size(500, 400);
            this.pictureBoxPenroseSample.TabIndex = 1;
            this.pictureBoxPenroseSample.TabStop = false;
            // 
            // pictureBoxPenrose
            // 
            this.pictureBoxPenrose.BackColor = System.Drawing.Color.White;
            this.pictureBoxPenrose.Location = new System.Drawing.Point(12, 13);
            this.pictureBoxPenrose.Name = "pictureBoxPenrose";
            this.pictureBoxPenrose.Size = new System.Drawing.Size(PICTURE_BOX_PENROSE_WIDTH, PICTURE_BOX_PENROSE_HEIGHT);
            this.pictureBoxPenrose.TabIndex = 0;
            this.pictureBoxPenrose.TabStop = false;
            this.pictureBoxPenrose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPenrose_MouseMove);
            this.pictureBoxPenrose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPenrose_MouseDown);
            this.pictureBoxPenrose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPenrose_MouseUp);
            // 
            // buttonColor
            // 
            this.buttonColor.BackColor = System.Drawing.Color.Red;
            this.buttonColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonColor.Location = new System.Drawing.Point(36, 50);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(41, 23);
            this.buttonColor.TabIndex = 2;
            this.buttonColor.TabStop = false;
            this.buttonColor.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(114, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "筆の太さ";
            // 
            // numericUpDownPenSize
            // 
            this.numericUpDownPenSize.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDownPenSize.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownPenSize.Location = new System.Drawing.Point(173, 29);
            this.numericUpDownPenSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownPenSize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownPenSize.Name = "numericUpDownPenSize";
            this.numericUpDownPenSize.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownPenSize.TabIndex = 5;
            this.numericUpDownPenSize.TabStop = false;
            this.numericUpDownPenSize.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // buttonRed
            // 
            this.buttonRed.BackColor = System.Drawing.Color.Red;
            this.buttonRed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRed.Location = new System.Drawing.Point(104, 19);
            this.buttonRed.Name = "buttonRed";
            this.buttonRed.Size = new System.Drawing.Size(16, 16);
            this.buttonRed.TabIndex = 6;
            this.buttonRed.TabStop = false;
            this.buttonRed.UseVisualStyleBackColor = false;
            this.buttonRed.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonRed_MouseUp);
            // 
            // buttonBlue
            // 
            this.buttonBlue.BackColor = System.Drawing.Color.Blue;
            this.buttonBlue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBlue.Location = new System.Drawing.Point(104, 62);
            this.buttonBlue.Name = "buttonBlue";
            this.buttonBlue.Size = new System.Drawing.Size(16, 16);
            this.buttonBlue.TabIndex = 7;
            this.buttonBlue.TabStop = false;
            this.buttonBlue.UseVisualStyleBackColor = false;
            this.buttonBlue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBlue_MouseUp);
            // 
            // buttonGreen
            // 
            this.buttonGreen.BackColor = System.Drawing.Color.Green;
            this.buttonGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGreen.Location = new System.Drawing.Point(104, 42);
            this.buttonGreen.Name = "buttonGreen";
            this.buttonGreen.Size = new System.Drawing.Size(16, 16);
            this.buttonGreen.TabIndex = 8;
            this.buttonGreen.TabStop = false;
            this.buttonGreen.UseVisualStyleBackColor = false;
            this.buttonGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonGreen_MouseUp);
            // 
            // buttonYellow
            // 
            this.buttonYellow.BackColor = System.Drawing.Color.Yellow;
            this.buttonYellow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonYellow.Location = new System.Drawing.Point(214, 19);
            this.buttonYellow.Name = "buttonYellow";
            this.buttonYellow.Size = new System.Drawing.Size(16, 16);
            this.buttonYellow.TabIndex = 9;
            this.buttonYellow.TabStop = false;
            this.buttonYellow.UseVisualStyleBackColor = false;
            this.buttonYellow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonYellow_MouseUp);
            // 
            // buttonOrange
            // 
            this.buttonOrange.BackColor = System.Drawing.Color.Orange;
            this.buttonOrange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOrange.Location = new System.Drawing.Point(148, 19);
            this.buttonOrange.Name = "buttonOrange";
            this.buttonOrange.Size = new System.Drawing.Size(16, 16);
            this.buttonOrange.TabIndex = 10;
            this.buttonOrange.TabStop = false;
            this.buttonOrange.UseVisualStyleBackColor = false;
            this.buttonOrange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonOrange_MouseUp);
            // 
            // buttonYellowGreen
            // 
            this.buttonYellowGreen.BackColor = System.Drawing.Color.Chartreuse;
            this.buttonYellowGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonYellowGreen.Location = new System.Drawing.Point(148, 42);
            this.buttonYellowGreen.Name = "buttonYellowGreen";
            this.buttonYellowGreen.Size = new System.Drawing.Size(16, 16);
            this.buttonYellowGreen.TabIndex = 15;
            this.buttonYellowGreen.TabStop = false;
            this.buttonYellowGreen.UseVisualStyleBackColor = false;
            this.buttonYellowGreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonYellowGreen_MouseUp);
            // 
            // buttonBrown
            // 
            this.buttonBrown.BackColor = System.Drawing.Color.SaddleBrown;
            this.buttonBrown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrown.Location = new System.Drawing.Point(170, 19);
            this.buttonBrown.Name = "buttonBrown";
            this.buttonBrown.Size = new System.Drawing.Size(16, 16);
            this.buttonBrown.TabIndex = 14;
            this.buttonBrown.TabStop = false;
            this.buttonBrown.UseVisualStyleBackColor = false;
            this.buttonBrown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBrown_MouseUp);
            // 
            // buttonPurple
            // 
            this.buttonPurple.BackColor = System.Drawing.Color.Purple;
            this.buttonPurple.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPurple.Location = new System.Drawing.Point(170, 42);
            this.buttonPurple.Name = "buttonPurple";
            this.buttonPurple.Size = new System.Drawing.Size(16, 16);
            this.buttonPurple.TabIndex = 13;
            this.buttonPurple.TabStop = false;
            this.buttonPurple.UseVisualStyleBackColor = false;
            this.buttonPurple.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPurple_MouseUp);
            // 
            // buttonSkyblue
            // 
            this.buttonSkyblue.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.buttonSkyblue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSkyblue.Location = new System.Drawing.Point(126, 62);
            this.buttonSkyblue.Name = "buttonSkyblue";
            this.buttonSkyblue.Size = new System.Drawing.Size(16, 16);
            this.buttonSkyblue.TabIndex = 12;
            this.buttonSkyblue.TabStop = false;
            this.buttonSkyblue.UseVisualStyleBackColor = false;
            this.buttonSkyblue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSkyblue_MouseUp);
            // 
            // buttonPink
            // 
            this.buttonPink.BackColor = System.Drawing.Color.Pink;
            this.buttonPink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPink.Location = new System.Drawing.Point(214, 41);
            this.buttonPink.Name = "buttonPink";
            this.buttonPink.Size = new System.Drawing.Size(16, 16);
            this.buttonPink.TabIndex = 11;
            this.buttonPink.TabStop = false;
            this.buttonPink.UseVisualStyleBackColor = false;
            this.buttonPink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPink_MouseUp);
            // 
            // buttonBlack
            // 
            this.buttonBlack.BackColor = System.Drawing.Color.Black;
            this.buttonBlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBlack.Location = new System.Drawing.Point(170, 63);
            this.buttonBlack.Name = "buttonBlack";
            this.buttonBlack.Size = new System.Drawing.Size(16, 16);
            this.buttonBlack.TabIndex = 17;
            this.buttonBlack.TabStop = false;
            this.buttonBlack.UseVisualStyleBackColor = false;
            this.buttonBlack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonBlack_MouseUp);
            // 
            // buttonWhite
            // 
            this.buttonWhite.BackColor = System.Drawing.Color.SeaShell;
            this.buttonWhite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWhite.Location = new System.Drawing.Point(214, 63);
            this.buttonWhite.Name = "buttonWhite";
            this.buttonWhite.Size = new System.Drawing.Size(16, 16);
            this.buttonWhite.TabIndex = 16;
            this.buttonWhite.TabStop = false;
            this.buttonWhite.UseVisualStyleBackColor = false;
            this.buttonWhite.Click += new System.EventHandler(this.buttonWhite_Click);
            // 
            // buttonColorSelect
            // 
            this.buttonColorSelect.Location = new System.Drawing.Point(12, 21);
            this.buttonColorSelect.Name = "buttonColorSelect";
            this.buttonColorSelect.Size = new System.Drawing.Size(83, 23);
            this.buttonColorSelect.TabIndex = 18;
            this.buttonColorSelect.TabStop = false;
            this.buttonColorSelect.Text = "カラーピッカー";
            this.buttonColorSelect.UseVisualStyleBackColor = true;
            this.buttonColorSelect.Click += new System.EventHandler(this.buttonColorSelect_Click);
            // 
            // radioButtonBrush
            // 
            this.radioButtonBrush.AutoSize = true;
            this.radioButtonBrush.Checked = true;
            this.radioButtonBrush.Location = new System.Drawing.Point(25, 19);
            this.radioButtonBrush.Name = "radioButtonBrush";
            this.radioButtonBrush.Size = new System.Drawing.Size(38, 17);
            this.radioButtonBrush.TabIndex = 19;
            this.radioButtonBrush.TabStop = true;
            this.radioButtonBrush.Text = "筆";
            this.radioButtonBrush.UseVisualStyleBackColor = true;
            this.radioButtonBrush.CheckedChanged += new System.EventHandler(this.radioButtonBrush_CheckedChanged);
            // 
            // radioButtonFill
            // 
            this.radioButtonFill.AutoSize = true;
            this.radioButtonFill.Location = new System.Drawing.Point(25, 63);
            this.radioButtonFill.Name = "radioButtonFill";
            this.radioButtonFill.Size = new System.Drawing.Size(76, 17);
            this.radioButtonFill.TabIndex = 20;
            this.radioButtonFill.Text = "塗りつぶし";
            this.radioButtonFill.UseVisualStyleBackColor = true;
            this.radioButtonFill.CheckedChanged += new System.EventHandler(this.radioButtonFill_CheckedChanged);
            // 
            // radioButtonLine
            // 
            this.radioButtonLine.AutoSize = true;
            this.radioButtonLine.Location = new System.Drawing.Point(25, 41);
            this.radioButtonLine.Name = "radioButtonLine";
            this.radioButtonLine.Size = new System.Drawing.Size(83, 17);
            this.radioButtonLine.TabIndex = 21;
            this.radioButtonLine.Text = "直線ツール";
            this.radioButtonLine.UseVisualStyleBackColor = true;
            this.radioButtonLine.CheckedChanged += new System.EventHandler(this.radioButtonLine_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonZoom);
            this.groupBox3.Controls.Add(this.radioButtonBrush);
            this.groupBox3.Controls.Add(this.radioButtonFill);
            this.groupBox3.Controls.Add(this.radioButtonLine);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.numericUpDownPenSize);
            this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(37, 484);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(251, 84);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "描画ツール";
            // 
            // radioButtonZoom
            // 
            this.radioButtonZoom.AutoSize = true;
            this.radioButtonZoom.Location = new System.Drawing.Point(153, 63);
            this.radioButtonZoom.Name = "radioButtonZoom";
            this.radioButtonZoom.Size = new System.Drawing.Size(92, 17);
            this.radioButtonZoom.TabIndex = 22;
            this.radioButtonZoom.Text = "ピクセル修正";
            this.radioButtonZoom.UseVisualStyleBackColor = true;
            this.radioButtonZoom.CheckedChanged += new System.EventHandler(this.radioButtonZoom_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonFuchsia);
            this.groupBox2.Controls.Add(this.buttonPeru);
            this.groupBox2.Controls.Add(this.buttonTomato);
            this.groupBox2.Controls.Add(this.buttonDarkYellowGreen);
            this.groupBox2.Controls.Add(this.buttonPaleBlue);
            this.groupBox2.Controls.Add(this.buttonGray);
            this.groupBox2.Controls.Add(this.buttonColorSelect);
            this.groupBox2.Controls.Add(this.buttonBlack);
            this.groupBox2.Controls.Add(this.buttonWhite);
            this.groupBox2.Controls.Add(this.buttonYellowGreen);
            this.groupBox2.Controls.Add(this.buttonBrown);
            this.groupBox2.Controls.Add(this.buttonPurple);
            this.groupBox2.Controls.Add(this.buttonSkyblue);
            this.groupBox2.Controls.Add(this.buttonPink);
            this.groupBox2.Controls.Add(this.buttonOrange);
            this.groupBox2.Controls.Add(this.buttonYellow);
            this.groupBox2.Controls.Add(this.buttonGreen);
            this.groupBox2.Controls.Add(this.buttonBlue);
            this.groupBox2.Controls.Add(this.buttonRed);
            this.groupBox2.Controls.Add(this.buttonColor);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(307, 484);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(236, 84);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "描画色";
            // 
            // buttonPaleBlue
            // 
            this.buttonPaleBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.buttonPaleBlue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPaleBlue.Location = new System.Drawing.Point(148, 62);
            this.buttonPaleBlue.Name = "buttonPaleBlue";
            this.buttonPaleBlue.Size = new System.Drawing.Size(16, 16);
            this.buttonPaleBlue.TabIndex = 20;
            this.buttonPaleBlue.TabStop = false;
            this.buttonPaleBlue.UseVisualStyleBackColor = false;
            this.buttonPaleBlue.Click += new System.EventHandler(this.buttonPaleBlue_Click);
            // 
            // buttonGray
            // 
            this.buttonGray.BackColor = System.Drawing.Color.Silver;
            this.buttonGray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonGray.Location = new System.Drawing.Point(192, 63);
            this.buttonGray.Name = "buttonGray";
            this.buttonGray.Size = new System.Drawing.Size(16, 16);
            this.buttonGray.TabIndex = 19;
            this.buttonGray.TabStop = false;
            this.buttonGray.UseVisualStyleBackColor = false;
            this.buttonGray.Click += new System.EventHandler(this.buttonGray_Click);
            // 
            // buttonDarkYellowGreen
            // 
            this.buttonDarkYellowGreen.BackColor = System.Drawing.Color.YellowGreen;
            this.buttonDarkYellowGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDarkYellowGreen.Location = new System.Drawing.Point(126, 42);
            this.buttonDarkYellowGreen.Name = "buttonDarkYellowGreen";
            this.buttonDarkYellowGreen.Size = new System.Drawing.Size(16, 16);
            this.buttonDarkYellowGreen.TabIndex = 21;
            this.buttonDarkYellowGreen.TabStop = false;
            this.buttonDarkYellowGreen.UseVisualStyleBackColor = false;
            this.buttonDarkYellowGreen.Click += new System.EventHandler(this.buttonDarkYellowGreen_Click);
            // 
            // buttonTomato
            // 
            this.buttonTomato.BackColor = System.Drawing.Color.Tomato;
            this.buttonTomato.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTomato.Location = new System.Drawing.Point(126, 19);
            this.buttonTomato.Name = "buttonTomato";
            this.buttonTomato.Size = new System.Drawing.Size(16, 16);
            this.buttonTomato.TabIndex = 22;
            this.buttonTomato.TabStop = false;
            this.buttonTomato.UseVisualStyleBackColor = false;
            this.buttonTomato.Click += new System.EventHandler(this.buttonTomato_Click);
            // 
            // buttonPeru
            // 
            this.buttonPeru.BackColor = System.Drawing.Color.Peru;
            this.buttonPeru.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPeru.Location = new System.Drawing.Point(192, 19);
            this.buttonPeru.Name = "buttonPeru";
            this.buttonPeru.Size = new System.Drawing.Size(16, 16);
            this.buttonPeru.TabIndex = 23;
            this.buttonPeru.TabStop = false;
            this.buttonPeru.UseVisualStyleBackColor = false;
            this.buttonPeru.Click += new System.EventHandler(this.buttonPeru_Click);
            // 
            // buttonFuchsia
            // 
            this.buttonFuchsia.BackColor = System.Drawing.Color.Fuchsia;
            this.buttonFuchsia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFuchsia.Location = new System.Drawing.Point(192, 41);
            this.buttonFuchsia.Name = "buttonFuchsia";
            this.buttonFuchsia.Size = new System.Drawing.Size(16, 16);
            this.buttonFuchsia.TabIndex = 24;
            this.buttonFuchsia.TabStop = false;
            this.buttonFuchsia.UseVisualStyleBackColor = false;
            this.buttonFuchsia.Click += new System.EventHandler(this.buttonFuchsia_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(717, 575);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "くりかえしくん３";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageDefault.ResumeLayout(false);
            this.tabPageDefault.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRepeat)).EndInit();
            this.tabPagePenrose.ResumeLayout(false);
            this.tabPagePenrose.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPenroseSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPenrose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPenSize)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
