namespace NordaVan
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NordaVan.MainForm));
            this.NabidkaMenu = new System.Windows.Forms.MenuStrip();
            this.souborMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nactiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ulozitJakoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ukoncitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upravyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zpetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.priblizitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oddalitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastrojeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozMistoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozPrechodMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozHranuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozTextPoznamkuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozHVoditkoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vlozVVoditkoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odeberElementMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.verifikaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evoluceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zNZMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aPPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kPPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sEMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rPSMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nápovědaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.obsahMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oaplikaciMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Nastroje = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.schovatPanelButton = new System.Windows.Forms.ToolStripButton();
            this.ZpetButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.modComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.priblizitButton = new System.Windows.Forms.ToolStripButton();
            this.oddalitButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.vlozMistoButton = new System.Windows.Forms.ToolStripButton();
            this.vlozPrechodButton = new System.Windows.Forms.ToolStripButton();
            this.vlozHranuButton = new System.Windows.Forms.ToolStripButton();
            this.vlozTPoznamkaButton = new System.Windows.Forms.ToolStripButton();
            this.vlozHorVoditkoButton = new System.Windows.Forms.ToolStripButton();
            this.vlozVerVoditkoButton = new System.Windows.Forms.ToolStripButton();
            this.odeberElementButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.verifikaceButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.initButton = new System.Windows.Forms.ToolStripButton();
            this.autoProvedPrechodButton = new System.Windows.Forms.ToolStripButton();
            this.konProvedPrechodButton = new System.Windows.Forms.ToolStripButton();
            this.spustEvoluciButton = new System.Windows.Forms.ToolStripButton();
            this.provedSitButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.stavProstorButton = new System.Windows.Forms.ToolStripButton();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.treeViewPrehled = new System.Windows.Forms.TreeView();
            this.zalozkyControl = new System.Windows.Forms.TabControl();
            this.vlastnostiPage = new System.Windows.Forms.TabPage();
            this.nastaveniButton = new System.Windows.Forms.Button();
            this.barvyPage = new System.Windows.Forms.TabPage();
            this.groupBoxBarvy = new System.Windows.Forms.GroupBox();
            this.buttonOdebratBarvu = new System.Windows.Forms.Button();
            this.buttonPridatBarvu = new System.Windows.Forms.Button();
            this.textBoxNazevBarvy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxNazevMnoziny = new System.Windows.Forms.ComboBox();
            this.groupBoxMnoziny = new System.Windows.Forms.GroupBox();
            this.buttonOdebratMnozinu = new System.Windows.Forms.Button();
            this.buttonPridatMnozinu = new System.Windows.Forms.Button();
            this.textBoxNazevMnoziny = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.konstantyAPromennePage = new System.Windows.Forms.TabPage();
            this.groupBoxKP = new System.Windows.Forms.GroupBox();
            this.buttonOdebratPromennou = new System.Windows.Forms.Button();
            this.radioButtonKonstanta = new System.Windows.Forms.RadioButton();
            this.radioButtonPromenna = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonPridatPromennou = new System.Windows.Forms.Button();
            this.comboBoxMnoziny = new System.Windows.Forms.ComboBox();
            this.textBoxNazev = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxBarva = new System.Windows.Forms.ComboBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerMenu = new System.Windows.Forms.SplitContainer();
            this.Platno = new System.Windows.Forms.PictureBox();
            this.casovac = new System.Windows.Forms.Timer(this.components);
            this.NabidkaMenu.SuspendLayout();
            this.Nastroje.SuspendLayout();
            this.zalozkyControl.SuspendLayout();
            this.vlastnostiPage.SuspendLayout();
            this.barvyPage.SuspendLayout();
            this.groupBoxBarvy.SuspendLayout();
            this.groupBoxMnoziny.SuspendLayout();
            this.konstantyAPromennePage.SuspendLayout();
            this.groupBoxKP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMenu)).BeginInit();
            this.splitContainerMenu.Panel1.SuspendLayout();
            this.splitContainerMenu.Panel2.SuspendLayout();
            this.splitContainerMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Platno)).BeginInit();
            this.SuspendLayout();
            // 
            // NabidkaMenu
            // 
            this.NabidkaMenu.AutoSize = false;
            this.NabidkaMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.NabidkaMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.souborMenuItem,
            this.upravyToolStripMenuItem,
            this.nastrojeMenuItem,
            this.evoluceToolStripMenuItem,
            this.nápovědaToolStripMenuItem});
            this.NabidkaMenu.Location = new System.Drawing.Point(0, 0);
            this.NabidkaMenu.Name = "NabidkaMenu";
            this.NabidkaMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.NabidkaMenu.Size = new System.Drawing.Size(598, 24);
            this.NabidkaMenu.TabIndex = 2;
            this.NabidkaMenu.Text = "menuStrip1";
            // 
            // souborMenuItem
            // 
            this.souborMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novyMenuItem,
            this.nactiMenuItem,
            this.ulozitMenuItem,
            this.ulozitJakoMenuItem,
            this.toolStripSeparator3,
            this.ukoncitMenuItem});
            this.souborMenuItem.Name = "souborMenuItem";
            this.souborMenuItem.Size = new System.Drawing.Size(57, 20);
            this.souborMenuItem.Text = "&Soubor";
            // 
            // novyMenuItem
            // 
            this.novyMenuItem.Name = "novyMenuItem";
            this.novyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.novyMenuItem.Size = new System.Drawing.Size(178, 22);
            this.novyMenuItem.Text = "&Nový";
            this.novyMenuItem.Click += new System.EventHandler(this.novyMenuItem_Click);
            // 
            // nactiMenuItem
            // 
            this.nactiMenuItem.Name = "nactiMenuItem";
            this.nactiMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.nactiMenuItem.Size = new System.Drawing.Size(178, 22);
            this.nactiMenuItem.Text = "&Otevřít...";
            this.nactiMenuItem.Click += new System.EventHandler(this.nactiMenuItem_Click);
            // 
            // ulozitMenuItem
            // 
            this.ulozitMenuItem.Name = "ulozitMenuItem";
            this.ulozitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ulozitMenuItem.Size = new System.Drawing.Size(178, 22);
            this.ulozitMenuItem.Text = "&Uložit";
            this.ulozitMenuItem.Click += new System.EventHandler(this.ulozitMenuItem_Click);
            // 
            // ulozitJakoMenuItem
            // 
            this.ulozitJakoMenuItem.Name = "ulozitJakoMenuItem";
            this.ulozitJakoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.ulozitJakoMenuItem.Size = new System.Drawing.Size(178, 22);
            this.ulozitJakoMenuItem.Text = "Uložit &jako...";
            this.ulozitJakoMenuItem.Click += new System.EventHandler(this.ulozitJakoMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // ukoncitMenuItem
            // 
            this.ukoncitMenuItem.Name = "ukoncitMenuItem";
            this.ukoncitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.ukoncitMenuItem.Size = new System.Drawing.Size(178, 22);
            this.ukoncitMenuItem.Text = "U&končit";
            this.ukoncitMenuItem.Click += new System.EventHandler(this.ukoncitMenuItem_Click);
            // 
            // upravyToolStripMenuItem
            // 
            this.upravyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zpetMenuItem,
            this.priblizitMenuItem,
            this.oddalitMenuItem});
            this.upravyToolStripMenuItem.Name = "upravyToolStripMenuItem";
            this.upravyToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.upravyToolStripMenuItem.Text = "Úpr&avy";
            // 
            // zpetMenuItem
            // 
            this.zpetMenuItem.Image = global::NorteNix.Properties.Resources.Zpet;
            this.zpetMenuItem.Name = "zpetMenuItem";
            this.zpetMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.zpetMenuItem.Size = new System.Drawing.Size(178, 22);
            this.zpetMenuItem.Text = "&Zpět";
            this.zpetMenuItem.Click += new System.EventHandler(this.zpetMenuItem_Click);
            // 
            // priblizitMenuItem
            // 
            this.priblizitMenuItem.Image = global::NorteNix.Properties.Resources.LupaPlus;
            this.priblizitMenuItem.Name = "priblizitMenuItem";
            this.priblizitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.Back)));
            this.priblizitMenuItem.Size = new System.Drawing.Size(178, 22);
            this.priblizitMenuItem.Text = "&Přiblížit";
            this.priblizitMenuItem.Click += new System.EventHandler(this.priblizitMenuItem_Click);
            // 
            // oddalitMenuItem
            // 
            this.oddalitMenuItem.Image = global::NorteNix.Properties.Resources.LupaMinus;
            this.oddalitMenuItem.Name = "oddalitMenuItem";
            this.oddalitMenuItem.ShortcutKeyDisplayString = "";
            this.oddalitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                        | System.Windows.Forms.Keys.RButton) | System.Windows.Forms.Keys.MButton)));
            this.oddalitMenuItem.Size = new System.Drawing.Size(178, 22);
            this.oddalitMenuItem.Text = "&Oddálit";
            this.oddalitMenuItem.Click += new System.EventHandler(this.oddalitMenuItem_Click);
            // 
            // nastrojeMenuItem
            // 
            this.nastrojeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vlozMistoMenuItem,
            this.vlozPrechodMenuItem,
            this.vlozHranuMenuItem,
            this.vlozTextPoznamkuMenuItem,
            this.vlozHVoditkoMenuItem,
            this.vlozVVoditkoMenuItem,
            this.odeberElementMenuItem,
            this.toolStripSeparator2,
            this.verifikaceMenuItem});
            this.nastrojeMenuItem.Name = "nastrojeMenuItem";
            this.nastrojeMenuItem.Size = new System.Drawing.Size(63, 20);
            this.nastrojeMenuItem.Text = "&Nástroje";
            // 
            // vlozMistoMenuItem
            // 
            this.vlozMistoMenuItem.Image = global::NorteNix.Properties.Resources.Misto;
            this.vlozMistoMenuItem.Name = "vlozMistoMenuItem";
            this.vlozMistoMenuItem.ShortcutKeyDisplayString = "";
            this.vlozMistoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.vlozMistoMenuItem.Size = new System.Drawing.Size(245, 22);
            this.vlozMistoMenuItem.Text = "Vlož &místo";
            this.vlozMistoMenuItem.Click += new System.EventHandler(this.vlozMistoMenuItem_Click);
            // 
            // vlozPrechodMenuItem
            // 
            this.vlozPrechodMenuItem.Image = global::NorteNix.Properties.Resources.Prechod;
            this.vlozPrechodMenuItem.Name = "vlozPrechodMenuItem";
            this.vlozPrechodMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.vlozPrechodMenuItem.Size = new System.Drawing.Size(245, 22);
            this.vlozPrechodMenuItem.Text = "Vlož &přechod";
            this.vlozPrechodMenuItem.Click += new System.EventHandler(this.vlozPrechodMenuItem_Click);
            // 
            // vlozHranuMenuItem
            // 
            this.vlozHranuMenuItem.Image = global::NorteNix.Properties.Resources.Hrana;
            this.vlozHranuMenuItem.Name = "vlozHranuMenuItem";
            this.vlozHranuMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.vlozHranuMenuItem.Size = new System.Drawing.Size(245, 22);
            this.vlozHranuMenuItem.Text = "Vlož &hranu";
            this.vlozHranuMenuItem.Click += new System.EventHandler(this.vlozHranuMenuItem_Click);
            // 
            // vlozTextPoznamkuMenuItem
            // 
            this.vlozTextPoznamkuMenuItem.Image = global::NorteNix.Properties.Resources.TPoznamka;
            this.vlozTextPoznamkuMenuItem.Name = "vlozTextPoznamkuMenuItem";
            this.vlozTextPoznamkuMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.vlozTextPoznamkuMenuItem.Size = new System.Drawing.Size(245, 22);
            this.vlozTextPoznamkuMenuItem.Text = "Vlož &textovou poznámku";
            this.vlozTextPoznamkuMenuItem.Click += new System.EventHandler(this.vlozTextPoznamkuMenuItem_Click);
            // 
            // vlozHVoditkoMenuItem
            // 
            this.vlozHVoditkoMenuItem.Image = global::NorteNix.Properties.Resources.Horizontalni;
            this.vlozHVoditkoMenuItem.Name = "vlozHVoditkoMenuItem";
            this.vlozHVoditkoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.vlozHVoditkoMenuItem.Size = new System.Drawing.Size(245, 22);
            this.vlozHVoditkoMenuItem.Text = "Vlož h&orizontální vodítko";
            this.vlozHVoditkoMenuItem.Click += new System.EventHandler(this.vlozHVoditkoMenuItem_Click);
            // 
            // vlozVVoditkoMenuItem
            // 
            this.vlozVVoditkoMenuItem.Image = global::NorteNix.Properties.Resources.Vertikalni;
            this.vlozVVoditkoMenuItem.Name = "vlozVVoditkoMenuItem";
            this.vlozVVoditkoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.vlozVVoditkoMenuItem.Size = new System.Drawing.Size(245, 22);
            this.vlozVVoditkoMenuItem.Text = "Vlož ve&rtikální vodítko";
            this.vlozVVoditkoMenuItem.Click += new System.EventHandler(this.vlozVVoditkoMenuItem_Click);
            // 
            // odeberElementMenuItem
            // 
            this.odeberElementMenuItem.Image = global::NorteNix.Properties.Resources.Odebrat;
            this.odeberElementMenuItem.Name = "odeberElementMenuItem";
            this.odeberElementMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.odeberElementMenuItem.Size = new System.Drawing.Size(245, 22);
            this.odeberElementMenuItem.Text = "Odeber &element";
            this.odeberElementMenuItem.Click += new System.EventHandler(this.odeberElementMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(242, 6);
            // 
            // verifikaceMenuItem
            // 
            this.verifikaceMenuItem.Image = global::NorteNix.Properties.Resources.Verifikace;
            this.verifikaceMenuItem.Name = "verifikaceMenuItem";
            this.verifikaceMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.verifikaceMenuItem.Size = new System.Drawing.Size(245, 22);
            this.verifikaceMenuItem.Text = "&Verifikace";
            this.verifikaceMenuItem.Click += new System.EventHandler(this.verifikaceMenuItem_Click);
            // 
            // evoluceToolStripMenuItem
            // 
            this.evoluceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zNZMenuItem,
            this.aPPMenuItem,
            this.kPPMenuItem,
            this.sEMenuItem,
            this.rPSMenuItem});
            this.evoluceToolStripMenuItem.Name = "evoluceToolStripMenuItem";
            this.evoluceToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.evoluceToolStripMenuItem.Text = "&Evoluce";
            // 
            // zNZMenuItem
            // 
            this.zNZMenuItem.Image = global::NorteNix.Properties.Resources.Init;
            this.zNZMenuItem.Name = "zNZMenuItem";
            this.zNZMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.zNZMenuItem.Size = new System.Drawing.Size(296, 22);
            this.zNZMenuItem.Text = "&Zpět na začátek";
            this.zNZMenuItem.Click += new System.EventHandler(this.zNZMenuItem_Click);
            // 
            // aPPMenuItem
            // 
            this.aPPMenuItem.Image = global::NorteNix.Properties.Resources.AutoProvedeniPrechodu;
            this.aPPMenuItem.Name = "aPPMenuItem";
            this.aPPMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.aPPMenuItem.Size = new System.Drawing.Size(296, 22);
            this.aPPMenuItem.Text = "&Automatické provedení přechodu";
            this.aPPMenuItem.Click += new System.EventHandler(this.aPPMenuItem_Click);
            // 
            // kPPMenuItem
            // 
            this.kPPMenuItem.Image = global::NorteNix.Properties.Resources.KontrolovaneProvedeniPrechodu;
            this.kPPMenuItem.Name = "kPPMenuItem";
            this.kPPMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.kPPMenuItem.Size = new System.Drawing.Size(296, 22);
            this.kPPMenuItem.Text = "&Kontrolované provedeni přechodu";
            this.kPPMenuItem.Click += new System.EventHandler(this.kPPMenuItem_Click);
            // 
            // sEMenuItem
            // 
            this.sEMenuItem.Image = global::NorteNix.Properties.Resources.SpustitEvoluci;
            this.sEMenuItem.Name = "sEMenuItem";
            this.sEMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.sEMenuItem.Size = new System.Drawing.Size(296, 22);
            this.sEMenuItem.Text = "&Spustit evoluci";
            this.sEMenuItem.Click += new System.EventHandler(this.sEMenuItem_Click);
            // 
            // rPSMenuItem
            // 
            this.rPSMenuItem.Image = global::NorteNix.Properties.Resources.ProvedSit;
            this.rPSMenuItem.Name = "rPSMenuItem";
            this.rPSMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.rPSMenuItem.Size = new System.Drawing.Size(296, 22);
            this.rPSMenuItem.Text = "&Rychlé provedení sítě";
            this.rPSMenuItem.Click += new System.EventHandler(this.rPSMenuItem_Click);
            // 
            // nápovědaToolStripMenuItem
            // 
            this.nápovědaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obsahMenuItem,
            this.oaplikaciMenuItem});
            this.nápovědaToolStripMenuItem.Name = "nápovědaToolStripMenuItem";
            this.nápovědaToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.nápovědaToolStripMenuItem.Text = "Ná&pověda";
            // 
            // obsahMenuItem
            // 
            this.obsahMenuItem.Name = "obsahMenuItem";
            this.obsahMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.obsahMenuItem.Size = new System.Drawing.Size(169, 22);
            this.obsahMenuItem.Text = "&Obsah";
            this.obsahMenuItem.Click += new System.EventHandler(this.obsahToolStripMenuItem_Click);
            // 
            // oaplikaciMenuItem
            // 
            this.oaplikaciMenuItem.Name = "oaplikaciMenuItem";
            this.oaplikaciMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.oaplikaciMenuItem.Size = new System.Drawing.Size(169, 22);
            this.oaplikaciMenuItem.Text = "O &aplikaci";
            this.oaplikaciMenuItem.Click += new System.EventHandler(this.oaplikaciToolStripMenuItem_Click);
            // 
            // Nastroje
            // 
            this.Nastroje.AllowItemReorder = true;
            this.Nastroje.AutoSize = false;
            this.Nastroje.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Nastroje.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.Nastroje.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.schovatPanelButton,
            this.ZpetButton,
            this.toolStripLabel1,
            this.modComboBox,
            this.priblizitButton,
            this.oddalitButton,
            this.toolStripSeparator6,
            this.vlozMistoButton,
            this.vlozPrechodButton,
            this.vlozHranuButton,
            this.vlozTPoznamkaButton,
            this.vlozHorVoditkoButton,
            this.vlozVerVoditkoButton,
            this.odeberElementButton,
            this.toolStripSeparator4,
            this.verifikaceButton,
            this.toolStripSeparator5,
            this.initButton,
            this.autoProvedPrechodButton,
            this.konProvedPrechodButton,
            this.spustEvoluciButton,
            this.provedSitButton,
            this.toolStripSeparator7,
            this.stavProstorButton});
            this.Nastroje.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.Nastroje.Location = new System.Drawing.Point(0, 24);
            this.Nastroje.Name = "Nastroje";
            this.Nastroje.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.Nastroje.Size = new System.Drawing.Size(598, 27);
            this.Nastroje.TabIndex = 0;
            this.Nastroje.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // schovatPanelButton
            // 
            this.schovatPanelButton.CheckOnClick = true;
            this.schovatPanelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.schovatPanelButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.schovatPanelButton.Image = global::NorteNix.Properties.Resources.SchovatPanel;
            this.schovatPanelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.schovatPanelButton.Name = "schovatPanelButton";
            this.schovatPanelButton.Size = new System.Drawing.Size(24, 24);
            this.schovatPanelButton.Text = "toolStripButton1";
            this.schovatPanelButton.ToolTipText = "Schovat levý panel";
            this.schovatPanelButton.CheckedChanged += new System.EventHandler(this.schovatPanelButton_CheckedChanged);
            // 
            // ZpetButton
            // 
            this.ZpetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZpetButton.Image = global::NorteNix.Properties.Resources.Zpet;
            this.ZpetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ZpetButton.Name = "ZpetButton";
            this.ZpetButton.Size = new System.Drawing.Size(24, 24);
            this.ZpetButton.Text = "Zpět";
            this.ZpetButton.Click += new System.EventHandler(this.ZpetButton_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(75, 24);
            this.toolStripLabel1.Text = "Aktivní mód:";
            // 
            // modComboBox
            // 
            this.modComboBox.AutoSize = false;
            this.modComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.modComboBox.Items.AddRange(new object[] {
            "Editace",
            "Evoluce"});
            this.modComboBox.Name = "modComboBox";
            this.modComboBox.Size = new System.Drawing.Size(80, 23);
            this.modComboBox.SelectedIndexChanged += new System.EventHandler(this.modComboBox_SelectedIndexChanged);
            // 
            // priblizitButton
            // 
            this.priblizitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.priblizitButton.Image = global::NorteNix.Properties.Resources.LupaPlus;
            this.priblizitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.priblizitButton.Name = "priblizitButton";
            this.priblizitButton.Size = new System.Drawing.Size(24, 24);
            this.priblizitButton.Text = "toolStripButton1";
            this.priblizitButton.ToolTipText = "Přiblížit";
            this.priblizitButton.Click += new System.EventHandler(this.priblizitButton_Click);
            // 
            // oddalitButton
            // 
            this.oddalitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.oddalitButton.Image = global::NorteNix.Properties.Resources.LupaMinus;
            this.oddalitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.oddalitButton.Name = "oddalitButton";
            this.oddalitButton.Size = new System.Drawing.Size(24, 24);
            this.oddalitButton.Text = "toolStripButton1";
            this.oddalitButton.ToolTipText = "Oddálit";
            this.oddalitButton.Click += new System.EventHandler(this.oddalitButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // vlozMistoButton
            // 
            this.vlozMistoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vlozMistoButton.Image = global::NorteNix.Properties.Resources.Misto;
            this.vlozMistoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlozMistoButton.Name = "vlozMistoButton";
            this.vlozMistoButton.Size = new System.Drawing.Size(24, 24);
            this.vlozMistoButton.Text = "toolStripButton1";
            this.vlozMistoButton.ToolTipText = "Místo";
            this.vlozMistoButton.Click += new System.EventHandler(this.vlozMistoButton_Click);
            // 
            // vlozPrechodButton
            // 
            this.vlozPrechodButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vlozPrechodButton.Image = global::NorteNix.Properties.Resources.Prechod;
            this.vlozPrechodButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlozPrechodButton.Name = "vlozPrechodButton";
            this.vlozPrechodButton.Size = new System.Drawing.Size(24, 24);
            this.vlozPrechodButton.Text = "toolStripButton1";
            this.vlozPrechodButton.ToolTipText = "Přechod";
            this.vlozPrechodButton.Click += new System.EventHandler(this.vlozPrechodButton_Click);
            // 
            // vlozHranuButton
            // 
            this.vlozHranuButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vlozHranuButton.Image = global::NorteNix.Properties.Resources.Hrana;
            this.vlozHranuButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlozHranuButton.Name = "vlozHranuButton";
            this.vlozHranuButton.Size = new System.Drawing.Size(24, 24);
            this.vlozHranuButton.Text = "toolStripButton1";
            this.vlozHranuButton.ToolTipText = "Hrana";
            this.vlozHranuButton.Click += new System.EventHandler(this.vlozHranuButton_Click);
            // 
            // vlozTPoznamkaButton
            // 
            this.vlozTPoznamkaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vlozTPoznamkaButton.Image = global::NorteNix.Properties.Resources.TPoznamka;
            this.vlozTPoznamkaButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlozTPoznamkaButton.Name = "vlozTPoznamkaButton";
            this.vlozTPoznamkaButton.Size = new System.Drawing.Size(24, 24);
            this.vlozTPoznamkaButton.Text = "toolStripButton1";
            this.vlozTPoznamkaButton.ToolTipText = "Textová poznámka";
            this.vlozTPoznamkaButton.Click += new System.EventHandler(this.vlozTPoznamkaButton_Click);
            // 
            // vlozHorVoditkoButton
            // 
            this.vlozHorVoditkoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vlozHorVoditkoButton.Image = global::NorteNix.Properties.Resources.Horizontalni;
            this.vlozHorVoditkoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlozHorVoditkoButton.Name = "vlozHorVoditkoButton";
            this.vlozHorVoditkoButton.Size = new System.Drawing.Size(24, 24);
            this.vlozHorVoditkoButton.Text = "toolStripButton1";
            this.vlozHorVoditkoButton.ToolTipText = "Horizontální vodítko";
            this.vlozHorVoditkoButton.Click += new System.EventHandler(this.vlozHorVoditkoButton_Click);
            // 
            // vlozVerVoditkoButton
            // 
            this.vlozVerVoditkoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.vlozVerVoditkoButton.Image = global::NorteNix.Properties.Resources.Vertikalni;
            this.vlozVerVoditkoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.vlozVerVoditkoButton.Name = "vlozVerVoditkoButton";
            this.vlozVerVoditkoButton.Size = new System.Drawing.Size(24, 24);
            this.vlozVerVoditkoButton.Text = "toolStripButton2";
            this.vlozVerVoditkoButton.ToolTipText = "Vertikální vodítko";
            this.vlozVerVoditkoButton.Click += new System.EventHandler(this.vlozVerVoditkoButton_Click);
            // 
            // odeberElementButton
            // 
            this.odeberElementButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.odeberElementButton.Image = global::NorteNix.Properties.Resources.Odebrat;
            this.odeberElementButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.odeberElementButton.Name = "odeberElementButton";
            this.odeberElementButton.Size = new System.Drawing.Size(24, 24);
            this.odeberElementButton.Text = "toolStripButton1";
            this.odeberElementButton.ToolTipText = "Odeber";
            this.odeberElementButton.Click += new System.EventHandler(this.odeberElementButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // verifikaceButton
            // 
            this.verifikaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.verifikaceButton.Image = global::NorteNix.Properties.Resources.Verifikace;
            this.verifikaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.verifikaceButton.Name = "verifikaceButton";
            this.verifikaceButton.Size = new System.Drawing.Size(24, 24);
            this.verifikaceButton.Text = "Verifikace";
            this.verifikaceButton.ToolTipText = "Verifikace";
            this.verifikaceButton.Click += new System.EventHandler(this.verifikaceButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // initButton
            // 
            this.initButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.initButton.Image = global::NorteNix.Properties.Resources.Init;
            this.initButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.initButton.Name = "initButton";
            this.initButton.Size = new System.Drawing.Size(24, 24);
            this.initButton.Text = "toolStripButton1";
            this.initButton.ToolTipText = "Zpět na začátek";
            this.initButton.Click += new System.EventHandler(this.initButton_Click);
            // 
            // autoProvedPrechodButton
            // 
            this.autoProvedPrechodButton.CheckOnClick = true;
            this.autoProvedPrechodButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.autoProvedPrechodButton.Image = global::NorteNix.Properties.Resources.AutoProvedeniPrechodu;
            this.autoProvedPrechodButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoProvedPrechodButton.Name = "autoProvedPrechodButton";
            this.autoProvedPrechodButton.Size = new System.Drawing.Size(24, 24);
            this.autoProvedPrechodButton.Text = "toolStripButton1";
            this.autoProvedPrechodButton.ToolTipText = "Proveď přechod automaticky";
            this.autoProvedPrechodButton.Click += new System.EventHandler(this.autoProvedPrechodButton_Click);
            // 
            // konProvedPrechodButton
            // 
            this.konProvedPrechodButton.CheckOnClick = true;
            this.konProvedPrechodButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.konProvedPrechodButton.Image = global::NorteNix.Properties.Resources.KontrolovaneProvedeniPrechodu;
            this.konProvedPrechodButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.konProvedPrechodButton.Name = "konProvedPrechodButton";
            this.konProvedPrechodButton.Size = new System.Drawing.Size(24, 24);
            this.konProvedPrechodButton.Text = "toolStripButton1";
            this.konProvedPrechodButton.ToolTipText = "Proveď přechod kontrolovaně";
            this.konProvedPrechodButton.Click += new System.EventHandler(this.konProvedPrechodButton_Click);
            // 
            // spustEvoluciButton
            // 
            this.spustEvoluciButton.CheckOnClick = true;
            this.spustEvoluciButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.spustEvoluciButton.Image = global::NorteNix.Properties.Resources.SpustitEvoluci;
            this.spustEvoluciButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.spustEvoluciButton.Name = "spustEvoluciButton";
            this.spustEvoluciButton.Size = new System.Drawing.Size(24, 24);
            this.spustEvoluciButton.Text = "toolStripButton1";
            this.spustEvoluciButton.ToolTipText = "Spusť evoluci";
            this.spustEvoluciButton.CheckedChanged += new System.EventHandler(this.spustEvoluciButton_CheckedChanged);
            // 
            // provedSitButton
            // 
            this.provedSitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.provedSitButton.Image = global::NorteNix.Properties.Resources.ProvedSit;
            this.provedSitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.provedSitButton.Name = "provedSitButton";
            this.provedSitButton.Size = new System.Drawing.Size(24, 24);
            this.provedSitButton.Text = "toolStripButton1";
            this.provedSitButton.ToolTipText = "Proveď síť";
            this.provedSitButton.Click += new System.EventHandler(this.provedSitButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 6);
            // 
            // stavProstorButton
            // 
            this.stavProstorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stavProstorButton.Image = global::NorteNix.Properties.Resources.stavProstor;
            this.stavProstorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stavProstorButton.Name = "stavProstorButton";
            this.stavProstorButton.Size = new System.Drawing.Size(24, 24);
            this.stavProstorButton.Text = "toolStripButton1";
            this.stavProstorButton.ToolTipText = "Stavový prostor";
            this.stavProstorButton.Click += new System.EventHandler(this.stavProstorButton_Click);
            // 
            // propertyGrid
            // 
            this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid.Location = new System.Drawing.Point(3, 37);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(206, 185);
            this.propertyGrid.TabIndex = 6;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // treeViewPrehled
            // 
            this.treeViewPrehled.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewPrehled.Location = new System.Drawing.Point(4, 3);
            this.treeViewPrehled.Name = "treeViewPrehled";
            this.treeViewPrehled.Size = new System.Drawing.Size(213, 41);
            this.treeViewPrehled.TabIndex = 0;
            this.treeViewPrehled.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPrehled_AfterSelect);
            // 
            // zalozkyControl
            // 
            this.zalozkyControl.Controls.Add(this.vlastnostiPage);
            this.zalozkyControl.Controls.Add(this.barvyPage);
            this.zalozkyControl.Controls.Add(this.konstantyAPromennePage);
            this.zalozkyControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zalozkyControl.Location = new System.Drawing.Point(0, 0);
            this.zalozkyControl.Name = "zalozkyControl";
            this.zalozkyControl.SelectedIndex = 0;
            this.zalozkyControl.Size = new System.Drawing.Size(220, 279);
            this.zalozkyControl.TabIndex = 7;
            // 
            // vlastnostiPage
            // 
            this.vlastnostiPage.BackColor = System.Drawing.SystemColors.Control;
            this.vlastnostiPage.Controls.Add(this.nastaveniButton);
            this.vlastnostiPage.Controls.Add(this.propertyGrid);
            this.vlastnostiPage.Location = new System.Drawing.Point(4, 22);
            this.vlastnostiPage.Name = "vlastnostiPage";
            this.vlastnostiPage.Padding = new System.Windows.Forms.Padding(3);
            this.vlastnostiPage.Size = new System.Drawing.Size(212, 253);
            this.vlastnostiPage.TabIndex = 0;
            this.vlastnostiPage.Text = "Vlastnosti";
            // 
            // nastaveniButton
            // 
            this.nastaveniButton.Location = new System.Drawing.Point(71, 6);
            this.nastaveniButton.Name = "nastaveniButton";
            this.nastaveniButton.Size = new System.Drawing.Size(71, 23);
            this.nastaveniButton.TabIndex = 7;
            this.nastaveniButton.Text = "Další...";
            this.nastaveniButton.UseVisualStyleBackColor = true;
            this.nastaveniButton.Click += new System.EventHandler(this.nastaveniButton_Click);
            // 
            // barvyPage
            // 
            this.barvyPage.BackColor = System.Drawing.SystemColors.Control;
            this.barvyPage.Controls.Add(this.groupBoxBarvy);
            this.barvyPage.Controls.Add(this.groupBoxMnoziny);
            this.barvyPage.Location = new System.Drawing.Point(4, 22);
            this.barvyPage.Name = "barvyPage";
            this.barvyPage.Padding = new System.Windows.Forms.Padding(3);
            this.barvyPage.Size = new System.Drawing.Size(212, 253);
            this.barvyPage.TabIndex = 1;
            this.barvyPage.Text = "Barvy";
            // 
            // groupBoxBarvy
            // 
            this.groupBoxBarvy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBarvy.Controls.Add(this.buttonOdebratBarvu);
            this.groupBoxBarvy.Controls.Add(this.buttonPridatBarvu);
            this.groupBoxBarvy.Controls.Add(this.textBoxNazevBarvy);
            this.groupBoxBarvy.Controls.Add(this.label3);
            this.groupBoxBarvy.Controls.Add(this.label2);
            this.groupBoxBarvy.Controls.Add(this.comboBoxNazevMnoziny);
            this.groupBoxBarvy.Location = new System.Drawing.Point(8, 115);
            this.groupBoxBarvy.Name = "groupBoxBarvy";
            this.groupBoxBarvy.Size = new System.Drawing.Size(198, 145);
            this.groupBoxBarvy.TabIndex = 1;
            this.groupBoxBarvy.TabStop = false;
            this.groupBoxBarvy.Text = "Barvy";
            // 
            // buttonOdebratBarvu
            // 
            this.buttonOdebratBarvu.Location = new System.Drawing.Point(102, 111);
            this.buttonOdebratBarvu.Name = "buttonOdebratBarvu";
            this.buttonOdebratBarvu.Size = new System.Drawing.Size(75, 23);
            this.buttonOdebratBarvu.TabIndex = 5;
            this.buttonOdebratBarvu.Text = "Odebrat";
            this.buttonOdebratBarvu.UseVisualStyleBackColor = true;
            this.buttonOdebratBarvu.Click += new System.EventHandler(this.buttonOdebratBarvu_Click);
            // 
            // buttonPridatBarvu
            // 
            this.buttonPridatBarvu.Location = new System.Drawing.Point(21, 111);
            this.buttonPridatBarvu.Name = "buttonPridatBarvu";
            this.buttonPridatBarvu.Size = new System.Drawing.Size(75, 23);
            this.buttonPridatBarvu.TabIndex = 4;
            this.buttonPridatBarvu.Text = "Přidat";
            this.buttonPridatBarvu.UseVisualStyleBackColor = true;
            this.buttonPridatBarvu.Click += new System.EventHandler(this.buttonPridatBarvu_Click);
            // 
            // textBoxNazevBarvy
            // 
            this.textBoxNazevBarvy.Location = new System.Drawing.Point(7, 82);
            this.textBoxNazevBarvy.Name = "textBoxNazevBarvy";
            this.textBoxNazevBarvy.Size = new System.Drawing.Size(186, 20);
            this.textBoxNazevBarvy.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Barva:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Název množiny:";
            // 
            // comboBoxNazevMnoziny
            // 
            this.comboBoxNazevMnoziny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNazevMnoziny.FormattingEnabled = true;
            this.comboBoxNazevMnoziny.Location = new System.Drawing.Point(7, 32);
            this.comboBoxNazevMnoziny.Name = "comboBoxNazevMnoziny";
            this.comboBoxNazevMnoziny.Size = new System.Drawing.Size(186, 21);
            this.comboBoxNazevMnoziny.TabIndex = 0;
            // 
            // groupBoxMnoziny
            // 
            this.groupBoxMnoziny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMnoziny.Controls.Add(this.buttonOdebratMnozinu);
            this.groupBoxMnoziny.Controls.Add(this.buttonPridatMnozinu);
            this.groupBoxMnoziny.Controls.Add(this.textBoxNazevMnoziny);
            this.groupBoxMnoziny.Controls.Add(this.label1);
            this.groupBoxMnoziny.Location = new System.Drawing.Point(8, 8);
            this.groupBoxMnoziny.Name = "groupBoxMnoziny";
            this.groupBoxMnoziny.Size = new System.Drawing.Size(198, 101);
            this.groupBoxMnoziny.TabIndex = 0;
            this.groupBoxMnoziny.TabStop = false;
            this.groupBoxMnoziny.Text = "Množiny barev";
            // 
            // buttonOdebratMnozinu
            // 
            this.buttonOdebratMnozinu.Location = new System.Drawing.Point(102, 66);
            this.buttonOdebratMnozinu.Name = "buttonOdebratMnozinu";
            this.buttonOdebratMnozinu.Size = new System.Drawing.Size(75, 23);
            this.buttonOdebratMnozinu.TabIndex = 3;
            this.buttonOdebratMnozinu.Text = "Odebrat";
            this.buttonOdebratMnozinu.UseVisualStyleBackColor = true;
            this.buttonOdebratMnozinu.Click += new System.EventHandler(this.buttonOdebratMnozinu_Click);
            // 
            // buttonPridatMnozinu
            // 
            this.buttonPridatMnozinu.Location = new System.Drawing.Point(21, 66);
            this.buttonPridatMnozinu.Name = "buttonPridatMnozinu";
            this.buttonPridatMnozinu.Size = new System.Drawing.Size(75, 23);
            this.buttonPridatMnozinu.TabIndex = 2;
            this.buttonPridatMnozinu.Text = "Přidat";
            this.buttonPridatMnozinu.UseVisualStyleBackColor = true;
            this.buttonPridatMnozinu.Click += new System.EventHandler(this.buttonPridatMnozinu_Click);
            // 
            // textBoxNazevMnoziny
            // 
            this.textBoxNazevMnoziny.Location = new System.Drawing.Point(7, 37);
            this.textBoxNazevMnoziny.Name = "textBoxNazevMnoziny";
            this.textBoxNazevMnoziny.Size = new System.Drawing.Size(186, 20);
            this.textBoxNazevMnoziny.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Název množiny:";
            // 
            // konstantyAPromennePage
            // 
            this.konstantyAPromennePage.BackColor = System.Drawing.SystemColors.Control;
            this.konstantyAPromennePage.Controls.Add(this.groupBoxKP);
            this.konstantyAPromennePage.Location = new System.Drawing.Point(4, 22);
            this.konstantyAPromennePage.Name = "konstantyAPromennePage";
            this.konstantyAPromennePage.Size = new System.Drawing.Size(212, 253);
            this.konstantyAPromennePage.TabIndex = 2;
            this.konstantyAPromennePage.Text = "Konstanty a proměnné";
            // 
            // groupBoxKP
            // 
            this.groupBoxKP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxKP.Controls.Add(this.buttonOdebratPromennou);
            this.groupBoxKP.Controls.Add(this.radioButtonKonstanta);
            this.groupBoxKP.Controls.Add(this.radioButtonPromenna);
            this.groupBoxKP.Controls.Add(this.label4);
            this.groupBoxKP.Controls.Add(this.buttonPridatPromennou);
            this.groupBoxKP.Controls.Add(this.comboBoxMnoziny);
            this.groupBoxKP.Controls.Add(this.textBoxNazev);
            this.groupBoxKP.Controls.Add(this.label5);
            this.groupBoxKP.Controls.Add(this.label6);
            this.groupBoxKP.Controls.Add(this.comboBoxBarva);
            this.groupBoxKP.Location = new System.Drawing.Point(8, 8);
            this.groupBoxKP.Name = "groupBoxKP";
            this.groupBoxKP.Size = new System.Drawing.Size(198, 252);
            this.groupBoxKP.TabIndex = 12;
            this.groupBoxKP.TabStop = false;
            this.groupBoxKP.Text = "Konstanty a proměnné";
            // 
            // buttonOdebratPromennou
            // 
            this.buttonOdebratPromennou.Location = new System.Drawing.Point(102, 212);
            this.buttonOdebratPromennou.Name = "buttonOdebratPromennou";
            this.buttonOdebratPromennou.Size = new System.Drawing.Size(75, 23);
            this.buttonOdebratPromennou.TabIndex = 11;
            this.buttonOdebratPromennou.Text = "Odebrat";
            this.buttonOdebratPromennou.UseVisualStyleBackColor = true;
            this.buttonOdebratPromennou.Click += new System.EventHandler(this.buttonOdebratPromennou_Click);
            // 
            // radioButtonKonstanta
            // 
            this.radioButtonKonstanta.AutoSize = true;
            this.radioButtonKonstanta.Location = new System.Drawing.Point(23, 30);
            this.radioButtonKonstanta.Name = "radioButtonKonstanta";
            this.radioButtonKonstanta.Size = new System.Drawing.Size(73, 17);
            this.radioButtonKonstanta.TabIndex = 9;
            this.radioButtonKonstanta.Text = "Konstanta";
            this.radioButtonKonstanta.UseVisualStyleBackColor = true;
            this.radioButtonKonstanta.CheckedChanged += new System.EventHandler(this.radioButtonKonstanta_CheckedChanged);
            // 
            // radioButtonPromenna
            // 
            this.radioButtonPromenna.AutoSize = true;
            this.radioButtonPromenna.Checked = true;
            this.radioButtonPromenna.Location = new System.Drawing.Point(102, 30);
            this.radioButtonPromenna.Name = "radioButtonPromenna";
            this.radioButtonPromenna.Size = new System.Drawing.Size(73, 17);
            this.radioButtonPromenna.TabIndex = 10;
            this.radioButtonPromenna.TabStop = true;
            this.radioButtonPromenna.Text = "Proměnná";
            this.radioButtonPromenna.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Název množiny barev:";
            // 
            // buttonPridatPromennou
            // 
            this.buttonPridatPromennou.Location = new System.Drawing.Point(21, 212);
            this.buttonPridatPromennou.Name = "buttonPridatPromennou";
            this.buttonPridatPromennou.Size = new System.Drawing.Size(75, 23);
            this.buttonPridatPromennou.TabIndex = 7;
            this.buttonPridatPromennou.Text = "Přidat";
            this.buttonPridatPromennou.UseVisualStyleBackColor = true;
            this.buttonPridatPromennou.Click += new System.EventHandler(this.buttonPridatPromennou_Click);
            // 
            // comboBoxMnoziny
            // 
            this.comboBoxMnoziny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMnoziny.FormattingEnabled = true;
            this.comboBoxMnoziny.Location = new System.Drawing.Point(6, 76);
            this.comboBoxMnoziny.Name = "comboBoxMnoziny";
            this.comboBoxMnoziny.Size = new System.Drawing.Size(187, 21);
            this.comboBoxMnoziny.TabIndex = 1;
            this.comboBoxMnoziny.SelectedValueChanged += new System.EventHandler(this.comboBoxMnoziny_SelectedValueChanged);
            // 
            // textBoxNazev
            // 
            this.textBoxNazev.Location = new System.Drawing.Point(6, 176);
            this.textBoxNazev.Name = "textBoxNazev";
            this.textBoxNazev.Size = new System.Drawing.Size(187, 20);
            this.textBoxNazev.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Barva z vybrané množiny:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Název proměnné/konstanty:";
            // 
            // comboBoxBarva
            // 
            this.comboBoxBarva.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBarva.Enabled = false;
            this.comboBoxBarva.FormattingEnabled = true;
            this.comboBoxBarva.Location = new System.Drawing.Point(6, 125);
            this.comboBoxBarva.Name = "comboBoxBarva";
            this.comboBoxBarva.Size = new System.Drawing.Size(187, 21);
            this.comboBoxBarva.TabIndex = 4;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 54);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerMenu);
            this.splitContainerMain.Panel1MinSize = 0;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.Platno);
            this.splitContainerMain.Size = new System.Drawing.Size(598, 333);
            this.splitContainerMain.SplitterDistance = 222;
            this.splitContainerMain.TabIndex = 8;
            // 
            // splitContainerMenu
            // 
            this.splitContainerMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMenu.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMenu.Name = "splitContainerMenu";
            this.splitContainerMenu.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMenu.Panel1
            // 
            this.splitContainerMenu.Panel1.Controls.Add(this.zalozkyControl);
            this.splitContainerMenu.Panel1MinSize = 0;
            // 
            // splitContainerMenu.Panel2
            // 
            this.splitContainerMenu.Panel2.Controls.Add(this.treeViewPrehled);
            this.splitContainerMenu.Size = new System.Drawing.Size(222, 333);
            this.splitContainerMenu.SplitterDistance = 281;
            this.splitContainerMenu.TabIndex = 0;
            // 
            // Platno
            // 
            this.Platno.BackColor = System.Drawing.SystemColors.Window;
            this.Platno.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Platno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Platno.Location = new System.Drawing.Point(0, 0);
            this.Platno.Name = "Platno";
            this.Platno.Size = new System.Drawing.Size(370, 331);
            this.Platno.TabIndex = 4;
            this.Platno.TabStop = false;
            this.Platno.Paint += new System.Windows.Forms.PaintEventHandler(this.Platno_Paint);
            this.Platno.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Platno_MouseDown);
            this.Platno.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Platno_MouseMove);
            this.Platno.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Platno_MouseUp);
            // 
            // casovac
            // 
            this.casovac.Interval = 1000;
            this.casovac.Tick += new System.EventHandler(this.casovac_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 387);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.Nastroje);
            this.Controls.Add(this.NabidkaMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.NabidkaMenu;
            this.Name = "MainForm";
            this.Text = "OBVETOR-CPN Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.NabidkaMenu.ResumeLayout(false);
            this.NabidkaMenu.PerformLayout();
            this.Nastroje.ResumeLayout(false);
            this.Nastroje.PerformLayout();
            this.zalozkyControl.ResumeLayout(false);
            this.vlastnostiPage.ResumeLayout(false);
            this.barvyPage.ResumeLayout(false);
            this.groupBoxBarvy.ResumeLayout(false);
            this.groupBoxBarvy.PerformLayout();
            this.groupBoxMnoziny.ResumeLayout(false);
            this.groupBoxMnoziny.PerformLayout();
            this.konstantyAPromennePage.ResumeLayout(false);
            this.groupBoxKP.ResumeLayout(false);
            this.groupBoxKP.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerMenu.Panel1.ResumeLayout(false);
            this.splitContainerMenu.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMenu)).EndInit();
            this.splitContainerMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Platno)).EndInit();
            this.ResumeLayout(false);

		}

    #endregion

    private System.Windows.Forms.MenuStrip NabidkaMenu;
    private System.Windows.Forms.ToolStripMenuItem souborMenuItem;
    private System.Windows.Forms.PictureBox Platno;
    private System.Windows.Forms.ToolStrip Nastroje;
    private System.Windows.Forms.ToolStripButton vlozMistoButton;
    private System.Windows.Forms.ToolStripButton vlozPrechodButton;
    private System.Windows.Forms.ToolStripButton vlozHranuButton;
    private System.Windows.Forms.ToolStripButton odeberElementButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton vlozHorVoditkoButton;
    private System.Windows.Forms.ToolStripButton vlozVerVoditkoButton;
    private System.Windows.Forms.ToolStripMenuItem novyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem nactiMenuItem;
    private System.Windows.Forms.PropertyGrid propertyGrid;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem ukoncitMenuItem;
    private System.Windows.Forms.TabControl zalozkyControl;
    private System.Windows.Forms.TabPage vlastnostiPage;
    private System.Windows.Forms.TabPage barvyPage;
    private System.Windows.Forms.TabPage konstantyAPromennePage;
    private System.Windows.Forms.ToolStripMenuItem nastrojeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem vlozMistoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem vlozPrechodMenuItem;
    private System.Windows.Forms.ToolStripMenuItem vlozHranuMenuItem;
    private System.Windows.Forms.ToolStripMenuItem odeberElementMenuItem;
    private System.Windows.Forms.ToolStripMenuItem vlozHVoditkoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem vlozVVoditkoMenuItem;
    private System.Windows.Forms.GroupBox groupBoxBarvy;
    private System.Windows.Forms.GroupBox groupBoxMnoziny;
    private System.Windows.Forms.Button buttonOdebratMnozinu;
    private System.Windows.Forms.Button buttonPridatMnozinu;
    private System.Windows.Forms.TextBox textBoxNazevMnoziny;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxNazevBarvy;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox comboBoxNazevMnoziny;
    private System.Windows.Forms.TreeView treeViewPrehled;
    private System.Windows.Forms.Button buttonOdebratBarvu;
    private System.Windows.Forms.Button buttonPridatBarvu;
    private System.Windows.Forms.SplitContainer splitContainerMain;
    private System.Windows.Forms.SplitContainer splitContainerMenu;
    private System.Windows.Forms.ComboBox comboBoxMnoziny;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.ComboBox comboBoxBarva;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button buttonPridatPromennou;
    private System.Windows.Forms.TextBox textBoxNazev;
    private System.Windows.Forms.RadioButton radioButtonPromenna;
    private System.Windows.Forms.RadioButton radioButtonKonstanta;
    private System.Windows.Forms.GroupBox groupBoxKP;
    private System.Windows.Forms.Button buttonOdebratPromennou;
    private System.Windows.Forms.ToolStripButton vlozTPoznamkaButton;
    private System.Windows.Forms.ToolStripMenuItem vlozTextPoznamkuMenuItem;
    private System.Windows.Forms.Button nastaveniButton;
    private System.Windows.Forms.ToolStripButton verifikaceButton;
    private System.Windows.Forms.ToolStripMenuItem ulozitJakoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem verifikaceMenuItem;
    private System.Windows.Forms.ToolStripMenuItem ulozitMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripComboBox modComboBox;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripButton autoProvedPrechodButton;
    private System.Windows.Forms.ToolStripButton initButton;
    private System.Windows.Forms.ToolStripButton schovatPanelButton;
    private System.Windows.Forms.ToolStripButton provedSitButton;
    private System.Windows.Forms.ToolStripButton spustEvoluciButton;
    private System.Windows.Forms.ToolStripButton konProvedPrechodButton;
    private System.Windows.Forms.Timer casovac;
    private System.Windows.Forms.ToolStripButton priblizitButton;
    private System.Windows.Forms.ToolStripButton oddalitButton;
    private System.Windows.Forms.ToolStripButton ZpetButton;
    private System.Windows.Forms.ToolStripMenuItem upravyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zpetMenuItem;
    private System.Windows.Forms.ToolStripMenuItem priblizitMenuItem;
    private System.Windows.Forms.ToolStripMenuItem oddalitMenuItem;
    private System.Windows.Forms.ToolStripMenuItem evoluceToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zNZMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aPPMenuItem;
    private System.Windows.Forms.ToolStripMenuItem kPPMenuItem;
    private System.Windows.Forms.ToolStripMenuItem sEMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rPSMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton stavProstorButton;
    private System.Windows.Forms.ToolStripMenuItem nápovědaToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem obsahMenuItem;
    private System.Windows.Forms.ToolStripMenuItem oaplikaciMenuItem;
	}
}
