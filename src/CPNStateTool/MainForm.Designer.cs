namespace CPNStateTool
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openNetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenStateSpaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.obnovitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.vytisknoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zobrazeníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.priblizitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oddalitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zobrazení11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.exportDoPNGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zobrazitReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.netOpener = new System.Windows.Forms.OpenFileDialog();
			this.reportSaver = new System.Windows.Forms.SaveFileDialog();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tlRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.tlUndo = new System.Windows.Forms.ToolStripButton();
			this.tlRedo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tlOddal = new System.Windows.Forms.ToolStripButton();
			this.tlPribliz = new System.Windows.Forms.ToolStripButton();
			this.tl11 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tlReport = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tlHelp = new System.Windows.Forms.ToolStripButton();
			this.mainDivisionSplitContainer = new System.Windows.Forms.SplitContainer();
			this.subdivisionSplitContainer = new System.Windows.Forms.SplitContainer();
			this.stateInfoTextBox = new System.Windows.Forms.TextBox();
			this.stateListListBox = new System.Windows.Forms.CheckedListBox();
			this.moveVert = new System.Windows.Forms.DBPanel();
			this.moveHoriz = new System.Windows.Forms.DBPanel();
			this.canvasPanel = new System.Windows.Forms.DBPanel();
			this.spaceOpener = new System.Windows.Forms.OpenFileDialog();
			this.spaceSaver = new System.Windows.Forms.SaveFileDialog();
			this.pictureSaver = new System.Windows.Forms.SaveFileDialog();
			this.menuMain.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainDivisionSplitContainer)).BeginInit();
			this.mainDivisionSplitContainer.Panel1.SuspendLayout();
			this.mainDivisionSplitContainer.Panel2.SuspendLayout();
			this.mainDivisionSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.subdivisionSplitContainer)).BeginInit();
			this.subdivisionSplitContainer.Panel1.SuspendLayout();
			this.subdivisionSplitContainer.Panel2.SuspendLayout();
			this.subdivisionSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileToolStripMenuItem,
									this.zobrazeníToolStripMenuItem,
									this.toolsToolStripMenuItem,
									this.helpToolStripMenuItem});
			this.menuMain.Location = new System.Drawing.Point(0, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.Size = new System.Drawing.Size(792, 24);
			this.menuMain.TabIndex = 0;
			this.menuMain.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.openNetToolStripMenuItem,
									this.OpenStateSpaceToolStripMenuItem,
									this.toolStripMenuItem1,
									this.toolStripSeparator,
									this.obnovitToolStripMenuItem,
									this.toolStripSeparator8,
									this.vytisknoutToolStripMenuItem,
									this.toolStripSeparator1,
									this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.fileToolStripMenuItem.Text = "&Soubor";
			// 
			// openNetToolStripMenuItem
			// 
			this.openNetToolStripMenuItem.Name = "openNetToolStripMenuItem";
			this.openNetToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.openNetToolStripMenuItem.Text = "Otevřít síť…";
			this.openNetToolStripMenuItem.Click += new System.EventHandler(this.loadNet_Click);
			// 
			// OpenStateSpaceToolStripMenuItem
			// 
			this.OpenStateSpaceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenStateSpaceToolStripMenuItem.Image")));
			this.OpenStateSpaceToolStripMenuItem.Name = "OpenStateSpaceToolStripMenuItem";
			this.OpenStateSpaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
									| System.Windows.Forms.Keys.O)));
			this.OpenStateSpaceToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.OpenStateSpaceToolStripMenuItem.Text = "Otevřít uložený prostor";
			this.OpenStateSpaceToolStripMenuItem.Click += new System.EventHandler(this.OpenSpace_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.toolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
			this.toolStripMenuItem1.Text = "Uložit prostor";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.SaveSpace_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(258, 6);
			// 
			// obnovitToolStripMenuItem
			// 
			this.obnovitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("obnovitToolStripMenuItem.Image")));
			this.obnovitToolStripMenuItem.Name = "obnovitToolStripMenuItem";
			this.obnovitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.obnovitToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.obnovitToolStripMenuItem.Text = "Přepočítat";
			this.obnovitToolStripMenuItem.Click += new System.EventHandler(this.Obnovit_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(258, 6);
			// 
			// vytisknoutToolStripMenuItem
			// 
			this.vytisknoutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vytisknoutToolStripMenuItem.Image")));
			this.vytisknoutToolStripMenuItem.Name = "vytisknoutToolStripMenuItem";
			this.vytisknoutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.vytisknoutToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.vytisknoutToolStripMenuItem.Text = "Vytisknout";
			this.vytisknoutToolStripMenuItem.Click += new System.EventHandler(this.VytisknoutToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(258, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
			this.exitToolStripMenuItem.Text = "&Konec";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.Exit_Click);
			// 
			// zobrazeníToolStripMenuItem
			// 
			this.zobrazeníToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.undoToolStripMenuItem,
									this.redoToolStripMenuItem,
									this.toolStripSeparator10,
									this.priblizitToolStripMenuItem,
									this.oddalitToolStripMenuItem,
									this.zobrazení11ToolStripMenuItem,
									this.toolStripSeparator9,
									this.exportDoPNGToolStripMenuItem});
			this.zobrazeníToolStripMenuItem.Name = "zobrazeníToolStripMenuItem";
			this.zobrazeníToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
			this.zobrazeníToolStripMenuItem.Text = "&Zobrazení";
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("undoToolStripMenuItem.Image")));
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.undoToolStripMenuItem.Text = "&Zpět";
			this.undoToolStripMenuItem.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("redoToolStripMenuItem.Image")));
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.redoToolStripMenuItem.Text = "Op&akovat";
			this.redoToolStripMenuItem.Click += new System.EventHandler(this.RedoToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(203, 6);
			// 
			// priblizitToolStripMenuItem
			// 
			this.priblizitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("priblizitToolStripMenuItem.Image")));
			this.priblizitToolStripMenuItem.Name = "priblizitToolStripMenuItem";
			this.priblizitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus)));
			this.priblizitToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.priblizitToolStripMenuItem.Text = "&Přiblížit";
			this.priblizitToolStripMenuItem.Click += new System.EventHandler(this.Priblizit_Click);
			// 
			// oddalitToolStripMenuItem
			// 
			this.oddalitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("oddalitToolStripMenuItem.Image")));
			this.oddalitToolStripMenuItem.Name = "oddalitToolStripMenuItem";
			this.oddalitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.OemMinus)));
			this.oddalitToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.oddalitToolStripMenuItem.Text = "&Oddálit";
			this.oddalitToolStripMenuItem.Click += new System.EventHandler(this.Oddalit_Click);
			// 
			// zobrazení11ToolStripMenuItem
			// 
			this.zobrazení11ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zobrazení11ToolStripMenuItem.Image")));
			this.zobrazení11ToolStripMenuItem.Name = "zobrazení11ToolStripMenuItem";
			this.zobrazení11ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
			this.zobrazení11ToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.zobrazení11ToolStripMenuItem.Text = "O&bnovit";
			this.zobrazení11ToolStripMenuItem.Click += new System.EventHandler(this.ResetView_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(203, 6);
			// 
			// exportDoPNGToolStripMenuItem
			// 
			this.exportDoPNGToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportDoPNGToolStripMenuItem.Image")));
			this.exportDoPNGToolStripMenuItem.Name = "exportDoPNGToolStripMenuItem";
			this.exportDoPNGToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.exportDoPNGToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.exportDoPNGToolStripMenuItem.Text = "&Export do PNG";
			this.exportDoPNGToolStripMenuItem.Click += new System.EventHandler(this.ExportDoPNGToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.zobrazitReportToolStripMenuItem,
									this.saveToolStripMenuItem,
									this.toolStripSeparator3,
									this.optionsToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
			this.toolsToolStripMenuItem.Text = "&Možnosti";
			// 
			// zobrazitReportToolStripMenuItem
			// 
			this.zobrazitReportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zobrazitReportToolStripMenuItem.Image")));
			this.zobrazitReportToolStripMenuItem.Name = "zobrazitReportToolStripMenuItem";
			this.zobrazitReportToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.zobrazitReportToolStripMenuItem.Text = "&Zobrazit report";
			this.zobrazitReportToolStripMenuItem.Click += new System.EventHandler(this.ZobrazitReport_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
									| System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.saveToolStripMenuItem.Text = "&Uložit report";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveReport_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("optionsToolStripMenuItem.Image")));
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.optionsToolStripMenuItem.Text = "&Předvolby";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.Options_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.contentsToolStripMenuItem,
									this.toolStripSeparator5,
									this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
			this.helpToolStripMenuItem.Text = "&Nápověda";
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("contentsToolStripMenuItem.Image")));
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			this.contentsToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.contentsToolStripMenuItem.Text = "&Obsah";
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.ContentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(123, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
			this.aboutToolStripMenuItem.Text = "&O aplikaci";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
			// 
			// netOpener
			// 
			this.netOpener.DefaultExt = "cpn";
			this.netOpener.Filter = "Soubory CPN|*.cpn";
			this.netOpener.InitialDirectory = "./";
			// 
			// reportSaver
			// 
			this.reportSaver.DefaultExt = "txt";
			this.reportSaver.Filter = "Text files|*.txt|All files|*";
			this.reportSaver.InitialDirectory = ".\\";
			// 
			// toolStrip1
			// 
			this.toolStrip1.AllowItemReorder = true;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tlRefresh,
									this.toolStripSeparator11,
									this.tlUndo,
									this.tlRedo,
									this.toolStripSeparator7,
									this.tlOddal,
									this.tlPribliz,
									this.tl11,
									this.toolStripSeparator6,
									this.tlReport,
									this.toolStripSeparator2,
									this.tlHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(792, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tlRefresh
			// 
			this.tlRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tlRefresh.Image")));
			this.tlRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlRefresh.Name = "tlRefresh";
			this.tlRefresh.Size = new System.Drawing.Size(23, 22);
			this.tlRefresh.Text = "Přepočítat";
			this.tlRefresh.Click += new System.EventHandler(this.Obnovit_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			// 
			// tlUndo
			// 
			this.tlUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlUndo.Image = ((System.Drawing.Image)(resources.GetObject("tlUndo.Image")));
			this.tlUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlUndo.Name = "tlUndo";
			this.tlUndo.Size = new System.Drawing.Size(23, 22);
			this.tlUndo.Text = "Zpět";
			this.tlUndo.Click += new System.EventHandler(this.UndoToolStripMenuItem_Click);
			// 
			// tlRedo
			// 
			this.tlRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlRedo.Image = ((System.Drawing.Image)(resources.GetObject("tlRedo.Image")));
			this.tlRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlRedo.Name = "tlRedo";
			this.tlRedo.Size = new System.Drawing.Size(23, 22);
			this.tlRedo.Text = "Opakovat";
			this.tlRedo.Click += new System.EventHandler(this.RedoToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// tlOddal
			// 
			this.tlOddal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlOddal.Image = ((System.Drawing.Image)(resources.GetObject("tlOddal.Image")));
			this.tlOddal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlOddal.Name = "tlOddal";
			this.tlOddal.Size = new System.Drawing.Size(23, 22);
			this.tlOddal.Text = "Oddálit";
			this.tlOddal.ToolTipText = "Oddálit";
			this.tlOddal.Click += new System.EventHandler(this.Oddalit_Click);
			// 
			// tlPribliz
			// 
			this.tlPribliz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlPribliz.Image = ((System.Drawing.Image)(resources.GetObject("tlPribliz.Image")));
			this.tlPribliz.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlPribliz.Name = "tlPribliz";
			this.tlPribliz.Size = new System.Drawing.Size(23, 22);
			this.tlPribliz.Text = "Přiblížit";
			this.tlPribliz.ToolTipText = "Přiblížit";
			this.tlPribliz.Click += new System.EventHandler(this.Priblizit_Click);
			// 
			// tl11
			// 
			this.tl11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tl11.Image = ((System.Drawing.Image)(resources.GetObject("tl11.Image")));
			this.tl11.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tl11.Name = "tl11";
			this.tl11.Size = new System.Drawing.Size(23, 22);
			this.tl11.Text = "Obnovit zobrazení";
			this.tl11.Click += new System.EventHandler(this.ResetView_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tlReport
			// 
			this.tlReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlReport.Image = ((System.Drawing.Image)(resources.GetObject("tlReport.Image")));
			this.tlReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlReport.Name = "tlReport";
			this.tlReport.Size = new System.Drawing.Size(23, 22);
			this.tlReport.Text = "Zobrazit report";
			this.tlReport.Click += new System.EventHandler(this.ZobrazitReport_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tlHelp
			// 
			this.tlHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlHelp.Image = ((System.Drawing.Image)(resources.GetObject("tlHelp.Image")));
			this.tlHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlHelp.Name = "tlHelp";
			this.tlHelp.Size = new System.Drawing.Size(23, 22);
			this.tlHelp.Text = "Nápověda";
			this.tlHelp.Click += new System.EventHandler(this.ContentsToolStripMenuItem_Click);
			// 
			// mainDivisionSplitContainer
			// 
			this.mainDivisionSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainDivisionSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.mainDivisionSplitContainer.Location = new System.Drawing.Point(0, 49);
			this.mainDivisionSplitContainer.Name = "mainDivisionSplitContainer";
			// 
			// mainDivisionSplitContainer.Panel1
			// 
			this.mainDivisionSplitContainer.Panel1.Controls.Add(this.subdivisionSplitContainer);
			// 
			// mainDivisionSplitContainer.Panel2
			// 
			this.mainDivisionSplitContainer.Panel2.Controls.Add(this.moveVert);
			this.mainDivisionSplitContainer.Panel2.Controls.Add(this.moveHoriz);
			this.mainDivisionSplitContainer.Panel2.Controls.Add(this.canvasPanel);
			this.mainDivisionSplitContainer.Panel2.Resize += new System.EventHandler(this.Panel2_Resize);
			this.mainDivisionSplitContainer.Size = new System.Drawing.Size(792, 524);
			this.mainDivisionSplitContainer.SplitterDistance = 220;
			this.mainDivisionSplitContainer.TabIndex = 0;
			// 
			// subdivisionSplitContainer
			// 
			this.subdivisionSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.subdivisionSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.subdivisionSplitContainer.Name = "subdivisionSplitContainer";
			this.subdivisionSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// subdivisionSplitContainer.Panel1
			// 
			this.subdivisionSplitContainer.Panel1.Controls.Add(this.stateInfoTextBox);
			// 
			// subdivisionSplitContainer.Panel2
			// 
			this.subdivisionSplitContainer.Panel2.Controls.Add(this.stateListListBox);
			this.subdivisionSplitContainer.Size = new System.Drawing.Size(220, 524);
			this.subdivisionSplitContainer.SplitterDistance = 307;
			this.subdivisionSplitContainer.TabIndex = 0;
			// 
			// stateInfoTextBox
			// 
			this.stateInfoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stateInfoTextBox.HideSelection = false;
			this.stateInfoTextBox.Location = new System.Drawing.Point(0, 0);
			this.stateInfoTextBox.Multiline = true;
			this.stateInfoTextBox.Name = "stateInfoTextBox";
			this.stateInfoTextBox.ReadOnly = true;
			this.stateInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.stateInfoTextBox.Size = new System.Drawing.Size(220, 307);
			this.stateInfoTextBox.TabIndex = 0;
			// 
			// stateListListBox
			// 
			this.stateListListBox.CausesValidation = false;
			this.stateListListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stateListListBox.FormattingEnabled = true;
			this.stateListListBox.Location = new System.Drawing.Point(0, 0);
			this.stateListListBox.Name = "stateListListBox";
			this.stateListListBox.Size = new System.Drawing.Size(220, 213);
			this.stateListListBox.TabIndex = 0;
			this.stateListListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.StateListListBox_ItemCheck);
			this.stateListListBox.SelectedIndexChanged += new System.EventHandler(this.updateView);
			// 
			// moveVert
			// 
			this.moveVert.BackColor = System.Drawing.Color.White;
			this.moveVert.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.moveVert.Location = new System.Drawing.Point(0, 20);
			this.moveVert.Name = "moveVert";
			this.moveVert.Size = new System.Drawing.Size(20, 150);
			this.moveVert.TabIndex = 2;
			this.moveVert.Paint += new System.Windows.Forms.PaintEventHandler(this.MoveVert_Paint);
			this.moveVert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveVert_MouseDown);
			this.moveVert.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveVert_MouseMove);
			this.moveVert.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveVert_MouseUp);
			// 
			// moveHoriz
			// 
			this.moveHoriz.BackColor = System.Drawing.Color.White;
			this.moveHoriz.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.moveHoriz.Location = new System.Drawing.Point(20, 0);
			this.moveHoriz.Name = "moveHoriz";
			this.moveHoriz.Size = new System.Drawing.Size(245, 20);
			this.moveHoriz.TabIndex = 1;
			this.moveHoriz.Paint += new System.Windows.Forms.PaintEventHandler(this.MoveHoriz_Paint);
			this.moveHoriz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveHoriz_MouseDown);
			this.moveHoriz.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveHoriz_MouseMove);
			this.moveHoriz.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MoveHoriz_MouseUp);
			// 
			// canvasPanel
			// 
			this.canvasPanel.BackColor = System.Drawing.Color.White;
			this.canvasPanel.Location = new System.Drawing.Point(20, 20);
			this.canvasPanel.Name = "canvasPanel";
			this.canvasPanel.Size = new System.Drawing.Size(350, 235);
			this.canvasPanel.TabIndex = 0;
			this.canvasPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CanvasPanel_Paint);
			this.canvasPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.canvasDown);
			this.canvasPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.canvasDrag);
			this.canvasPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.canvasUp);
			// 
			// spaceOpener
			// 
			this.spaceOpener.Filter = "Stavové prostory|*.stsp|Všechny soubory|*.*";
			this.spaceOpener.InitialDirectory = "./";
			// 
			// spaceSaver
			// 
			this.spaceSaver.DefaultExt = "stsp";
			this.spaceSaver.Filter = "Stavové prostory|*.stsp|Všechny soubory|*.*";
			this.spaceSaver.InitialDirectory = "./";
			// 
			// pictureSaver
			// 
			this.pictureSaver.DefaultExt = "png";
			this.pictureSaver.Filter = "Obrázky typu PNG|*.png";
			this.pictureSaver.InitialDirectory = ".";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.mainDivisionSplitContainer);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuMain;
			this.MinimumSize = new System.Drawing.Size(400, 200);
			this.Name = "MainForm";
			this.Text = "OBVETOR-CPN stavové prostory";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.mainDivisionSplitContainer.Panel1.ResumeLayout(false);
			this.mainDivisionSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainDivisionSplitContainer)).EndInit();
			this.mainDivisionSplitContainer.ResumeLayout(false);
			this.subdivisionSplitContainer.Panel1.ResumeLayout(false);
			this.subdivisionSplitContainer.Panel1.PerformLayout();
			this.subdivisionSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.subdivisionSplitContainer)).EndInit();
			this.subdivisionSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.ToolStripButton tlRedo;
		private System.Windows.Forms.ToolStripButton tlUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem priblizitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oddalitToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton tlHelp;
		private System.Windows.Forms.ToolStripButton tlReport;
		private System.Windows.Forms.ToolStripButton tlOddal;
		private System.Windows.Forms.ToolStripButton tlPribliz;
		private System.Windows.Forms.ToolStripButton tl11;
		private System.Windows.Forms.SaveFileDialog pictureSaver;
		private System.Windows.Forms.ToolStripMenuItem exportDoPNGToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem vytisknoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.DBPanel moveVert;
		private System.Windows.Forms.DBPanel moveHoriz;
		private System.Windows.Forms.ToolStripMenuItem zobrazení11ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zobrazeníToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog spaceSaver;
		private System.Windows.Forms.OpenFileDialog spaceOpener;
		private System.Windows.Forms.OpenFileDialog netOpener;
		private System.Windows.Forms.SaveFileDialog reportSaver;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem OpenStateSpaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openNetToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem obnovitToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton tlRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem zobrazitReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.DBPanel canvasPanel;
		private System.Windows.Forms.CheckedListBox stateListListBox;
		private System.Windows.Forms.TextBox stateInfoTextBox;
		private System.Windows.Forms.SplitContainer mainDivisionSplitContainer;
		private System.Windows.Forms.SplitContainer subdivisionSplitContainer;
	}
}
