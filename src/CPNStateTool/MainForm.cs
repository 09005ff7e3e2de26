using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Structures;
using NordaVan;

namespace CPNStateTool
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Celá aplikace.
		/// </summary>
		IAppFactory mainFactory = new DefaultAppFactory(); // jen výchozí inicializace

		/// <summary>
		/// Konstruktor formuláře.
		/// </summary>
		/// <param name="factory">Aplikační factory.</param>
		public MainForm(IAppFactory factory) : this()
		{
			mainFactory = factory; // předání factory
		}
		
		/// <summary>
		/// Příznak, zda kliknutí v seznamu měnilo zvolený stav.
		/// </summary>
		private bool mouseListClick = true;
		
		/// <summary>
		/// Původ podkladového sítě.
		/// </summary>
		private MainForm.NetOrigin origin = NetOrigin.None;
		
		/// <summary>
		/// Možné budoucí počátky sítě.
		/// </summary>
		private enum NetOrigin
		{
			None,
			File,
			Stream,
			Direct
		}

		/// <summary>
		/// Předchozí otevřený soubor v nastavených otevíracích dialozích.
		/// </summary>
		private string prevFile;

		/// <summary>
		/// Signalizace uložení stavu cancellationWrapper.
		/// </summary>
		AutoResetEvent autoEvent = new AutoResetEvent(false);

		/// <summary>
		/// Hlavní controller celé aplikace.
		/// </summary>
		private IControl c;

		/// <summary>
		/// Seznam vybraných prvků analýzy stavového prostoru.
		/// </summary>
		private IList<IMovable> allSelected = new List<IMovable>(); // i text informace nebo change přejde nahoru

		/// <summary>
		/// Nejnovější vybraný prvek analýzy stavového prostoru.
		/// </summary>
		private IMovable lastSelected = null;

		/// <summary>
		/// Obdélníky umístění vybraných prvků při posunu.
		/// </summary>
		IList<System.Drawing.Rectangle> heldStates = new List<Rectangle>();

		/// <summary>
		/// Informační okno při scelování stavového prostoru.
		/// </summary>
		InterruptDialog d = null;
		
		/// <summary>
		/// Aktuální zvětšení na interval [0;2].
		/// </summary>
		private double zoomFactor = 1.0;
		
		/// <summary>
		/// Pozice horizontálního zvětšení u prvku.
		/// </summary>
		private int startOffsetX = 0;

		/// <summary>
		/// Pozice vertikálního zvětšení u prvku;
		/// </summary>
		private int startOffsetY = 0;

		/// <summary>
		/// Odsazení zdroje podkladové kanvy od středu.
		/// </summary>
		System.Drawing.Point leftDragStart = System.Drawing.Point.Empty;

		/// <summary>
		/// Odsazení výběru myší od středu.
		/// </summary>
		System.Drawing.Point rightDragStart = System.Drawing.Point.Empty;

		/// <summary>
		/// Obdélník umístění pro stav při posunu.
		/// </summary>
		System.Drawing.Rectangle heldState = System.Drawing.Rectangle.Empty;

		/// <summary>
		/// Zahájení výběru matici.
		/// </summary>
		System.Drawing.Point selectStart = System.Drawing.Point.Empty;

		/// <summary>
		/// Výchozí stav vektoru x-ové pozice.
		/// </summary>
		private int moveOrigin;
		
		/// <summary>
		/// Staré umístění.
		/// </summary>
		private int prevLinePos;

		/// <summary>
		/// Horizontální posun.
		/// </summary>
		private int offsetX;

		/// <summary>
		/// Horizontální posun pro tisk.
		/// </summary>
		private float printOffsetX = 0f;

		/// <summary>
		/// Vertikální posun.
		/// </summary>
		private int offsetY;

		/// <summary>
		/// Vertikální posun pro tisk.
		/// </summary>
		private float printOffsetY = 0f;

		/// <summary>
		/// Lineární reprezentace podkladové stavové grafiky pro tisk.
		/// Potřebná pro publikaci.
		/// </summary>
		private Image printImage;
		
		/// <summary>
		/// Dokument pro tisk stavového prostoru.
		/// </summary>
		private PrintDocument doc;

		/// <summary>
		/// Zdroj proudu se sítí pro přepočítání.
		/// </summary>
		public StreamCallerDelegate StreamGenerator;
		
		/// <summary>
		/// Místo pro uložení nastavení aplikace.
		/// </summary>
		string settingsFile;

		/// <summary>
		/// Adresář uložení nastavení.
		/// </summary>
		string settingsDir;

		/// <summary>
		/// Konstruktor třídy.
		/// <exception cref="System.IO.IOException">Nelze inicializovat, kvůli nepřístupným cestám souborů.</exception>
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			// udělám složku pro cestu
			settingsDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + separator + "ABACPN_StateSpace_1_0";
			settingsFile = settingsDir + separator + "view.config";
			
			// načti výchozí nastavení nebo odpovídající soubor
			if(File.Exists(settingsFile))
			{
				try
				{
					// Fields are read in exactly the order OnClosing writes them: header, four
					// ints, a float, an int, then seven ARGB ints. Changing one side without the
					// other shifts every later value.
					using(BinaryReader reader = new BinaryReader(new FileStream(settingsFile, FileMode.Open), Encoding.UTF8))
					{
						// záhlaví a konec souboru
						if (reader.ReadString().Equals("StateSpaceSettings_~~\n"))
						{
							// délka barevného bloku graficky reprezentovaného stavu
							StateGraphicSettings.LenXs = reader.ReadInt32();
							
							// horizontální vzdálenost bloků stavů
							StateGraphicSettings.LenXv = reader.ReadInt32();
							
							// vertikální vzdálenost bloků stavů
							StateGraphicSettings.LenYv = reader.ReadInt32();
							
							// velikost základního fontu
							StateGraphicSettings.GraphicsFont = new Font("Arial", reader.ReadSingle(), GraphicsUnit.Pixel);
							
							// vzdálenost od přechodu pro aktivaci menu
							StateGraphicSettings.LineGrabDistance = reader.ReadInt32();
							
							// délka a odstup kroku gridu při pohybu
							StateGraphicSettings.GridSpace = reader.ReadInt32();
														
							// základní barvy pro popisky a pozadí
							StateGraphicSettings.BaseColor = Color.FromArgb(reader.ReadInt32());
							// Colors are stored as Color.ToArgb integers, so alpha is kept across
							// the round trip.
							StateGraphicSettings.BaseBgColor = Color.FromArgb(reader.ReadInt32());

							// barvy pro zvolený popisek a pozadí
							StateGraphicSettings.SelectColor = Color.FromArgb(reader.ReadInt32());
							StateGraphicSettings.SelectBgColor = Color.FromArgb(reader.ReadInt32());

							StateGraphicSettings.SameInstanceColor = Color.FromArgb(reader.ReadInt32());
							StateGraphicSettings.NewInstanceColor = Color.FromArgb(reader.ReadInt32());
							StateGraphicSettings.ExtraInstanceColor = Color.FromArgb(reader.ReadInt32());
						}
					}
				}
				catch(IOException)
				{
					// další běh bude o něco lepší a develloper uvidí tu chybu
				}
			}
			
			// inicializuj jádro aplikace
			c = mainFactory.MakeControl();
			
			// přidej tovární metody dle nastavené továrny
			c.SpecifyCPNFactory(mainFactory.MakeCPNFactory());
			c.SpecifyStateFactory(mainFactory.MakeStateFactory());

			// tisk do neviditelného dokumentu
			this.doc = new PrintDocument();
			doc.PrintPage += new PrintPageEventHandler(this.OnPrint);
		}

		/// <summary>
		/// Recomputes from the recorded origin. Direct and None reload nothing and only rerun
		/// loadNetCommon on the net already held.
		/// </summary>
		public void refresh()
		{
			if(!c.IsLoaded())
			{
				return;
			}
			
			switch(origin)
			{
			// oprav soubor původní cestou
			case NetOrigin.File:
				c.LoadCPN(netOpener.FileName);
				break;

			case NetOrigin.Stream:
				StreamCallerDelegate f = this.StreamGenerator;
				
				if(f != null)
				{
					c.LoadCPN(f());
				}
				break;
			}
			
			// znovu načti
			loadNetCommon();
		}

		// ukonči aplikaci
		void Exit_Click(object sender, EventArgs e)
		{
			this.Hide();
		}
		
		// vyžádání obnovení po skrytí
		void MainForm_Activated(object sender, EventArgs e)
		{
			canvasPanel.Invalidate();
		}
		
		// nový zvolený stav
		void updateView(object sender, EventArgs e)
		{
			// změnit zvolený stav podle žádosti o vybrání
			if (stateListListBox.SelectedIndex >= 0)
			{
				IStateInfo state = c.GetState(stateListListBox.SelectedIndex);
				
				stateInfoTextBox.Text = state.ToString() + "\r\n\r\n" + state.State.ToString();
				
				// důležit
				selectState(stateListListBox.SelectedIndex);
			}
		}

		// vyžádáno vybrání/odebrání z podkladu
		bool whileChange = false;
		/// <summary>
		/// whileChange is set while undo and redo resync the check boxes. Without it, each
		/// SetItemChecked would record a new change and wipe the redo history.
		/// </summary>
		void StateListListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (whileChange || stateListListBox.SelectedIndex < 0) return;

			c.GetState(stateListListBox.SelectedIndex).Visible = (e.NewValue == CheckState.Checked);
			signalChange();
			canvasPanel.Invalidate();
		}

		// Nová síť z FileSystem
		void loadNet_Click(object sender, EventArgs e)
		{
			this.prevFile = netOpener.FileName;
			if(netOpener.ShowDialog() == DialogResult.OK)
			{
				// připrav zobrazení
				c.LoadCPN(netOpener.FileName);
				this.newText = "Stavový prostor - " + netOpener.FileName;
				this.newOrigin = NetOrigin.File;
				loadNetCommon();
			}
		}

		// přepočítej síť
		void Obnovit_Click(object sender, EventArgs e)
		{
			refresh();
		}

		/// <summary>
		/// newText and newOrigin are staged by the load entry points. They are applied to Text and
		/// origin only after a successful computation, and are reset to the current title on
		/// failure or cancel.
		/// </summary>
		string newText = null;
		NetOrigin newOrigin = NetOrigin.None;

		void loadNetCommon()
		{
			if(!c.IsNetValid())
			{
				// Chyby
				MessageBox.Show("Verifikace sítě odhalila chyby.\nProsím, upravte síť v editoru.");

				// navratit prace
				if(origin != NetOrigin.Direct)
				{
					// For a net not given directly, the controller is reloaded with no argument
					// after verification fails.
					c.LoadCPN();
				}
				if(origin == NetOrigin.File)
				{
					// Restores the dialog's file name so a later refresh with File origin does not
					// use the rejected file.
					netOpener.FileName = prevFile;
				}
				newText = this.Text;
				return;
			}
			
			// vytvoř dva pracovní vlákna
			Thread cancellation = new Thread(new ParameterizedThreadStart(this.cancellation));
			cancellation.Start(Thread.CurrentThread);
			autoEvent.WaitOne();
			
			Thread computer = new Thread(new ThreadStart(this.compWrapper));
			
			try
			{
				computer.Start(); // začni překládat
				// Join blocks the UI thread. Cancel in the dialog interrupts this thread, and Join
				// then throws ThreadInterruptedException into the catch below.
				computer.Join(); // počkej na skončení!
				endLoad();
			}
			catch(ThreadInterruptedException) // při mase přeruš
			{
				// ukonči vypouštění
				computer.Abort();
				computer.Join();
				// After aborting the computation, the controller's interruption state is reset so
				// the next computation can start.
				c.RenewInterruption();
				
				// navrat otevřený soubor
				if(origin == NetOrigin.File)
				{
					netOpener.FileName = prevFile;
				}
				
				newText = this.Text;
				return;
			}
			
			// ukonči hlídání přerušení: dialog zavře jeho vlastní vlákno
			d.BeginInvoke(new MethodInvoker(delegate { d.DialogResult = DialogResult.OK; }));
			cancellation.Join();
			
			// nastav nové jméno po úspěšném přeložení
			if(c.IsComputed())
			{
				this.Text = newText;
				origin = this.newOrigin;
				prevFile = netOpener.FileName;
			}

			// oprav
			canvasPanel.Invalidate();
		}
		
		/// <summary>
		/// Returns without touching the list when computation did not finish. Otherwise it resets
		/// zoom, rebuilds the list and clears undo/redo, because a fresh state space has no
		/// history.
		/// </summary>
		void endLoad()
		{
			if(!c.IsComputed())
			{
				return; // tady konec
			}

			changeZoom(0);

			// samotný a výchozí konec - dej listbox
			IList<IStateInfo> list = c.GetStates();
			// Copied to an array because Items.AddRange takes an array. Index i in the list equals
			// index i in the states, and GetState and ListNumber rely on that.
			IStateInfo[] infos = new IStateInfo[list.Count];
			list.CopyTo(infos, 0);

			stateListListBox.BeginUpdate();
			stateListListBox.Items.Clear();
			stateListListBox.Items.AddRange(infos);

			// rýsovat pouze viditelné
			for(int i = 0; i < stateListListBox.Items.Count; i++)
			{
				// A check box stays ticked only while its state is visible. ItemCheck fires here
				// but returns early if no item is selected.
				stateListListBox.SetItemChecked(i, infos[i].Visible);
			}
			stateListListBox.EndUpdate();

			// vyprázdni pole
			stateInfoTextBox.Clear();
			
			// vynuluj historii
			undoToolStripMenuItem.Enabled = false;
			tlUndo.Enabled = false;
			redoToolStripMenuItem.Enabled = false;
			tlRedo.Enabled = false;
		}

		/// <summary>
		/// Runs on its own thread and owns the modal InterruptDialog. It signals autoEvent once the
		/// dialog is visible.
		/// </summary>
		void cancellation(object o)
		{
			// vytvoř okno
			d = new InterruptDialog();

			// otevři okno a signalizuj spuštění
			d.Shown += delegate(object obj, EventArgs e)
			{
				autoEvent.Set();
			};
			
			Thread parent = o as Thread;
			
			try
			{
				if(d.ShowDialog() == DialogResult.Cancel) // zobraz a čekej
				{
					// Interrupt only takes effect while the parent is blocked, which here is
					// inside Join.
					parent.Interrupt();
				}
			}
			catch(ThreadAbortException)
			{
				d.Hide();
			}
			
			if(d != null)
			{
				d.Dispose();
			}
		}

		/// <summary>
		/// Acts only on list-driven selection, that is when mouseListClick is true. The chosen
		/// state replaces the whole selection.
		/// </summary>
		void selectState(int fromList)
		{
			// výsledek ze seznamu bude otevřený a vybraný podle chování aplikačních oken
			if (c.IsComputed() && mouseListClick)
			{
				// vypusť vše
				foreach(IMovable m in allSelected)
				{
					m.Selected = false;
				}
				allSelected.Clear();
				
				// vyber pouze vybraný stav
				this.lastSelected = c.GetState(fromList);
				lastSelected.Selected = true;
				if((lastSelected.Pos.X + this.offsetX + lastSelected.GrabSize.Width * zoomFactor < 0
				    || lastSelected.Pos.Y + this.offsetY + lastSelected.GrabSize.Height * zoomFactor < 0
				    || lastSelected.Pos.X + this.offsetX > canvasPanel.Width / zoomFactor
				    || lastSelected.Pos.Y + this.offsetY > canvasPanel.Height / zoomFactor)
				) // mimo oblast
				{
					// Centres the state when any part of it is off screen. Example: width 800,
					// grab width 100, zoom 2, Pos.X 1000 gives offsetX = -1000 + 350/2 = -825. The
					// Y line uses the grab height in the same way.
					this.offsetX = - lastSelected.Pos.X + (int) Math.Round((canvasPanel.Width - lastSelected.GrabSize.Width) / zoomFactor) / 2;
					this.offsetY = - lastSelected.Pos.Y + (int) Math.Round((canvasPanel.Height - lastSelected.GrabSize.Height) / zoomFactor) / 2;
				}
				// do seznamu vyber stav
				allSelected.Add(lastSelected);
				canvasPanel.Invalidate();
			}
		}
		
		// klikni na canvasu
		void selectMovable(Point p)
		{
			// aplikuj výběr myší pouze pokud je to povoleno a je něco k dispozici
			if(!c.IsComputed())
			{
				return;
			}
			
			// vyber nejprioritnější prvek
			mouseListClick = false;
			IMovable hit = null;
			lastSelected = null;
			stateListListBox.SelectedIndex = -1;
			stateInfoTextBox.Text = string.Empty;
			// The query rectangle reaches back by the largest grab size, so items whose top-left
			// corner lies above and left of the click but whose box still covers it are returned.
			IList<IMovable> clicked = c.GetItems(p.X - c.MaxGrabSize().Width, p.Y - c.MaxGrabSize().Height, p.X, p.Y);
			
			foreach(IMovable i in clicked)
			{
				// posledně navolená proměnná tohoto bodu
				if(i.Visible && p.Y >= i.Pos.Y && p.X >= i.Pos.X
				   && p.Y <= i.Pos.Y + i.GrabSize.Height
				   && p.X <= i.Pos.X + i.GrabSize.Width
				   && (hit == null || hit.Priority < i.Priority))
				{
					hit = i; // poslední hodnota by měla být nejnovější a tudíž nejvíce vrstven
				}
			}
			
			if(hit != null) // kliknul na něco, vyber to
			{
				// dej do seznamu položek
				if(allSelected.Contains(hit))
				{
					if((ModifierKeys & Keys.Shift) != 0)
					{
						allSelected.Remove(hit);
						hit.Selected = false;
					}
					else
					{
						if((ModifierKeys & Keys.Control) == 0)
						{
							this.lastSelected = hit;
						}
						
						// změň seznam - vyvolá
						if(hit is IStateInfo)
						{
							// Setting SelectedIndex raises SelectedIndexChanged. Because
							// mouseListClick is false, only the info text is updated.
							this.stateListListBox.SelectedIndex = (hit as IStateInfo).ListNumber;
						}
						// změň seznam - vyvolá
						if(hit is IStateInfoText)
						{
							this.stateListListBox.SelectedIndex = (hit as IStateInfoText).BaseInfo.ListNumber;
						}
					}
				}
				else
				{
					if((ModifierKeys & Keys.Control) == 0)
					{
						foreach(IMovable m in allSelected)
						{
							m.Selected = false;
						}
						allSelected.Clear();
						
						this.lastSelected = hit;
					}
					
					allSelected.Add(hit);
					hit.Selected = true;

					// změň seznam - vyvolá
					if(hit is IStateInfo)
					{
						this.stateListListBox.SelectedIndex = (hit as IStateInfo).ListNumber;
					}
					// změň seznam - vyvolá
					if(hit is IStateInfoText)
					{
						this.stateListListBox.SelectedIndex = (hit as IStateInfoText).BaseInfo.ListNumber;
					}
				}
			}
			else // jinak to smaž
			{
				if((ModifierKeys & (Keys.Shift | Keys.Control)) == 0)
				{
					foreach(IMovable m in allSelected)
					{
						m.Selected = false;
					}
					allSelected.Clear();
				}

				// When no item is hit, the nearest transition is found. Its label is toggled only
				// if it is within LineGrabDistance. An empty list leaves fastest at int.MaxValue,
				// so nothing is toggled.
				IStateChangeInfo trap = null;
				int fastest = int.MaxValue;
				foreach(IStateChangeInfo change in c.GetStateChanges())
				{
					int a = change.DistanceFrom(p);
					if(a < fastest)
					{
						fastest = a;
						trap = change;
					}
				}
				
				if(fastest <= StateGraphicSettings.LineGrabDistance && trap != null)
				{
					trap.DetailText.Visible = !trap.DetailText.Visible;
					// A label that has just been hidden is dropped from the selection so it cannot
					// be dragged while invisible.
					if(!trap.DetailText.Visible && allSelected.Contains(trap.DetailText))
					{
						allSelected.Remove(trap.DetailText);
					}
					signalChange();
					canvasPanel.Invalidate();
				}
			}
			
			// nastav hodnotu ze seznamu
			mouseListClick = true;
		}
		
		/// <summary>
		/// Moves one item through the controller. A state also carries its locked, unselected
		/// labels: their positions are recorded before the move and reapplied relative to where the
		/// move leaves them.
		/// </summary>
		void moveItem(IMovable m, int newX, int newY)
		{
			// navazující text je nutno ošetřit
			if(m is IStateInfo)
			{
				IStateInfo info = m as IStateInfo;
				IStateInfoText text = info.DetailText;
				IStateChangeInfo[] traps = new IStateChangeInfo[info.GetNextStates().Count + info.GetPrevStates().Count];
				info.GetNextStates().CopyTo(traps, 0);
				info.GetPrevStates().CopyTo(traps, info.GetNextStates().Count);
				IList<Pair<Point, int>> sideTexts = new List<Pair<Point, int>>(traps.Length);
				for(int i = 0; i < traps.Length; i++)
				{
					// Selected labels are skipped because the drag already moves them as members
					// of allSelected; moving them here as well would shift them twice.
					if(traps[i].DetailText.Locked && !traps[i].DetailText.Selected)
					{
						sideTexts.Add(new Pair<Point, int>(traps[i].DetailText.Pos, i));
					}
				}
				
				if(text.Locked && !text.Selected)
				{
					Point save = text.Pos;
					c.Move(m.Pos.X, m.Pos.Y, newX, newY);
					c.Move(save.X, save.Y, text.Pos.X, text.Pos.Y);
					// If the move unlocked the state's label, the label's current position becomes
					// the state's vector anchor.
					if(!text.Locked)
					{
						info.VectAnchor = text.Pos;
					}
				}
				else
				{
					c.Move(m.Pos.X, m.Pos.Y, newX, newY);
				}
				
				// nastav texty nad změnami
				foreach(Structures.Pair<Point, int> p in sideTexts)
				{
					c.Move(p.first.X, p.first.Y, traps[p.second].DetailText.Pos.X, traps[p.second].DetailText.Pos.Y);
					// The anchor is updated only for labels that ended up unlocked or selected, so
					// locked labels keep their anchor.
					if(!traps[p.second].DetailText.Locked || traps[p.second].DetailText.Selected)
					{
						traps[p.second].TextAnchor = traps[p.second].DetailText.Pos;
					}
				}
			}
			else
			{
				c.Move(m.Pos.X, m.Pos.Y, newX, newY);
			}
		}
		
		/// <summary>
		/// direction 0 resets, negative halves and positive doubles the zoom. Zoom out stops once
		/// the factor falls below 0.15 (1 → 0.5 → 0.25 → 0.125), and zoom in stops above 15.9 (at
		/// most 16).
		/// </summary>
		void changeZoom(int direction)
		{
			// je to v rozsahu validity
			if(direction == 0)
			{
				zoomFactor = 1.0;
				this.offsetX = 0;
				this.offsetY = 0;
			}
			else if(direction < 0 && zoomFactor >= 0.15)
			{
				// Offsets are in model units, so a quarter of the view is added at the old zoom
				// before halving. Example: width 800 at zoom 1 adds 200, then zoom becomes 0.5.
				this.offsetX += (int) Math.Round(canvasPanel.Width / zoomFactor / 4);
				this.offsetY += (int) Math.Round(canvasPanel.Height / zoomFactor / 4);
				zoomFactor /= 2;
			}
			else if(direction > 0 && zoomFactor <= 15.9)
			{
				zoomFactor *= 2;
				// When zooming in, the zoom is doubled first, so the quarter is measured at the
				// new zoom. Example: width 800 at new zoom 2 subtracts 100.
				this.offsetX -= (int) Math.Round(canvasPanel.Width / zoomFactor / 4);
				this.offsetY -= (int) Math.Round(canvasPanel.Height / zoomFactor / 4);
			}
			
			canvasPanel.Invalidate();
		}

		// metoda vytvoří rastrovou reprezentaci stavového prostoru pro export kreslením do obrázku
		Image imageExport()
		{
			// nejprve analyzuj velikost přípustné oblasti v obecném měřítku
			IList<IStateInfo> states = c.GetStates();
			int x1 = int.MaxValue;
			int y1 = int.MaxValue;
			int x2 = int.MinValue;
			int y2 = int.MinValue;

			foreach(IStateInfo info in states)
			{
				if(info.Visible)
				{
					if(info.Pos.X < x1)
					{
						x1 = info.Pos.X;
					}
					if(info.Pos.Y < y1)
					{
						y1 = info.Pos.Y;
					}
					if(info.Pos.X + info.GrabSize.Width > x2)
					{
						x2 = info.Pos.X + info.GrabSize.Width;
					}
					if(info.Pos.Y + info.GrabSize.Height > y2)
					{
						y2 = info.Pos.Y + info.GrabSize.Height;
					}
				}
				if(info.DetailText.Visible)
				{
					if(info.DetailText.Pos.X < x1)
					{
						x1 = info.DetailText.Pos.X;
					}
					if(info.DetailText.Pos.Y < y1)
					{
						y1 = info.DetailText.Pos.Y;
					}
					if(info.DetailText.Pos.X + info.DetailText.GrabSize.Width > x2)
					{
						x2 = info.DetailText.Pos.X + info.DetailText.GrabSize.Width;
					}
					if(info.DetailText.Pos.Y + info.DetailText.GrabSize.Height > y2)
					{
						y2 = info.DetailText.Pos.Y + info.DetailText.GrabSize.Height;
					}
				}
				foreach(IStateChangeInfo c in info.GetNextStates())
				{
					if(c.DetailText.Visible)
					{
						if(c.DetailText.Pos.X < x1)
						{
							x1 = c.DetailText.Pos.X;
						}
						if(c.DetailText.Pos.Y < y1)
						{
							y1 = c.DetailText.Pos.Y;
						}
						if(c.DetailText.Pos.X + c.DetailText.GrabSize.Width > x2)
						{
							x2 = c.DetailText.Pos.X + c.DetailText.GrabSize.Width;
						}
						if(c.DetailText.Pos.Y + c.DetailText.GrabSize.Height > y2)
						{
							y2 = c.DetailText.Pos.Y + c.DetailText.GrabSize.Height;
						}
					}
				}
			}
			
			// je z čeho vyřezat
			if(x2 < x1 || y2 < y1)
			{
				return null;
			}
			
			// vyplň ořez
			Image bmp = new Bitmap(20 + x2 - x1, 20 + y2 - y1, PixelFormat.Format24bppRgb);
			// rozlišení obrazovky, které bitmapa dostane ve Windows; libgdiplus jí nechá 0 a tisk (OnPrint) jím dělí
			using(Graphics screen = canvasPanel.CreateGraphics())
			{
				((Bitmap)bmp).SetResolution(screen.DpiX, screen.DpiY);
			}
			using(Graphics g = Graphics.FromImage(bmp))
			{
				g.FillRectangle(Brushes.White, 0, 0, bmp.Size.Width + 1, bmp.Size.Height + 1);
				c.Redraw(g, new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height), -x1+10, -y1+10, 1);
			}
			return bmp;
		}
		
		/// <summary>
		/// Oznámí usenému modelu o potřebě konzistence za potřeby změnit poslední vykonanou operaci.
		/// </summary>
		void signalChange()
		{
			redoToolStripMenuItem.Enabled = false;
			tlRedo.Enabled = false;
			undoToolStripMenuItem.Enabled = true;
			tlUndo.Enabled = true;
			c.Changed();
		}
		
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// uložit nastavení při zavření na standartní místo
			try
			{
				if(!Directory.Exists(settingsDir))
				{
					Directory.CreateDirectory(settingsDir);
				}
				
				using(BinaryWriter writer = new BinaryWriter(new FileStream(settingsFile, FileMode.Create), Encoding.UTF8))
				{
					// záhlaví a konec souboru
					writer.Write("StateSpaceSettings_~~\n");
					
					// délka barevného bloku graficky reprezentovaného stavu
					writer.Write(StateGraphicSettings.LenXs);
					
					// horizontální vzdálenost bloků stavů
					writer.Write(StateGraphicSettings.LenXv);
					
					// vertikální vzdálenost bloků stavů
					writer.Write(StateGraphicSettings.LenYv);
					
					// velikost fontu
					writer.Write(StateGraphicSettings.GraphicsFont.Size);
					
					// vzdálenost od přechodu pro aktivaci menu
					writer.Write(StateGraphicSettings.LineGrabDistance);

					// zarovnávání gridu
					writer.Write(StateGraphicSettings.GridSpace);

					// základní barvy pro popisky a pozadí
					writer.Write(StateGraphicSettings.BaseColor.ToArgb());
					writer.Write(StateGraphicSettings.BaseBgColor.ToArgb());

					// barvy pro zvolený popisek a pozadí
					writer.Write(StateGraphicSettings.SelectColor.ToArgb());
					writer.Write(StateGraphicSettings.SelectBgColor.ToArgb());

					writer.Write(StateGraphicSettings.SameInstanceColor.ToArgb());
					writer.Write(StateGraphicSettings.NewInstanceColor.ToArgb());
					writer.Write(StateGraphicSettings.ExtraInstanceColor.ToArgb());
				}
			}
			catch(IOException)
			{
				// nepovedlo se mi... no co
				if(File.Exists(settingsFile))
				{
					// Deleting a half-written file means the header check in the constructor never
					// meets a truncated stream.
					File.Delete(settingsFile);
				}
			}
			
			// Closing is cancelled and the form is only hidden, so the same instance and its
			// controller can be shown again.
			e.Cancel = true;
			this.Hide();

			base.OnClosing(e);
		}

		// testovací špejle aby do labelu nečuměly prvky jádra
		private void compWrapper()
		{
			try
			{
				c.ComputeStates();
			}catch(System.InvalidOperationException e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch(ThreadAbortException)
			{
			}
		}

		#region prekreslování komponent

		// překreslovač Panelu zvoleného prostoru
		private void CanvasPanel_Paint(object sender, PaintEventArgs e)
		{
			if(c.IsComputed())
			{
				c.Redraw(e.Graphics, e.ClipRectangle, offsetX, offsetY, zoomFactor);
			}
		}

		// překreslovač vertikální lišty
		private void MoveHoriz_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(Pens.Black, 0, moveHoriz.Height - 1, moveHoriz.Width - 1, moveHoriz.Height - 1);
		}

		// překreslovač horizontální lišty
		private void MoveVert_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(Pens.Black, moveVert.Width - 1, 0, moveVert.Width - 1, moveVert.Height - 1);
		}

		// zóna kreslení zvoleného prostoru
		void canvasDrag(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// Screen to model: divide by zoom, then subtract the offset. Example: X 100, zoom
				// 2, offsetX 10 gives 40.
				System.Drawing.Point p = new Point((int) Math.Round(e.Location.X / zoomFactor) - offsetX, (int) Math.Round(e.Location.Y / zoomFactor) - offsetY);

				if(!leftDragStart.IsEmpty && allSelected.Count > 0)
				{
					if(heldStates.Count > 0)
					{
						foreach(System.Drawing.Rectangle rec in heldStates)
						{
							// DrawReversibleFrame XORs, so drawing the old frames again erases
							// them before the new ones are drawn.
							ControlPaint.DrawReversibleFrame(rec, Color.White, FrameStyle.Thick);
						}
					}
					else
					{
						// uvolni a umísti
						foreach(IMovable move in allSelected)
						{
							// Frames are sized only once per drag, in screen pixels at the current
							// zoom. Later moves reuse these sizes.
							heldStates.Add(new System.Drawing.Rectangle(0, 0, (int) Math.Round(zoomFactor * move.GrabSize.Width), (int) Math.Round(zoomFactor * move.GrabSize.Height)));
						}
					}
					
					// kreslení pod myší musí dostat jen referenční hodnotu (opět pomocí gridu)
					int tmpX = lastSelected.Pos.X + p.X - leftDragStart.X; // Novy X objektu
					int tmpY = lastSelected.Pos.Y + p.Y - leftDragStart.Y; // Novy Y objektu
					int shift = StateGraphicSettings.GridSpace / 2;
					// Snaps to the nearest grid line by adding half a step before truncating.
					// Example: GridSpace 20, tmpX 37: 47 - 7 = 40. The same shift csX is then
					// applied to every selected item.
					int csX = (tmpX + shift - (tmpX + shift) % StateGraphicSettings.GridSpace) - lastSelected.Pos.X; // posun pro vše
					int csY = (tmpY + shift - (tmpY + shift) % StateGraphicSettings.GridSpace) - lastSelected.Pos.Y; // posun pro vše

					// vyplň okna změněnými prvky
					for(int i = 0; i < allSelected.Count; i++)
					{
						heldStates[i] = new Rectangle((sender as Control).PointToScreen(new Point(
							(int) Math.Round(zoomFactor * (csX + allSelected[i].Pos.X + offsetX)),
							(int) Math.Round(zoomFactor * (csY + allSelected[i].Pos.Y + offsetY))
						)), heldStates[i].Size);
						
						ControlPaint.DrawReversibleFrame(heldStates[i], Color.White, FrameStyle.Thick);
					}
				}
				else if(!selectStart.IsEmpty)
				{
					// The first move only creates the rubber-band rectangle anchored at
					// selectStart. Later moves erase the previous frame and draw it again at the
					// new size.
					if(heldState != Rectangle.Empty)
					{
						ControlPaint.DrawReversibleFrame(heldState, Color.White, FrameStyle.Thick);
					}
					else
					{
						heldState = new Rectangle((sender as Control).PointToScreen(new Point(
							(int) Math.Round(zoomFactor * (this.selectStart.X + offsetX)),
							(int) Math.Round(zoomFactor * (this.selectStart.Y + offsetY))
						)), new Size(1, 1));
					}
					
					heldState.Size = new Size((int) Math.Round(zoomFactor * (p.X - selectStart.X)),
					                          (int) Math.Round(zoomFactor * (p.Y - selectStart.Y)));
					ControlPaint.DrawReversibleFrame(heldState, Color.White, FrameStyle.Thick);
				}
			}
			else if(e.Button == MouseButtons.Right && leftDragStart == Point.Empty)
			{
				// posun zóna
				Point pl = new Point((int) Math.Round(e.Location.X / zoomFactor) - startOffsetX, (int) Math.Round(e.Location.Y / zoomFactor) - startOffsetY);
				offsetX = startOffsetX + pl.X - rightDragStart.X;
				offsetY = startOffsetY + pl.Y - rightDragStart.Y;
				canvasPanel.Invalidate();
			}
		}

		// zóna kreslení zvoleného prostoru
		void canvasDown(object sender, MouseEventArgs e)
		{
			Point p = new Point((int) Math.Round(e.Location.X / zoomFactor) - offsetX, (int) Math.Round(e.Location.Y / zoomFactor) - offsetY);

			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				leftDragStart = System.Drawing.Point.Empty;
				heldState = Rectangle.Empty;
				
				// vyber
				selectMovable(p);
				
				// zvrhni
				if(lastSelected == null)
				{
					selectStart = p;
				}
				else
				{
					// Label visibility is captured before SpecialClick, so a change is recorded
					// only if the click really toggled it. For other items every handled special
					// click counts as a change.
					bool hidden = true;
					if(lastSelected is IStateInfoText)
					{
						hidden = lastSelected.Visible;
					}
					
					// by se nemělo stát, tak cokoliv systemově nerušíš
					if(!lastSelected.SpecialClick(p))
					{
						leftDragStart = p;
					}
					else if(!(lastSelected is IStateInfoText))
					{
						signalChange();
					}
					else if(hidden != lastSelected.Visible)
					{
						signalChange();
					}
				}
				
				// SpecialClick or a Shift-click may have deselected the item. It is then dropped
				// so no drag starts from it.
				if(lastSelected != null && !lastSelected.Selected)
				{
					allSelected.Remove(lastSelected);
					lastSelected = null;
					stateListListBox.SelectedIndex = -1;
					stateInfoTextBox.Text = string.Empty;
				}
				
				canvasPanel.Invalidate();
			}
			else if(e.Button == MouseButtons.Right && leftDragStart == Point.Empty) // hýbej pouze bezpečně
			{
				canvasPanel.Cursor = Cursors.SizeAll;
				rightDragStart = p;
				startOffsetX = offsetX;
				startOffsetY = offsetY;
			}
		}

		// zóna kreslení zvoleného prostoru
		void canvasUp(object sender, MouseEventArgs e)
		{
			canvasPanel.Cursor = Cursors.Default;
			Point p = new Point((int) Math.Round(e.Location.X / zoomFactor) - offsetX, (int) Math.Round(e.Location.Y / zoomFactor) - offsetY);

			if(e.Button == MouseButtons.Left)
			{
				if(!leftDragStart.IsEmpty && allSelected.Count > 0)
				{
					foreach(System.Drawing.Rectangle rec in heldStates)
					{
						ControlPaint.DrawReversibleFrame(rec, Color.White, FrameStyle.Thick);
					}
					heldStates.Clear();

					// kreslení pod myší musí dostat jen referenční hodnotu
					int tmpX = lastSelected.Pos.X + p.X - leftDragStart.X; // Novy X objektu
					int tmpY = lastSelected.Pos.Y + p.Y - leftDragStart.Y; // Novy Y objektu
					int shift = StateGraphicSettings.GridSpace / 2; // musím ho náhodit níže aby dobře koukal (je to při vracení zpět)
					int csX = (tmpX + shift - (tmpX + shift) % StateGraphicSettings.GridSpace) - lastSelected.Pos.X; // kroky do umístění
					int csY = (tmpY + shift - (tmpY + shift) % StateGraphicSettings.GridSpace) - lastSelected.Pos.Y;
					
					leftDragStart = Point.Empty;
					// A drag that snaps back to the same grid cell records nothing in the undo
					// history.
					if(csX == 0 && csY == 0)
					{
						return;
					}

					foreach(IMovable move in allSelected)
					{
						moveItem(move, move.Pos.X + csX, move.Pos.Y + csY);
					}
					signalChange();
					canvasPanel.Invalidate();
				}
				else if(!selectStart.IsEmpty)
				{
					ControlPaint.DrawReversibleFrame(heldState, Color.White, FrameStyle.Thick);
					// A box smaller than one grid step in both directions is treated as a click
					// and selects nothing.
					if(Math.Abs(selectStart.X - p.X) >= StateGraphicSettings.GridSpace
					   || Math.Abs(selectStart.Y - p.Y) >= StateGraphicSettings.GridSpace)
					{
						// The query is widened by the maximum grab size, so items starting
						// left of or above the box that still overlap it are found.
						foreach(IMovable m in c.GetItems(Math.Min(selectStart.X, p.X) - c.MaxGrabSize().Width,
						                                 Math.Min(selectStart.Y, p.Y) - c.MaxGrabSize().Height,
						                                 Math.Max(selectStart.X, p.X), Math.Max(selectStart.Y, p.Y)))
						{
							if(m.Visible && Math.Min(selectStart.Y, p.Y) <= m.Pos.Y + m.GrabSize.Height
							   && Math.Min(selectStart.X, p.X) <= m.Pos.X + m.GrabSize.Width
							   && Math.Max(selectStart.Y, p.Y) >= m.Pos.Y
							   && Math.Max(selectStart.X, p.X) >= m.Pos.X)
							{
								// dle dalších parametrů je dávám dolů
								if(!allSelected.Contains(m) && ((ModifierKeys & Keys.Shift) == 0 || (ModifierKeys & Keys.Control) != 0))
								{
									allSelected.Add(m);
									m.Selected = true;
								}
								else if(allSelected.Contains(m) && (ModifierKeys & Keys.Shift) != 0)
								{
									allSelected.Remove(m);
									m.Selected = false;
								}
							}
						}
						canvasPanel.Invalidate();
					}
					heldState = Rectangle.Empty;
					selectStart = Point.Empty;
				}
			}
		}

		// posouvání pod horizontální lištou
		void MoveHoriz_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				foreach(IMovable m in allSelected)
				{
					m.Selected = false;
				}
				allSelected.Clear();
				canvasPanel.Invalidate();
				
				// Snaps the guide line to the grid as it appears on screen. Example: GridSpace 20,
				// zoom 2, X 95 gives 95 - 15 = 80.
				moveOrigin = e.X - (int) Math.Round(e.X % (zoomFactor * StateGraphicSettings.GridSpace));
				prevLinePos = e.X - (int) Math.Round(e.X % (zoomFactor * StateGraphicSettings.GridSpace));
				Point from = new Point(moveOrigin, 0);
				Point to  = new Point(moveOrigin, moveHoriz.Height + canvasPanel.Height);
				ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
				                                (sender as Control).PointToScreen(to), Color.White);
			}
		}

		// posouvání pod vertikální lištou
		void MoveVert_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				foreach(IMovable m in allSelected)
				{
					m.Selected = false;
				}
				allSelected.Clear();
				canvasPanel.Invalidate();
				
				moveOrigin = e.Y - (int) Math.Round(e.Y % (zoomFactor * StateGraphicSettings.GridSpace));
				prevLinePos = e.Y - (int) Math.Round(e.Y % (zoomFactor * StateGraphicSettings.GridSpace));
				Point from = new Point(0, moveOrigin);
				Point to  = new Point(moveVert.Width + canvasPanel.Width, moveOrigin);
				ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
				                                (sender as Control).PointToScreen(to), Color.White);
			}
		}

		// kutálení horizontální lišty
		void MoveHoriz_MouseMove(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				// Each line is drawn by XOR, so the previous line is erased before the new one is
				// drawn. Nothing is drawn where it would overlay the origin line.
				if(prevLinePos != moveOrigin)
				{
					Point from = new Point(prevLinePos, 0);
					Point to  = new Point(prevLinePos, moveHoriz.Height + canvasPanel.Height);
					ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
					                                (sender as Control).PointToScreen(to), Color.White);
				}
				prevLinePos = e.X - (int) Math.Round(e.X % (zoomFactor * StateGraphicSettings.GridSpace));

				if(prevLinePos != moveOrigin)
				{
					Point from = new Point(prevLinePos, 0);
					Point to  = new Point(prevLinePos, moveHoriz.Height + canvasPanel.Height);
					ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
					                                (sender as Control).PointToScreen(to), Color.White);
				}
			}
		}

		// kutálení vertikální lišty
		void MoveVert_MouseMove(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				if(prevLinePos != moveOrigin)
				{
					Point from = new Point(0, prevLinePos);
					Point to  = new Point(moveVert.Width + canvasPanel.Width, prevLinePos);
					ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
					                                (sender as Control).PointToScreen(to), Color.White);
				}
				prevLinePos = e.Y - (int) Math.Round(e.Y % (zoomFactor * StateGraphicSettings.GridSpace));
				if(prevLinePos != moveOrigin)
				{
					Point from = new Point(0, prevLinePos);
					Point to  = new Point(moveVert.Width + canvasPanel.Width, prevLinePos);
					ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
					                                (sender as Control).PointToScreen(to), Color.White);
				}
			}
		}

		// dokončení posuvu horizontální
		void MoveHoriz_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				Point from = new Point(moveOrigin, 0);
				Point to  = new Point(moveOrigin, moveHoriz.Height + canvasPanel.Height);
				ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
				                                (sender as Control).PointToScreen(to), Color.White);
				if(prevLinePos != moveOrigin)
				{
					from = new Point(prevLinePos, 0);
					to  = new Point(prevLinePos, moveHoriz.Height + canvasPanel.Height);
					ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
					                                (sender as Control).PointToScreen(to), Color.White);
					
					// Takes every item at or to the right of the origin line in model coordinates
					// and shifts the unlocked ones by the snapped distance, converted back to
					// model units.
					IList<IMovable> left = c.GetItems((int) Math.Round(moveOrigin / zoomFactor) - offsetX, int.MinValue, int.MaxValue, int.MaxValue);
					for(int i = left.Count - 1; i >= 0; i--)
						if(!left[i].Locked)
					{
						moveItem(left[i], left[i].Pos.X + (int) Math.Round((e.X - e.X % (StateGraphicSettings.GridSpace * zoomFactor) - moveOrigin) / zoomFactor), left[i].Pos.Y);
					}
					signalChange();
					canvasPanel.Invalidate();
				}
			}
		}

		// dokončení posuvu vertikální
		void MoveVert_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && c.IsComputed())
			{
				Point from = new Point(0, moveOrigin);
				Point to  = new Point(moveVert.Width + canvasPanel.Width, moveOrigin);
				ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
				                                (sender as Control).PointToScreen(to), Color.White);
				if(prevLinePos != moveOrigin)
				{
					from = new Point(0, prevLinePos);
					to  = new Point(moveVert.Width + canvasPanel.Width, prevLinePos);
					ControlPaint.DrawReversibleLine((sender as Control).PointToScreen(from),
					                                (sender as Control).PointToScreen(to), Color.White);
					
					// The vertical counterpart: shifts unlocked items at or below the origin line.
					IList<IMovable> left = c.GetItems(int.MinValue, (int) Math.Round(moveOrigin / zoomFactor) - offsetY, int.MaxValue, int.MaxValue);
					for(int i = left.Count - 1; i >= 0; i--)
						if(!left[i].Locked)
					{
						moveItem(left[i], left[i].Pos.X, left[i].Pos.Y + (int) Math.Round((e.Y - e.Y % (StateGraphicSettings.GridSpace * zoomFactor) - moveOrigin) / zoomFactor));
					}
					signalChange();
					canvasPanel.Invalidate();
				}
			}
		}

		#endregion

		#region funkční metody

		// zobraz report
		void ZobrazitReport_Click(object sender, EventArgs e)
		{
			if(c.IsComputed())
			{
				using(ReportView rv = new ReportView(c.GetReport(), this.SaveReport_Click))
				{
					rv.ShowDialog();
				}
			}
		}

		// uložit report do txt souboru
		void SaveReport_Click(object sender, EventArgs e)
		{
			if(c.IsComputed() && reportSaver.ShowDialog() == DialogResult.OK)
			{
				c.SaveReport(this.reportSaver.FileName);
			}
		}
		
		// změň nastavení
		void Options_Click(object sender, EventArgs e)
		{
			using(SettingsDialog options = new SettingsDialog())
				if(options.ShowDialog() == DialogResult.OK)
			{
				// hrany mezi stavy podle nových rozměrů stavů
				if(c.IsComputed())
				{
					foreach(IStateChangeInfo change in c.GetStateChanges())
					{
						change.ComputeGeometry();
					}
				}
				canvasPanel.Invalidate();
			}
		}

		// oddálit kreslení
		void Oddalit_Click(object sender, EventArgs e)
		{
			changeZoom(-1);
		}

		// přiblížit kreslení
		void Priblizit_Click(object sender, EventArgs e)
		{
			changeZoom(1);
		}

		// vrať se do výchozího nastavení
		void ResetView_Click(object sender, EventArgs e)
		{
			changeZoom(0);
		}

		// metoda spouštěná při změně velikosti hlavního panelu
		void Panel2_Resize(object sender, EventArgs e)
		{
			// The canvas and the two rulers share Panel2. The canvas takes what is left after the
			// 20-pixel rulers.
			canvasPanel.Width = mainDivisionSplitContainer.Panel2.Width - moveVert.Width;
			canvasPanel.Height = mainDivisionSplitContainer.Panel2.Height - moveHoriz.Height;
			moveHoriz.Width = mainDivisionSplitContainer.Panel2.Width - moveVert.Width;
			moveVert.Height = mainDivisionSplitContainer.Panel2.Height - moveHoriz.Height;
		}

		// uloz prostor
		void SaveSpace_Click(object sender, EventArgs e)
		{
			if(spaceSaver.ShowDialog() == DialogResult.OK)
			{
				c.Export(spaceSaver.FileName);
			}
		}

		// nahraj prostor
		void OpenSpace_Click(object sender, EventArgs e)
		{
			origin = NetOrigin.None;

			// vyprodukuj menší
			stateListListBox.Items.Clear();
			stateInfoTextBox.Text = string.Empty;

			try
			{
				if(spaceOpener.ShowDialog() == DialogResult.OK)
				{
					c.Import(spaceOpener.FileName);
					this.Text = "Stavový prostor - " + spaceOpener.FileName;
				}
				// endLoad also runs when the dialog was cancelled. It returns early unless the
				// controller holds a computed space, and the list was already cleared above.
				endLoad();
			}
			catch(ArgumentException aee)
			{
				MessageBox.Show(aee.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				endLoad();
			}

			canvasPanel.Invalidate();
		}

		// uložit do PNG
		void ExportDoPNGToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(c.IsComputed() && this.pictureSaver.ShowDialog() == DialogResult.OK)
			{
				Image bmp = imageExport();
				if(bmp != null)
				{
					bmp.Save(this.pictureSaver.FileName, ImageFormat.Png);
					bmp.Dispose();
				}
			}
		}
		
		void VytisknoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(c.IsComputed())
			{
				using(var dialog = new PrintDialog())
				{
					if(dialog.ShowDialog() == DialogResult.OK)
					{
						doc.PrinterSettings = dialog.PrinterSettings;
						printImage = imageExport();
						if(printImage == null)
						{
							return;
						}
						try
						{
							doc.Print();
						}
						catch(global::System.ComponentModel.Win32Exception)
						{
						}
						finally
						{
							// Offsets are reset after printing so the next print starts at the
							// top-left tile.
							printOffsetX = 0;
							printOffsetY = 0;
							this.printImage.Dispose();
							this.printImage = null;
						}
					}
				}
			}
		}

		// metoda volaná vždy před jedním listem vytisknutí vybraného prvku
		void OnPrint(object sender, PrintPageEventArgs ev)
		{
			ev.Graphics.PageUnit = GraphicsUnit.Inch;
			// The page unit is inches and margins are in hundredths of an inch. The page is clipped
			// to its margins and shows the whole image, shifted by the page's offset and the
			// 10-pixel border, converted to inches by the image resolution.
			float left = ev.PageSettings.Margins.Left / 100, top = ev.PageSettings.Margins.Top / 100;
			ev.Graphics.SetClip(new RectangleF(left, top, ev.MarginBounds.Width / 100f, ev.MarginBounds.Height / 100f));
			ev.Graphics.DrawImage(printImage, new RectangleF(left - printOffsetX - 10f / printImage.HorizontalResolution,
				top - printOffsetY - 10f / printImage.VerticalResolution,
				printImage.Width / printImage.HorizontalResolution, printImage.Height / printImage.VerticalResolution));
			
			// v případě že není kam více se rozléhat, vyřknu žáda
			ev.HasMorePages = (printImage.Width - 20) / printImage.HorizontalResolution - printOffsetX > ev.MarginBounds.Width / 100f
			|| (printImage.Height - 20) / printImage.VerticalResolution - printOffsetY > ev.MarginBounds.Height / 100f;
			if(ev.HasMorePages)
			{
				// do další linie dole
				if((printImage.Width - 20) / printImage.HorizontalResolution - printOffsetX > ev.MarginBounds.Width / 100f)
				{
					printOffsetX += ev.MarginBounds.Width / 100f;
				}
				else
				{
					printOffsetX = 0f;
					printOffsetY += ev.MarginBounds.Height / 100f;
				}
			}
		}

		// metoda načtení stavové grafiky z jiného formuláře
		public void loadNet(ICPN net, IKolekceMnozinBarev clrs, IKolekcePromennych vars, IKolekceKonstant consts)
		{
			c.LoadCPN(net, clrs, vars, consts);
			newText = "Stavový prostor sítě";
			newOrigin = NetOrigin.Direct;
			loadNetCommon();
		}

		// metoda načtení uložené stavové grafiky z jiného formuláře
		public void loadNet(Stream spec)
		{
			c.LoadCPN(spec);
			newText = "Stavový prostor sítě";
			newOrigin = NetOrigin.Stream;
			loadNetCommon();
		}

		// metoda načtení CPN sítě bez kalkulace
		public void loadOnly(ICPN net, IKolekceMnozinBarev clrs, IKolekcePromennych vars, IKolekceKonstant consts)
		{
			origin = NetOrigin.Direct;
			c.LoadCPN(net, clrs, vars, consts);
		}

		// vezmi zpět
		void UndoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(c.CanUndo)
			{
				c.Change(true);
				whileChange = true;
				IList<IStateInfo> states = c.GetStates();
				// Relies on the list items being in the same order as GetStates.
				for(int index = 0; index < stateListListBox.Items.Count; index++)
				{
					stateListListBox.SetItemChecked(index, states[index].Visible);
				}
				whileChange = false;
				undoToolStripMenuItem.Enabled = c.CanUndo;
				tlUndo.Enabled = c.CanUndo;
				redoToolStripMenuItem.Enabled = c.CanRedo;
				tlRedo.Enabled = c.CanRedo;
				canvasPanel.Invalidate();
			}
		}
		
		// udělej znovu
		void RedoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(c.CanRedo)
			{
				c.Change(false);
				whileChange = true;
				IList<IStateInfo> states = c.GetStates();
				for(int index = 0; index < stateListListBox.Items.Count; index++)
				{
					stateListListBox.SetItemChecked(index, states[index].Visible);
				}
				whileChange = false;
				redoToolStripMenuItem.Enabled = c.CanRedo;
				tlRedo.Enabled = c.CanRedo;
				undoToolStripMenuItem.Enabled = c.CanUndo;
				tlUndo.Enabled = c.CanUndo;
				canvasPanel.Invalidate();
			}
		}

		#endregion
		
		#region nápověda a čistka

		/// <summary>
		/// Used to build the settings and help paths with the platform's separator character.
		/// </summary>
		string separator = System.IO.Path.DirectorySeparatorChar.ToString();

		// about message
		void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// userguide v systemu - test
				System.Diagnostics.Process.Start("file:///" + Environment.CurrentDirectory +
				                                 separator + "Help" + separator + "about.html");
			}
			catch(Exception)
			{
				MessageBox.Show("Systému se nepovedlo otevřít soubor " + Environment.CurrentDirectory +
				                separator + "Help" + separator + "about.html");
			}
		}

		// help message
		void ContentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// userguide v systemu
				System.Diagnostics.Process.Start("file:///" + Environment.CurrentDirectory +
				                                 separator + "Help" + separator + "s_index.html");
			}
			catch(Exception)
			{
				MessageBox.Show("Systému se nepovedlo otevřít soubor " + Environment.CurrentDirectory +
				                separator + "Help" + separator + "s_index.html");
			}
		}

		#endregion
	}
	
}
