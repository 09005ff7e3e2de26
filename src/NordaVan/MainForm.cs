/*
 * Drives the main editor window for a coloured Petri net. The canvas, tool strip, menus and side
 * panels all work on one set of fields: the net (sit), its drawable elements (elementyObrazu), the
 * colour sets, variables and constants, and the view transform (dx, dy, zoom). Mouse handlers on
 * Platno dispatch on the current tool, AktualniAkce, to paired MouseDown/MouseMove/MouseUp helpers
 * that draw Xor previews in screen pixels and commit changes in world coordinates. Before each
 * editing step, UlozHistorii serialises the whole net through Ukladani into an in-memory snapshot,
 * and Undo rebuilds everything from the latest snapshot with the same Nacti* readers used for
 * files. Switching the mode combo to evolution runs Verifikace, locks editing and hands the net to
 * an InterpretABACPN; its events repaint the canvas, and its UkonceniEvoluce event disables the
 * stepping controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing.Drawing2D;
using CPNStateTool;

namespace NordaVan
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Undo snapshots. Inicializace replaces this with a fresh Historie, but
        /// InicializaceBezHistorie keeps it, so Undo can reload from it.
        /// </summary>
        private Historie historie;
        /// <summary>
        /// The net model. It is recreated on every (re)initialisation, which is why New, Open and
        /// Undo pass the new objects to stavovyProstor.loadOnly afterwards.
        /// </summary>
        private ICPN sit;
        /// <summary>
        /// Backing field of AktualniAkce. Always assign through the property so the tool buttons,
        /// menu checks and cursor stay in step with it.
        /// </summary>
        private Akce aktualniAkce;
        /// <summary>
        /// Colour sets. Constants are matched against these sets when a file is read, so every
        /// loader reads colours before constants.
        /// </summary>
        private IKolekceMnozinBarev barvy;
        private IKolekcePromennych promenne;
        private IKolekceKonstant konstanty;
        /// <summary>
        /// Everything drawn on the canvas: places, transitions and arcs that also live in sit, plus
        /// guides and text notes that exist only here. It also holds the current selection
        /// (Oznaceny).
        /// </summary>
        private ElementyObrazu elementyObrazu;
        /// <summary>
        /// Start vertex of an arc being drawn. It is set on MouseDown over a vertex and reset to
        /// null whenever the arc tool is switched on.
        /// </summary>
        private IElementObrazu vychozi;
        /// <summary>
        /// Element being dragged with the right mouse button. It is null when no drag is in
        /// progress and is cleared at the end of PosunElementuMouseUp.
        /// </summary>
        private IElementObrazu posouvany;
        /// <summary>
        /// Dictionary handed to Verifikace, the interpreter and the controlled-firing dialog. It is
        /// recreated empty for each net.
        /// </summary>
        private Dictionary<string, char> identita;
        /// <summary>
        /// Verification window, built once in the constructor with ZkontrolujSit as its callback
        /// and afterwards only shown or activated.
        /// </summary>
        private VypisVerifikaceForm vypisChyb;
        /// <summary>
        /// State space window, created once and given the current net with loadNet or loadOnly.
        /// </summary>
        private CPNStateTool.MainForm stavovyProstor;
        /// <summary>
        /// pocatek and konec are in screen pixels. They hold the Xor preview anchor, the two ends
        /// of the arc rubber band, and the last mouse position while panning.
        /// </summary>
        private Point pocatek;
        private Point konec;
        /// <summary>
        /// dx and dy are the view translation in world units, and zoom is the scale. A world point
        /// p appears on screen at (p + d) * zoom; see DoPosunutychSouradnic.
        /// </summary>
        private float dx;
        private float dy;
        private float zoom;
        /// <summary>
        /// Screen-pixel offset from the grab point to the dragged element's position. It is added
        /// to every mouse position during the drag, so the element keeps its distance from the
        /// cursor instead of jumping under it.
        /// </summary>
        private int posunChyceniX;
        private int posunChyceniY;
        /// <summary>
        /// Path of the current file. The empty string means the net has no file yet, so Save asks
        /// for a name.
        /// </summary>
        private string soubor;
        /// <summary>
        /// True in evolution mode. Editing tools are off, right drags move only tokens, and
        /// painting uses VykresliEvoluci.
        /// </summary>
        private bool zakazUprav;
        /// <summary>
        /// Interpreter for evolution mode. It is non-null only from a successful switch to Evoluce
        /// until the switch back, a save on closing, or a reinitialisation.
        /// </summary>
        private InterpretABACPN interpret;

        /// <summary>
        /// Current tool. The setter checks the button and menu item of the matching tool and
        /// unchecks all the others, so at most one insertion or removal tool shows as active. It
        /// also picks the cursor and repaints. The tool handlers read these Checked states to
        /// decide whether a click turns a tool on or off, so this setter is what keeps those states
        /// true.
        /// </summary>
        private Akce AktualniAkce
        {
            set
            {
                aktualniAkce = value;
                if (aktualniAkce != Akce.OdeberElement)
                {
                    odeberElementButton.Checked = false;
                    odeberElementMenuItem.Checked = false;
                }
                else
                {
                    odeberElementButton.Checked = true;
                    odeberElementMenuItem.Checked = true;
                }
                if (aktualniAkce != Akce.VlozHorVoditko)
                {
                    vlozHorVoditkoButton.Checked = false;
                    vlozHVoditkoMenuItem.Checked = false;
                }
                else
                {
                    vlozHorVoditkoButton.Checked = true;
                    vlozHVoditkoMenuItem.Checked = true;
                }
                if (aktualniAkce != Akce.VlozVerVoditko)
                {
                    vlozVerVoditkoButton.Checked = false;
                    vlozVVoditkoMenuItem.Checked = false;
                }
                else
                {
                    vlozVerVoditkoButton.Checked = true;
                    vlozVVoditkoMenuItem.Checked = true;
                }
                if (aktualniAkce != Akce.VlozTextPoznamku)
                {
                    vlozTPoznamkaButton.Checked = false;
                    vlozTextPoznamkuMenuItem.Checked = false;
                }
                else
                {
                    vlozTPoznamkaButton.Checked = true;
                    vlozTextPoznamkuMenuItem.Checked = true;
                }
                if (aktualniAkce != Akce.VlozHranu)
                {
                    vlozHranuButton.Checked = false;
                    vlozHranuMenuItem.Checked = false;
                }
                else
                {
                    vlozHranuButton.Checked = true;
                    vlozHranuMenuItem.Checked = true;
                }
                if (aktualniAkce != Akce.VlozMisto)
                {
                    vlozMistoButton.Checked = false;
                    vlozMistoMenuItem.Checked = false;
                }
                else
                {
                    vlozMistoButton.Checked = true;
                    vlozMistoMenuItem.Checked = true;
                }
                if (aktualniAkce != Akce.VlozPrechod)
                {
                    vlozPrechodButton.Checked = false;
                    vlozPrechodMenuItem.Checked = false;
                }
                else
                {
                    vlozPrechodButton.Checked = true;
                    vlozPrechodMenuItem.Checked = true;
                }
                // Panning shows the four-way cursor and dragging an element shows the hand; every
                // other tool returns to the default arrow.
                if (aktualniAkce == Akce.PosunElementu || aktualniAkce == Akce.PosunPlochy)
                {
                    if (aktualniAkce == Akce.PosunPlochy)
                    {
                        Platno.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        Platno.Cursor = Cursors.Hand;
                    }
                }
                else
                {
                    Platno.Cursor = Cursors.Default;
                }
                // Invalidate is asynchronous. Handlers that draw Xor previews right after changing
                // the tool call Platno.Refresh first, to flush this repaint before they draw.
                Platno.Invalidate();
            }
            get
            {
                return aktualniAkce;
            }
        }

        /// <summary>
        /// Starts with no file. The net itself is built in MainForm_Shown, not here.
        /// </summary>
        public MainForm()
        {
            soubor = "";
            InitializeComponent();
            vypisChyb = new VypisVerifikaceForm(new ChybyCallBack(ZkontrolujSit));
            stavovyProstor = new CPNStateTool.MainForm();
            // Keeps the left panel at least as wide as the colour group boxes plus a margin: 198 +
            // 30 = 228 pixels with the designer sizes. MainForm_Shown also uses this as the
            // starting splitter position.
            splitContainerMain.Panel1MinSize = groupBoxMnoziny.Width + 30;
        }

        /// <summary>
        /// Same as the parameterless constructor, but remembers a file for MainForm_Shown to load.
        /// </summary>
        public MainForm(string soubor)
        {
            this.soubor = soubor;
            InitializeComponent();
            vypisChyb = new VypisVerifikaceForm(new ChybyCallBack(ZkontrolujSit));
            stavovyProstor = new CPNStateTool.MainForm();
            splitContainerMain.Panel1MinSize = groupBoxMnoziny.Width + 30;
        }

        /// <summary>
        /// Runs once the maximised window is on screen, so Platno already has its final size when
        /// Inicializace and NastavStredPlatna read Platno.Width and Height to place the view
        /// centre. A load failure leaves an empty net and an error message rather than a partly
        /// loaded one.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            splitContainerMain.SplitterDistance = splitContainerMain.Panel1MinSize;
            splitContainerMenu.SplitterDistance = splitContainerMenu.Height / 2;

            // Initialises with the given name first, so a successful load keeps soubor; the catch
            // below resets it to empty.
            Inicializace(soubor);
            if (soubor != "")
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, the loaded file cannot pull in external DTDs or entities.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(soubor);
                    // Load order matters. Colour sets come before constants, because
                    // NactiKonstantu looks values up in them. Places and transitions come before
                    // arcs, because NactiHranu finds its ends by their file ids. All of these come
                    // before the ids are renumbered below.
                    foreach (XmlNode barva in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/color"))
                    {
                        NactiBarvu(barva);
                    }
                    foreach (XmlNode promenna in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/var"))
                    {
                        NactiPromennou(promenna);
                    }
                    foreach (XmlNode konstanta in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/ml"))
                    {
                        NactiKonstantu(konstanta);
                    }
                    foreach (XmlNode misto in xmldoc.SelectNodes("workspaceElements/cpnet/page/place"))
                    {
                        NactiMisto(misto);
                    }
                    foreach (XmlNode prechod in xmldoc.SelectNodes("workspaceElements/cpnet/page/trans"))
                    {
                        NactiPrechod(prechod);
                    }
                    foreach (XmlNode hrana in xmldoc.SelectNodes("workspaceElements/cpnet/page/arc"))
                    {
                        NactiHranu(hrana);
                    }
                    foreach (XmlNode voditko in xmldoc.SelectNodes("workspaceElements/cpnet/page/hguideline"))
                    {
                        NactiHVoditko(voditko);
                    }
                    foreach (XmlNode voditko in xmldoc.SelectNodes("workspaceElements/cpnet/page/vguideline"))
                    {
                        NactiVVoditko(voditko);
                    }
                    foreach (XmlNode textPoznamka in xmldoc.SelectNodes("workspaceElements/cpnet/page/Aux"))
                    {
                        NactiTextPoznamku(textPoznamka);
                    }
                    XmlNode sheet = xmldoc.SelectSingleNode("workspaceElements/cpnet/binders/cpnbinder/sheets/cpnsheet");
                    // Ukladani writes these numbers with '.' as the decimal separator, so they are
                    // read in the invariant culture, whatever the machine's own culture is.
                    float mystZoom = float.Parse(sheet.Attributes["zoom"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    float mystX = (float.Parse(sheet.Attributes["panx"].Value, System.Globalization.CultureInfo.InvariantCulture) / mystZoom);
                    float mystY = (float.Parse(sheet.Attributes["pany"].Value, System.Globalization.CultureInfo.InvariantCulture) / mystZoom);
                    // The centre is set at the current zoom, then NastavZoom switches to the
                    // stored zoom while keeping that centre.
                    NastavStredPlatna(mystX, mystY);
                    NastavZoom(mystZoom);
                    // Places are renumbered 1..n and transitions continue from n+1; for example, 3
                    // places and 2 transitions get 1, 2, 3 and 4, 5. Any place with no outgoing
                    // arcs becomes an output place, even one that NactiMisto made an input place
                    // because it had an initial marking.
                    int idMP = 1;
                    foreach (IMisto m in sit.Mista)
                    {
                        m.ID = idMP++;
                        if (m.VychoziHrany.Length == 0)
                        {
                            m.Druh = DruhMista.vystupni;
                        }
                    }
                    foreach (IPrechod p in sit.Prechody)
                    {
                        p.ID = idMP++;
                    }
                }
                catch (Exception)
                {
                    // Any exception during the load, such as a missing node or an unparsable
                    // number, discards the partial net by reinitialising with no file.
                    Inicializace("");
                    MessageBox.Show("Chyba při načítání.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Platno.Invalidate();
            }
        }

        /// <summary>
        /// Asks before every close. Yes saves and then closes, No closes without saving, and Cancel
        /// keeps the window open. If the save dialog itself is cancelled, the window still closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show("Chcete před ukončením uložit síť?", "Uložit", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // In evolution mode, the interpreter's ObnovSit is called before the net is
                // written. This is the same call made when switching back to editing.
                if (zakazUprav)
                {
                    interpret.ObnovSit();
                    interpret = null;
                }

                if (soubor != "")
                {
                    using (XmlTextWriter xtw = new XmlTextWriter(soubor, Encoding.GetEncoding("iso-8859-1")))
                    {
                        // The centre is read at zoom 1 and the real zoom is passed to Ukladani
                        // separately. The zoom is not restored here because the window is closing.
                        float ulozZoom = zoom;
                        NastavZoom(1);
                        PointF stred = DejStredPlatna();
                        Ukladani.Uloz(xtw, sit, elementyObrazu, barvy, promenne, konstanty, stred, ulozZoom);
                    }
                }
                else
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        saveDialog.Filter = "(*.cpn) Coloured Petri Net|*.cpn";
                        saveDialog.DefaultExt = ".cpn";
                        saveDialog.ValidateNames = true;
                        saveDialog.AddExtension = true;

                        // Starts the dialog in a Nets folder under the working directory when that
                        // folder exists.
                        if (new DirectoryInfo(Environment.CurrentDirectory + "\\Nets").Exists)
                        {
                            saveDialog.InitialDirectory = Environment.CurrentDirectory + "\\Nets";
                        }
                        else
                        {
                            saveDialog.InitialDirectory = Environment.CurrentDirectory;
                        }
                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            using (XmlTextWriter xtw = new XmlTextWriter(saveDialog.FileName, Encoding.GetEncoding("iso-8859-1")))
                            {
                                float ulozZoom = zoom;
                                NastavZoom(1);
                                PointF stred = DejStredPlatna();
                                Ukladani.Uloz(xtw, sit, elementyObrazu, barvy, promenne, konstanty, stred, ulozZoom);
                            }
                        }
                    }
                }
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        #region Platno

        /// <summary>
        /// Platno.Select gives the canvas focus first. Right button: drag the element under the
        /// cursor (only a token in evolution mode), or pan if there is none. Left button: in
        /// editing mode, run the active tool, or with no tool select the element under the cursor;
        /// in evolution mode, fire a transition when a firing mode is checked.
        /// </summary>
        private void Platno_MouseDown(object sender, MouseEventArgs e)
        {
            Platno.Select();
            //pokud bylo stisknuto pravé tlačítko myši
            if (e.Button == MouseButtons.Right)
            {
                if (zakazUprav)
                {
                    //v módu evoluce se posouvají pouze značky
                    posouvany = elementyObrazu.NajdiZnacku(DoSkutecnychSouradnic(e.Location));
                    if (posouvany != null)
                    {
                        Point bod = DoSkutecnychSouradnic(e.Location);
                        // Grab offset to the token in screen pixels. For example, a token at world
                        // X 100 clicked at world X 90 with zoom 2 gives posunChyceniX = 20.
                        posunChyceniX = (int)(((posouvany as Text).X - bod.X) * zoom);
                        posunChyceniY = (int)(((posouvany as Text).Y - bod.Y) * zoom);
                        PosunElementuMouseDown(e);
                    }
                    else
                    {
                        PosunObrazuMouseDown(e);
                    }
                }
                else
                {
                    //pokud je nalezen element v místě posunu
                    posouvany = elementyObrazu.NajdiElement(DoSkutecnychSouradnic(e.Location));
                    // A press on empty canvas starts a pan instead.
                    if (posouvany == null)
                    {
                        PosunObrazuMouseDown(e);
                    }
                    else
                    {
                        Point bod = DoSkutecnychSouradnic(e.Location);
                        // Vertices and texts record their grab offset. Arcs and guides leave the
                        // offsets unchanged, because their drag code does not read them.
                        if (posouvany is IVrchol)
                        {
                            posunChyceniX = (int)(((posouvany as IVrchol).X - bod.X) * zoom);
                            posunChyceniY = (int)(((posouvany as IVrchol).Y - bod.Y) * zoom);
                        }
                        else if (posouvany is Text)
                        {
                            posunChyceniX = (int)(((posouvany as Text).X - bod.X) * zoom);
                            posunChyceniY = (int)(((posouvany as Text).Y - bod.Y) * zoom);
                        }
                        PosunElementuMouseDown(e);
                    }
                }
            }
            //pokud bylo stisknuto levé tlačítko myši
            else if (e.Button == MouseButtons.Left)
            {
                if (!zakazUprav)
                {
                    switch (AktualniAkce)
                    { //podle zadané akce se provede daná metoda
                        case Akce.VlozMisto: 
                            VlozMistoMouseDown(e);
                            break;
                        case Akce.VlozPrechod: 
                            VlozPrechodMouseDown(e);
                            break;
                        case Akce.VlozHranu: 
                            VlozHranuMouseDown(e);
                            break;
                        case Akce.OdeberElement: 
                            OdeberElementMouseDown(e);
                            break;
                        case Akce.VlozHorVoditko: 
                            VlozHorVoditkoMouseDown(e);
                            break;
                        case Akce.VlozVerVoditko: 
                            VlozVerVoditkoMouseDown(e);
                            break;
                        case Akce.VlozTextPoznamku: 
                            VlozTextPoznamkuMouseDown(e);
                            break;
                        default: //jinak pokud se nenašlo vlož element, provede se akce ofarbení objektu, na který se kliklo
                            elementyObrazu.Oznaceny = elementyObrazu.NajdiElement(DoSkutecnychSouradnic(e.Location));
                            Platno.Invalidate();
                            break;
                    }
                }
                else
                { //pokud bylo stisknuto tlačítko myši a mód editace je vypnout, pro evoluci
                    // Clicks fire transitions only in automatic or controlled mode; the
                    // timer-driven run ignores clicks.
                    if (autoProvedPrechodButton.Checked || konProvedPrechodButton.Checked)
                    {
                        ProvedPrechodMouseDown(e);
                    }
                }
            }
        }

        /// <summary>
        /// Moves are routed only by the current tool, whatever button is held. Panning and element
        /// drags reach here because their MouseDown switched the tool to PosunPlochy or
        /// PosunElementu.
        /// </summary>
        private void Platno_MouseMove(object sender, MouseEventArgs e)
        {
            switch (AktualniAkce)
            {
                case Akce.VlozMisto:
                    VlozMistoMouseMove(e);
                    break;
                case Akce.VlozPrechod:
                    VlozPrechodMouseMove(e);
                    break;
                case Akce.VlozHranu:
                    VlozHranuMouseMove(e);
                    break;
                case Akce.VlozHorVoditko:
                    VlozHorVoditkoMouseMove(e);
                    break;
                case Akce.VlozVerVoditko:
                    VlozVerVoditkoMouseMove(e);
                    break;
                case Akce.VlozTextPoznamku:
                    VlozTextPoznamkuMouseMove(e);
                    break;
                case Akce.PosunElementu:
                    PosunElementuMouseMove(e);
                    break;
                case Akce.PosunPlochy:
                    PosunObrazuMouseMove(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A right release ends a pan or a drag. A left release matters only for the arc tool,
        /// where it picks the target vertex; the other insertion tools finish on MouseDown.
        /// </summary>
        private void Platno_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                switch (AktualniAkce)
                {
                    case Akce.PosunElementu:
                        PosunElementuMouseUp(e);
                        break;
                    case Akce.PosunPlochy:
                        PosunObrazuMouseUp(e);
                        break;
                    default:
                        break;
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if (AktualniAkce==Akce.VlozHranu)
                {
                    VlozHranuMouseUp(e);
                }
            }
        }

        /// <summary>
        /// Scale, then translate: with GDI+'s default prepend order, the translation is applied to
        /// points first. So world point p is drawn at (p + d) * zoom, matching
        /// DoPosunutychSouradnic.
        /// </summary>
        private void Platno_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            e.Graphics.ScaleTransform(zoom, zoom);
            e.Graphics.TranslateTransform(dx, dy);
            if (!zakazUprav)
            {
                elementyObrazu.Vykresli(e.Graphics);
            }
            else
            {
                elementyObrazu.VykresliEvoluci(e.Graphics);
            }
        }

        #endregion

        #region Toolboxy

        /// <summary>
        /// Index 1 is Evoluce and any other index is Editace. Entering evolution is refused while
        /// Verifikace.Kontrola reports errors, and the combo is set back to 0; that assignment
        /// re-enters this handler through the edit branch.
        /// </summary>
        private void modComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modComboBox.SelectedIndex == 1)
            {
                // Selecting Evoluce again while an interpreter already exists does nothing.
                if (interpret == null)
                {
                    string[] chyby = Verifikace.Kontrola(sit, barvy, promenne, konstanty, identita);
                    if (chyby.Length == 0)
                    {
                        AktualniAkce = Akce.None;
                        vypisChyb.Hide();
                        zalozkyControl.Enabled = false;
                        elementyObrazu.Oznaceny = null;
                        zakazUprav = true;

                        vlozMistoButton.Enabled = false;
                        vlozMistoMenuItem.Enabled = false; //vypnout
                        vlozPrechodButton.Enabled = false;
                        vlozPrechodMenuItem.Enabled = false; //vypnout
                        vlozHranuButton.Enabled = false;
                        vlozHranuMenuItem.Enabled = false; //vypnout
                        vlozHorVoditkoButton.Enabled = false;
                        vlozHVoditkoMenuItem.Enabled = false; //vypnout
                        vlozVerVoditkoButton.Enabled = false;
                        vlozVVoditkoMenuItem.Enabled = false; //vypnout
                        vlozTPoznamkaButton.Enabled = false;
                        vlozTextPoznamkuMenuItem.Enabled = false; //vypnout
                        odeberElementButton.Enabled = false;
                        odeberElementMenuItem.Enabled = false; //vypnout
                        verifikaceButton.Enabled = false;
                        verifikaceMenuItem.Enabled = false; //vypnout
                        ulozitJakoMenuItem.Enabled = false; //vypnout
                        ulozitMenuItem.Enabled = false; //vypnout

                        konProvedPrechodButton.Enabled = true;
                        kPPMenuItem.Enabled = true; //povolit
                        spustEvoluciButton.Enabled = true;
                        sEMenuItem.Enabled = true; //povolit
                        provedSitButton.Enabled = true;
                        rPSMenuItem.Enabled = true; //povolit
                        autoProvedPrechodButton.Enabled = true;
                        aPPMenuItem.Enabled = true; //povolit
                        initButton.Enabled = true;
                        zNZMenuItem.Enabled = true; //povolit

                        // The interpreter is created only after verification passes, and it gets
                        // the same identita dictionary the check used.
                        interpret = new InterpretABACPN(sit, promenne, konstanty, barvy, identita);
                        interpret.ZmenaStavu += new ZmenaStavuSiteEventHandler(interpret_ZmenaStavu);
                        interpret.UkonceniEvoluce += new UkonceniEvoluceEventHandler(interpret_UkonceniEvoluce);
                        Platno.Invalidate();
                    }
                    else
                    {
                        modComboBox.SelectedIndex = 0;
                        MessageBox.Show("Nelze přepnout do módu evoluce dokud verifikace odhaluje chyby.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                // This branch is also reached at start-up and on reinitialisation, when
                // InicializaceBezHistorie sets the index to 0 and the index actually changes. That
                // is how the evolution buttons start out disabled.
                zakazUprav = false;
                zalozkyControl.Enabled = true;

                vlozMistoButton.Enabled = true;
                vlozMistoMenuItem.Enabled = true; //povolit
                vlozPrechodButton.Enabled = true;
                vlozPrechodMenuItem.Enabled = true; //povolit
                vlozHranuButton.Enabled = true;
                vlozHranuMenuItem.Enabled = true; //povolit
                vlozHorVoditkoButton.Enabled = true;
                vlozHVoditkoMenuItem.Enabled = true; //povolit
                vlozVerVoditkoButton.Enabled = true;
                vlozVVoditkoMenuItem.Enabled = true; //povolit
                vlozTPoznamkaButton.Enabled = true;
                vlozTextPoznamkuMenuItem.Enabled = true; //povolit
                odeberElementButton.Enabled = true;
                odeberElementMenuItem.Enabled = true; //povolit
                verifikaceButton.Enabled = true;
                verifikaceMenuItem.Enabled = true; //povolit
                ulozitJakoMenuItem.Enabled = true; //povolit
                ulozitMenuItem.Enabled = true; //povolit

                konProvedPrechodButton.Enabled = false;
                kPPMenuItem.Enabled = false; //vypnout
                spustEvoluciButton.Enabled = false;
                sEMenuItem.Enabled = false; //vypnout
                provedSitButton.Enabled = false;
                rPSMenuItem.Enabled = false; //vypnout
                autoProvedPrechodButton.Enabled = false;
                aPPMenuItem.Enabled = false; //vypnout
                initButton.Enabled = false;
                zNZMenuItem.Enabled = false; //vypnout

                // Spustit evoluci is switched off, which stops its timer.
                spustEvoluciButton.Checked = false;
                // Leaving evolution calls ObnovSit on the interpreter before dropping it.
                if (interpret != null)
                {
                    interpret.ObnovSit();
                }
                interpret = null;
                Platno.Invalidate();
            }
            Nastroje.Select();
        }

        private void priblizitButton_Click(object sender, EventArgs e)
        {
            Priblizit();
            Platno.Invalidate();
        }

        private void oddalitButton_Click(object sender, EventArgs e)
        {
            Oddalit();
            Platno.Invalidate();
        }

        /// <summary>
        /// Toggle. The Checked state of this button is set only by the AktualniAkce setter. An
        /// unchecked button therefore means the tool is off and this click turns it on; a checked
        /// one means this click turns it off.
        /// </summary>
        private void vlozMistoButton_Click(object sender, EventArgs e)
        {
            if (!vlozMistoButton.Checked)
            {
                AktualniAkce = Akce.VlozMisto;
                // Refresh paints now, so the repaint queued by the setter cannot land after the
                // Xor preview and wipe it. If it did, the first erase in VlozMistoMouseMove would
                // draw a stray ellipse instead of removing one.
                Platno.Refresh();
                // The preview starts far off screen. The first mouse move erases it there and
                // draws the ellipse under the cursor.
                pocatek = new Point(-1000, -1000);
                using (Graphics g = Platno.CreateGraphics())
                {
                    Xor.DrawEllipse(g, new Point(pocatek.X - 25, pocatek.Y - 25), new Point(pocatek.X + 25, pocatek.Y + 25));
                }
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        private void vlozPrechodButton_Click(object sender, EventArgs e)
        {
            if (!vlozPrechodButton.Checked)
            {
                AktualniAkce = Akce.VlozPrechod;
                Platno.Refresh();
                pocatek = new Point(-1000, -1000);
                using (Graphics g = Platno.CreateGraphics())
                {
                    Xor.DrawRectangle(g, new Point(pocatek.X - 15, pocatek.Y - 25), new Point(pocatek.X + 15, pocatek.Y + 25));
                }
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        private void vlozHranuButton_Click(object sender, EventArgs e)
        {
            if (!vlozHranuButton.Checked)
            {
                AktualniAkce = Akce.VlozHranu;
                // Forgets the start vertex of any earlier arc, so mouse moves draw nothing until a
                // vertex is pressed.
                vychozi = null;
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        private void odeberElementButton_Click(object sender, EventArgs e)
        {
            if (!odeberElementButton.Checked)
            {
                AktualniAkce = Akce.OdeberElement;
                // Turning on the remove tool clears the selection.
                if (elementyObrazu.Oznaceny != null)
                {
                    elementyObrazu.Oznaceny = null;
                    Platno.Invalidate();
                }
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        private void vlozHorVoditkoButton_Click(object sender, EventArgs e)
        {
            if (!vlozHorVoditkoButton.Checked)
            {
                AktualniAkce = Akce.VlozHorVoditko;
                Platno.Refresh();
                // Guide previews start off screen at -100 and span the whole visible width (or the
                // whole visible height, for vertical guides).
                pocatek = new Point(-100, -100);
                using (Graphics g = Platno.CreateGraphics())
                {
                    Xor.DrawLine(g, new Point((int)g.VisibleClipBounds.Left, pocatek.Y), new Point((int)g.VisibleClipBounds.Right, pocatek.Y));
                }
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        private void vlozVerVoditkoButton_Click(object sender, EventArgs e)
        {
            if (!vlozVerVoditkoButton.Checked)
            {
                AktualniAkce = Akce.VlozVerVoditko;
                Platno.Refresh();
                pocatek = new Point(-100, -100);
                using (Graphics g = Platno.CreateGraphics())
                {
                    Xor.DrawLine(g, new Point(pocatek.X, (int)g.VisibleClipBounds.Top), new Point(pocatek.X, (int)g.VisibleClipBounds.Bottom));
                }
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        private void vlozTPoznamkaButton_Click(object sender, EventArgs e)
        {
            if (!vlozTPoznamkaButton.Checked)
            {
                AktualniAkce = Akce.VlozTextPoznamku;
                Platno.Refresh();
                pocatek = new Point(-1000, -1000);
                using (Graphics g = Platno.CreateGraphics())
                {
                    Xor.DrawRectangle(g, new Point(pocatek.X - 14, pocatek.Y - 9), new Point(pocatek.X + 14, pocatek.Y + 9));
                }
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }

        /// <summary>
        /// Reruns the check through Aktualizace. The window is then shown if hidden (CanFocus is
        /// false for a hidden form) or otherwise brought to the front.
        /// </summary>
        private void verifikaceButton_Click(object sender, EventArgs e)
        {
            vypisChyb.Aktualizace();
            if (!vypisChyb.CanFocus)
            {
                vypisChyb.Show();
            }
            else
            {
                vypisChyb.Activate();
            }
        }

        /// <summary>
        /// The button has CheckOnClick, so Checked already holds the new state here, and the menu
        /// item copies it. Automatic firing, controlled firing and the timer run exclude one
        /// another: turning one on unchecks the other two. Unchecking Spustit evoluci stops its
        /// timer through its CheckedChanged handler.
        /// </summary>
        private void autoProvedPrechodButton_Click(object sender, EventArgs e)
        {
            aPPMenuItem.Checked = autoProvedPrechodButton.Checked;
            if(autoProvedPrechodButton.Checked)
            {
                spustEvoluciButton.Checked = false;
                sEMenuItem.Checked = false;
                konProvedPrechodButton.Checked = false;
                kPPMenuItem.Checked = false;
            }
        }

        private void konProvedPrechodButton_Click(object sender, EventArgs e)
        {
            kPPMenuItem.Checked = konProvedPrechodButton.Checked;
            if (konProvedPrechodButton.Checked)
            {
                spustEvoluciButton.Checked = false;
                sEMenuItem.Checked = false;
                autoProvedPrechodButton.Checked = false;
                aPPMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Collapses or restores the left panel that holds the tabs and the tree.
        /// </summary>
        private void schovatPanelButton_CheckedChanged(object sender, EventArgs e)
        {
            if (schovatPanelButton.Checked)
            {
                splitContainerMain.Panel1Collapsed = true;
            }
            else
            {
                splitContainerMain.Panel1Collapsed = false;
            }
        }

        /// <summary>
        /// Resets through ZpetNaZacatek, stops the timer run, and enables again the stepping
        /// controls that interpret_UkonceniEvoluce disables.
        /// </summary>
        private void initButton_Click(object sender, EventArgs e)
        {
            interpret.ZpetNaZacatek();
            spustEvoluciButton.Checked = false;
            sEMenuItem.Checked = false;
            autoProvedPrechodButton.Enabled = true;
            aPPMenuItem.Enabled = true; //povolit
            konProvedPrechodButton.Enabled = true;
            kPPMenuItem.Enabled = true; //povolit
            spustEvoluciButton.Enabled = true;
            sEMenuItem.Enabled = true; //povolit
            provedSitButton.Enabled = true;
            rPSMenuItem.Enabled = true; //povolit
            Platno.Invalidate();
        }

        /// <summary>
        /// Fires transitions one after another on the UI thread, each chosen by
        /// AutomatickyProvedPrechod(null). It returns only when ProveditelnePrechody is empty, and
        /// the canvas is repainted once at the end.
        /// </summary>
        private void provedSitButton_Click(object sender, EventArgs e)
        {
            while (interpret.ProveditelnePrechody.Count != 0)
            {
                interpret.AutomatickyProvedPrechod(null);
            }
            Platno.Invalidate();
        }

        /// <summary>
        /// Checking the button starts casovac, which fires one transition on each 1000 ms tick;
        /// unchecking stops it. This handler also runs when other handlers uncheck the button from
        /// code.
        /// </summary>
        private void spustEvoluciButton_CheckedChanged(object sender, EventArgs e)
        {
            sEMenuItem.Checked = spustEvoluciButton.Checked;
            if (spustEvoluciButton.Checked)
            {
                autoProvedPrechodButton.Checked = false;
                aPPMenuItem.Checked = false;
                konProvedPrechodButton.Checked = false;
                kPPMenuItem.Checked = false;
                casovac.Start();
            }
            else
            {
                casovac.Stop();
            }
        }

        private void ZpetButton_Click(object sender, EventArgs e)
        {
            NactiHistorii();
            Platno.Invalidate();
        }

        #endregion

        /// <summary>
        /// Restores the window if it is minimised, shows it if hidden, and otherwise brings it
        /// forward. The current net is passed with loadNet every time.
        /// </summary>
        private void stavProstorButton_Click(object sender, EventArgs e)
        {
            if (stavovyProstor.WindowState == FormWindowState.Minimized)
            {
                stavovyProstor.WindowState = FormWindowState.Maximized;
            }
            else if (!stavovyProstor.CanFocus)
            {
                stavovyProstor.Show();
            }
            else
            {
                stavovyProstor.Activate();
            }

            stavovyProstor.loadNet(sit, barvy, promenne, konstanty);
        }

        /// <summary>
        /// Opens Help/e_index.html under the working directory through the shell, as a file URL. A
        /// failure only shows a message.
        /// </summary>
        private void obsahToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("file:///" + Path.Combine(Environment.CurrentDirectory, "Help", "e_index.html"));
            }
            catch (Exception)
            {
                MessageBox.Show("Systému se nepovedlo otevřít soubor " + Path.Combine(System.Environment.CurrentDirectory, "Help", "e_index.html"));
            }
        }

        private void oaplikaciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("file:///" + Path.Combine(Environment.CurrentDirectory, "Help", "about.html"));
            }
            catch (Exception)
            {
                MessageBox.Show("Systému se nepovedlo otevřít soubor " + Path.Combine(System.Environment.CurrentDirectory, "Help", "about.html"));
            }
        }

        /// <summary>
        /// Nacti reinitialises only after the user confirms a file, so cancelling keeps the current
        /// net. A failure part-way through leaves an empty net.
        /// </summary>
        private void nactiMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Nacti();
            }
            catch (Exception)
            {
                Inicializace("");
                MessageBox.Show("Chyba při načítání.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Platno.Invalidate();
        }

        /// <summary>
        /// Does nothing in evolution mode. Saves to soubor when it is known; otherwise asks for a
        /// name and remembers it. The centre is taken at zoom 1 and the zoom restored afterwards,
        /// so the view does not change.
        /// </summary>
        private void ulozitMenuItem_Click(object sender, EventArgs e)
        {
            if (!zakazUprav)
            {
                if (soubor != "")
                {
                    using (XmlTextWriter xtw = new XmlTextWriter(soubor, Encoding.GetEncoding("iso-8859-1")))
                    {
                        float ulozZoom = zoom;
                        NastavZoom(1);
                        PointF stred = DejStredPlatna();
                        Ukladani.Uloz(xtw, sit, elementyObrazu, barvy, promenne, konstanty, stred, ulozZoom);
                        NastavZoom(ulozZoom);
                    }
                }
                else
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        saveDialog.Filter = "(*.cpn) Coloured Petri Net|*.cpn";
                        saveDialog.DefaultExt = ".cpn";
                        saveDialog.ValidateNames = true;
                        saveDialog.AddExtension = true;

                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            using (XmlTextWriter xtw = new XmlTextWriter(saveDialog.FileName, Encoding.GetEncoding("iso-8859-1")))
                            {
                                float ulozZoom = zoom;
                                NastavZoom(1);
                                PointF stred = DejStredPlatna();
                                Ukladani.Uloz(xtw, sit, elementyObrazu, barvy, promenne, konstanty, stred, ulozZoom);
                                NastavZoom(ulozZoom);
                                // soubor changes only after a successful write, so later Saves go
                                // to this file without asking.
                                soubor = saveDialog.FileName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always asks for a name, saves there, and makes that file the current one.
        /// </summary>
        private void ulozitJakoMenuItem_Click(object sender, EventArgs e)
        {
            if (!zakazUprav)
            {
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    saveDialog.Filter = "(*.cpn) Coloured Petri Net|*.cpn";
                    saveDialog.DefaultExt = ".cpn";
                    saveDialog.ValidateNames = true;
                    saveDialog.AddExtension = true;

                    if (new DirectoryInfo(Environment.CurrentDirectory + "\\Nets").Exists)
                    {
                        saveDialog.InitialDirectory = Environment.CurrentDirectory + "\\Nets";
                    }
                    else
                    {
                        saveDialog.InitialDirectory = Environment.CurrentDirectory;
                    }

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        using (XmlTextWriter xtw = new XmlTextWriter(saveDialog.FileName, Encoding.GetEncoding("iso-8859-1")))
                        {
                            float ulozZoom = zoom;
                            NastavZoom(1);
                            PointF stred = DejStredPlatna();
                            Ukladani.Uloz(xtw, sit, elementyObrazu, barvy, promenne, konstanty, stred, ulozZoom);
                            NastavZoom(ulozZoom);
                            soubor = saveDialog.FileName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts an empty net with a fresh history and gives it to the state space window.
        /// </summary>
        private void novyMenuItem_Click(object sender, EventArgs e)
        {
            Inicializace("");
            stavovyProstor.loadOnly(sit, barvy, promenne, konstanty);
            Platno.Invalidate();
        }

        private void ukoncitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The menu items reuse the tool button handlers. These buttons are not CheckOnClick, so
        /// the handlers read the same Checked states whichever control was clicked.
        /// </summary>
        private void vlozMistoMenuItem_Click(object sender, EventArgs e)
        {
            vlozMistoButton_Click(sender, e);
        }

        private void vlozPrechodMenuItem_Click(object sender, EventArgs e)
        {
            vlozPrechodButton_Click(sender, e);
        }

        private void vlozHranuMenuItem_Click(object sender, EventArgs e)
        {
            vlozHranuButton_Click(sender, e);
        }

        private void vlozHVoditkoMenuItem_Click(object sender, EventArgs e)
        {
            vlozHorVoditkoButton_Click(sender, e);
        }

        private void vlozVVoditkoMenuItem_Click(object sender, EventArgs e)
        {
            vlozVerVoditkoButton_Click(sender, e);
        }

        private void odeberElementMenuItem_Click(object sender, EventArgs e)
        {
            odeberElementButton_Click(sender, e);
        }

        private void vlozTextPoznamkuMenuItem_Click(object sender, EventArgs e)
        {
            vlozTPoznamkaButton_Click(sender, e);
        }

        private void verifikaceMenuItem_Click(object sender, EventArgs e)
        {
            verifikaceButton_Click(sender, e);
        }

        private void zNZMenuItem_Click(object sender, EventArgs e)
        {
            initButton_Click(sender, e);
        }

        private void priblizitMenuItem_Click(object sender, EventArgs e)
        {
            priblizitButton_Click(sender, e);
        }

        private void oddalitMenuItem_Click(object sender, EventArgs e)
        {
            oddalitButton_Click(sender, e);
        }

        private void zpetMenuItem_Click(object sender, EventArgs e)
        {
            ZpetButton_Click(sender, e);
        }

        /// <summary>
        /// Setting Checked from code does not raise Click. The toggle is therefore done here, and
        /// the button's Click handler is called directly to apply the exclusions.
        /// </summary>
        private void aPPMenuItem_Click(object sender, EventArgs e)
        {
            autoProvedPrechodButton.Checked = !autoProvedPrechodButton.Checked;
            autoProvedPrechodButton_Click(sender, e);
        }

        private void kPPMenuItem_Click(object sender, EventArgs e)
        {
            konProvedPrechodButton.Checked = !konProvedPrechodButton.Checked;
            konProvedPrechodButton_Click(sender, e);
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, and the handler is then also called directly.
        /// Both runs set the same state, and starting a running timer or stopping a stopped one
        /// changes nothing.
        /// </summary>
        private void sEMenuItem_Click(object sender, EventArgs e)
        {
            spustEvoluciButton.Checked = !spustEvoluciButton.Checked;
            spustEvoluciButton_CheckedChanged(sender, e);
        }

        private void rPSMenuItem_Click(object sender, EventArgs e)
        {
            provedSitButton_Click(sender, e);
        }

        /// <summary>
        /// The grid has already written the new value. To snapshot the state from before the
        /// change, the old value is written back, UlozHistorii serialises the net, and then the new
        /// value is applied again.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.Value != e.OldValue)
            {
                PropertyGrid property = s as PropertyGrid;
                object newValue = e.ChangedItem.Value;

                e.ChangedItem.PropertyDescriptor.SetValue(property.SelectedObject, e.OldValue);

                UlozHistorii();

                e.ChangedItem.PropertyDescriptor.SetValue(property.SelectedObject, newValue);
                Platno.Invalidate();
            }
        }

        /// <summary>
        /// Opens the detailed settings dialog for a selected place or arc, passing UlozHistorii so
        /// the dialog can record undo steps. Other selections leave this button disabled; see
        /// NoveOznaceni.
        /// </summary>
        private void nastaveniButton_Click(object sender, EventArgs e)
        {
            if (propertyGrid.SelectedObject is IMisto)
            {
                IMisto misto = (IMisto)propertyGrid.SelectedObject;
                using (NastaveniMistaForm nastaveniMistaForm = new NastaveniMistaForm(misto, barvy, new AkceCallBack(UlozHistorii)))
                {
                    if (nastaveniMistaForm.ShowDialog() == DialogResult.OK)
                    {
                        Platno.Invalidate();
                        propertyGrid.Refresh();
                    }
                }
            }
            else if (propertyGrid.SelectedObject is IHrana)
            {
                IHrana hrana = (IHrana)propertyGrid.SelectedObject;
                using (NastaveniHranyForm nastaveniHranyForm = new NastaveniHranyForm(hrana, barvy, konstanty, promenne, new AkceCallBack(UlozHistorii)))
                {
                    if (nastaveniHranyForm.ShowDialog() == DialogResult.OK)
                    {
                        Platno.Invalidate();
                        propertyGrid.Refresh();
                    }
                }
            }
        }

        #region TlačítkaBarev

        /// <summary>
        /// Nothing is added for an empty name, a name that Verifikace.KontrolaPovolenychZnaku
        /// rejects, or a duplicate (signalled by ArgumentException). The snapshot is taken before
        /// the attempt and dropped again on failure, so a refused add leaves no undo step.
        /// </summary>
        private void buttonPridatMnozinu_Click(object sender, EventArgs e)
        {
            if (textBoxNazevMnoziny.Text == "")
            {
                MessageBox.Show("Nejprve zadejte název množiny barev.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (Verifikace.KontrolaPovolenychZnaku(textBoxNazevMnoziny.Text))
            {
                try
                {
                    UlozHistorii();
                    VlozMnozinuBarev(textBoxNazevMnoziny.Text);
                }
                catch (ArgumentException)
                {
                    SmazPosledniHistorii();
                    MessageBox.Show("Množina barev stejného názvu už existuje.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Názvy mohou obsahovat pouze znaky: a-z, A-Z, 0-9, _", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// OdeberMnozinouBarev records its own undo step, and only when the set exists. Its result
        /// lists the dependent constants and variables removed with the set, or is null when there
        /// are none or no such set exists.
        /// </summary>
        private void buttonOdebratMnozinu_Click(object sender, EventArgs e)
        {
            if (textBoxNazevMnoziny.Text == "")
            {
                MessageBox.Show("Nejprve zadejte název množiny barev.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // odebere a vrátí pole nazvů odebraných věcí
                string[] odebrano = OdeberMnozinouBarev(textBoxNazevMnoziny.Text);
                Platno.Invalidate();

                if (odebrano != null)
                {
                    // Each removed item is put on its own line below the heading.
                    string vypis = "";
                    foreach (string prvek in odebrano)
                    {
                        vypis += '\n' + prvek;
                    }
                    MessageBox.Show("V závislosti na odebrané množině barev bylo odebráno následující:\n" + vypis, "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// The set combo is a drop-down list, so its text is either empty or one of the existing
        /// set names.
        /// </summary>
        private void buttonPridatBarvu_Click(object sender, EventArgs e)
        {
            if (comboBoxNazevMnoziny.Text == "")
            {
                MessageBox.Show("Nejprve vyberte množinu barev.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (textBoxNazevBarvy.Text == "")
            {
                MessageBox.Show("Zadejte název barvy.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (Verifikace.KontrolaPovolenychZnaku(textBoxNazevBarvy.Text))
            {
                IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(comboBoxNazevMnoziny.Text);
                //ověřuje se, zda ještě stejná barva ve zvolené množině zadaným názvem neexistuje,
                try
                {
                    // A refused colour throws ArgumentException from VlozBarvu. Its message is
                    // shown as it stands, and the snapshot is dropped.
                    UlozHistorii();
                    VlozBarvu(mnozina, textBoxNazevBarvy.Text);
                }
                catch (ArgumentException ex)
                {
                    SmazPosledniHistorii();
                    MessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Názvy mohou obsahovat pouze znaky: a-z, A-Z, 0-9, _", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Removing a colour also removes every constant whose value is that colour. OdeberBarvu
        /// records the undo step only when the colour is actually in the set.
        /// </summary>
        private void buttonOdebratBarvu_Click(object sender, EventArgs e)
        {
            if (comboBoxNazevMnoziny.Text == "")
            {
                MessageBox.Show("Nejprve vyberte množinu barev.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (textBoxNazevBarvy.Text == "")
            {
                MessageBox.Show("Zadejte název barvy.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(comboBoxNazevMnoziny.Text);
                string[] odebrano = OdeberBarvu(mnozina, textBoxNazevBarvy.Text);
                Platno.Invalidate();

                if (odebrano != null)
                {
                    string vypis = "";
                    foreach (string prvek in odebrano)
                    {
                        vypis += '\n' + prvek;
                    }
                    MessageBox.Show("V závislosti na odebrané barvě bylo odebráno následující:\n" + vypis, "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// A name may not be used by both kinds: a constant cannot take a variable's name, or the
        /// reverse, which is checked here by scanning the other collection. A duplicate within the
        /// same kind is reported through ArgumentException from the insert. A constant also needs a
        /// colour from the chosen set.
        /// </summary>
        private void buttonPridatPromennou_Click(object sender, EventArgs e)
        {
            if (comboBoxMnoziny.Text == "")
            {
                MessageBox.Show("Není vybrána žádna množina barev.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (textBoxNazev.Text == "")
            {
                MessageBox.Show("Není zadán název.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (!Verifikace.KontrolaPovolenychZnaku(textBoxNazev.Text))
                {
                    MessageBox.Show("Názvy mohou obsahovat pouze znaky: a-z, A-Z, 0-9, _", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (radioButtonKonstanta.Checked)
                {
                    if (comboBoxBarva.Text == "")
                    {
                        MessageBox.Show("Není vybrána žádná barva.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    foreach (IPromenna p in promenne.Promenne)
                    {
                        if (p.Nazev == textBoxNazev.Text)
                        {
                            MessageBox.Show("Tento název už byl použit u proměnné.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    try
                    {
                        UlozHistorii();
                        VlozKonstantu(comboBoxMnoziny.Text, comboBoxBarva.Text, textBoxNazev.Text);
                    }
                    catch (ArgumentException)
                    {
                        SmazPosledniHistorii();
                        MessageBox.Show("Konstanta se zadaným názvem už existuje.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    foreach (IKonstanta k in konstanty.Konstanty)
                    {
                        if (k.Nazev == textBoxNazev.Text)
                        {
                            MessageBox.Show("Tento název už byl použit u konstanty.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    try
                    {
                        UlozHistorii();
                        VlozPromennou(comboBoxMnoziny.Text, textBoxNazev.Text);
                    }
                    catch (ArgumentException)
                    {
                        SmazPosledniHistorii();
                        MessageBox.Show("Proměnná se zadaným názvem už existuje.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Refills the colour list for the chosen set, but only when Konstanta is selected. For
        /// variables the list stays empty and disabled.
        /// </summary>
        private void comboBoxMnoziny_SelectedValueChanged(object sender, EventArgs e)
        {
            if (radioButtonKonstanta.Checked)
            {
                comboBoxBarva.Items.Clear();
                comboBoxBarva.Text = "";
                IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(comboBoxMnoziny.Text);
                if (mnozina != null)
                {
                    foreach (string barva in mnozina.Barvy)
                    {
                        comboBoxBarva.Items.Add(barva);
                    }
                }
            }
        }

        /// <summary>
        /// Checking Konstanta fills the list without clearing it first. This relies on the uncheck
        /// branch having emptied it.
        /// </summary>
        private void radioButtonKonstanta_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonKonstanta.Checked)
            {
                IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(comboBoxMnoziny.Text);
                if (mnozina != null)
                {
                    foreach (string barva in mnozina.Barvy)
                    {
                        comboBoxBarva.Items.Add(barva);
                    }
                }
                comboBoxBarva.Enabled = true;
            }
            else
            {
                comboBoxBarva.Items.Clear();
                comboBoxBarva.Text = "";
                comboBoxBarva.Enabled = false;
            }
        }

        /// <summary>
        /// If a name exists as both a constant and a variable, the constant is removed, because
        /// OdeberKonstProm looks constants up first. An unknown name does nothing and records no
        /// undo step.
        /// </summary>
        private void buttonOdebratPromennou_Click(object sender, EventArgs e)
        {
            if (textBoxNazev.Text == "")
            {
                MessageBox.Show("Není zadán název.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            //pokud hledaný název je nějakým názvem proměnné nebo konstanty
            else if (promenne.ZpristupniPromennou(textBoxNazev.Text) != null ||
                konstanty.ZpristupniKonstantu(textBoxNazev.Text) != null
            )
            {
                UlozHistorii();
                OdeberKonstProm(textBoxNazev.Text);
            }
        }
        #endregion

        /// <summary>
        /// Copies the clicked tree item into the matching input boxes. Level 1 under Barvy is a
        /// set, and level 2 exists only for colours under a set. Level 1 under Konstanty or
        /// Promenne gives its Name key, which is the plain name rather than the displayed text with
        /// value or type.
        /// </summary>
        private void treeViewPrehled_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level > 0)
            {
                if (e.Node.Parent.Name == "Barvy" && e.Node.Level == 1)
                {
                    textBoxNazevMnoziny.Text = e.Node.Text;
                }
                else if (e.Node.Level == 2)
                {
                    textBoxNazevBarvy.Text = e.Node.Text;
                    comboBoxNazevMnoziny.Text = e.Node.Parent.Text;
                }
                else if (e.Node.Parent.Name == "Konstanty" || e.Node.Parent.Name == "Promenne")
                {
                    if (e.Node.Level == 1)
                    {
                        textBoxNazev.Text = e.Node.Name;
                    }
                }
            }
        }

        /// <summary>
        /// Fires one automatically chosen transition per tick, and stops the timer once none can
        /// fire.
        /// </summary>
        private void casovac_Tick(object sender, EventArgs e)
        {
            if (interpret.ProveditelnePrechody.Count != 0)
                interpret.AutomatickyProvedPrechod(null);
            else
                casovac.Stop();
        }

        #region Část metod pro editor, které byly přesunuty do dalších metod

        /// <summary>
        /// x and y arrive in screen pixels and are stored in world coordinates. The new place is
        /// added to the net and to the drawing, then selected, so the property grid shows it.
        /// </summary>
        private void VytvorMisto(int x, int y, DruhMista druh)
		{
			IMisto misto = new Misto();
			misto.X = XDoSkutecnychSouradnic(x);
			misto.Y = YDoSkutecnychSouradnic(y);
            misto.Druh = druh;
			sit.VlozMisto(misto);
			elementyObrazu.VlozElement(misto);
			elementyObrazu.Oznaceny = misto;
		}
        /// <summary>
        /// Attached arcs are taken off the drawing here, before the place itself; on the net side,
        /// only sit.OdeberMisto is called.
        /// </summary>
        private void OdeberMisto(IMisto misto)
        {
            foreach (IElementObrazu hrana in misto.PrichoziHrany)
            {
                elementyObrazu.OdeberElement(hrana);
            }
            foreach (IElementObrazu hrana in misto.VychoziHrany)
            {
                elementyObrazu.OdeberElement(hrana);
            }
            elementyObrazu.OdeberElement(misto);
            sit.OdeberMisto(misto);
        }
        /// <summary>
        /// Snaps the click to nearby guides in world space, then converts back to screen pixels,
        /// because VytvorMisto expects screen pixels. The tool ends after one place.
        /// </summary>
        private void VlozMistoMouseDown(MouseEventArgs e)
        {
            UlozHistorii();
            Point pos = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location)));
            VytvorMisto(pos.X, pos.Y, DruhMista.interni);
            AktualniAkce = Akce.None;
            Platno.Invalidate();
        }
        /// <summary>
        /// Erase, then draw: the Xor ellipse drawn at the old anchor removes the previous outline,
        /// the anchor moves to the snapped cursor, and the outline is drawn there. The radius of 25
        /// is scaled by zoom to match the drawn size.
        /// </summary>
        private void VlozMistoMouseMove(MouseEventArgs e)
        {
            using (Graphics g = Platno.CreateGraphics())
            {
                Xor.DrawEllipse(g, new Point((int)(pocatek.X - 25.0f * zoom), (int)(pocatek.Y - 25.0f * zoom)), new Point((int)(pocatek.X + 25.0f * zoom), (int)(pocatek.Y + 25.0f * zoom)));
                pocatek = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location)));
                Xor.DrawEllipse(g, new Point((int)(pocatek.X - 25.0f * zoom), (int)(pocatek.Y - 25.0f * zoom)), new Point((int)(pocatek.X + 25.0f * zoom), (int)(pocatek.Y + 25.0f * zoom)));
            }
        }

        /// <summary>
        /// Same as VytvorMisto, but for a transition; the ordering of Druh is explained below.
        /// </summary>
        private void VytvorPrechod(int x, int y, DruhPrechodu druh)
		{
			IPrechod prechod = new Prechod();
			prechod.X = XDoSkutecnychSouradnic(x);
			prechod.Y = YDoSkutecnychSouradnic(y);
			sit.VlozPrechod(prechod);
			elementyObrazu.VlozElement(prechod);
			elementyObrazu.Oznaceny = prechod;
            // musí být definován až po vložení do sítě i elementyObrazu - jinak se nevytvoří hrany
            prechod.Druh = druh;
		}
        private void OdeberPrechod(IPrechod prechod)
        {
            foreach (IElementObrazu hrana in prechod.PrichoziHrany)
            {
                elementyObrazu.OdeberElement(hrana);
            }
            foreach (IElementObrazu hrana in prechod.VychoziHrany)
            {
                elementyObrazu.OdeberElement(hrana);
            }
            elementyObrazu.OdeberElement(prechod);
            sit.OdeberPrechod(prechod);
        }
        private void VlozPrechodMouseDown(MouseEventArgs e)
        {
            UlozHistorii();
            Point pos = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location)));
            VytvorPrechod(pos.X, pos.Y, DruhPrechodu.standardni);
            AktualniAkce = Akce.None;
            Platno.Invalidate();
        }
        /// <summary>
        /// Same Xor pattern as for places, using a 30 by 50 rectangle scaled by zoom.
        /// </summary>
        private void VlozPrechodMouseMove(MouseEventArgs e)
        {
            using (Graphics g = Platno.CreateGraphics())
            {
                Xor.DrawRectangle(g, new Point((int)(pocatek.X - 15.0f * zoom), (int)(pocatek.Y - 25.0f * zoom)), new Point((int)(pocatek.X + 15.0f * zoom), (int)(pocatek.Y + 25.0f * zoom)));
                pocatek = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location)));
                Xor.DrawRectangle(g, new Point((int)(pocatek.X - 15.0f * zoom), (int)(pocatek.Y - 25.0f * zoom)), new Point((int)(pocatek.X + 15.0f * zoom), (int)(pocatek.Y + 25.0f * zoom)));
            }
        }

        /// <summary>
        /// Automatic mode fires the enabled transition under the cursor; if the click hits none,
        /// AutomatickyProvedPrechod(null) picks one. Controlled mode acts only on an enabled
        /// transition under the cursor: it asks the interpreter for the possible variable and
        /// constant values, shows them in a dialog, and fires with the user's choice on OK.
        /// </summary>
        private void ProvedPrechodMouseDown(MouseEventArgs e)
        {
            bool nalezeno = false;
            if (autoProvedPrechodButton.Checked)
            {
                foreach (Prechod p in interpret.ProveditelnePrechody.Values)
                {
                    if (p.ObsahujeBod(DoSkutecnychSouradnic(e.Location)))
                    {
                        interpret.AutomatickyProvedPrechod(p);
                        nalezeno = true;
                        break;
                    }
                }
                if(!nalezeno)
                {
                    interpret.AutomatickyProvedPrechod(null);
                }
            }
            else if (konProvedPrechodButton.Checked)
            {
                foreach (Prechod p in interpret.ProveditelnePrechody.Values)
                {
                    if (p.ObsahujeBod(DoSkutecnychSouradnic(e.Location)))
                    {
                        Dictionary<string, List<string>> hodnotyPromennych;
                        Dictionary<string, List<string>> hodnotyKonstant;
                        interpret.ZjistiMoznostiPrechodu(p, out hodnotyPromennych, out hodnotyKonstant);
                        using (NastaveniPrechoduForm nastaveniPrechoduForm = new NastaveniPrechoduForm(p.Nazev, barvy, promenne, konstanty, hodnotyPromennych, hodnotyKonstant, identita))
                        {
                            if (nastaveniPrechoduForm.ShowDialog() == DialogResult.OK)
                            {
                                interpret.KontrolovaneProvedPrechod(p, nastaveniPrechoduForm.Hodnoty);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any ArgumentException raised while the arc is created or inserted propagates to
        /// VlozHranuMouseUp, which shows its message.
        /// </summary>
        private void VytvorHranu(IVrchol vychozi, IVrchol cilovy, DruhyHrany druh)
		{
			IHrana hrana = new Hrana(vychozi, cilovy, druh);
			sit.VlozHranu(hrana);
			elementyObrazu.VlozElement(hrana);
			elementyObrazu.Oznaceny = hrana;
		}
        /// <summary>
        /// Unlike places and transitions, an arc is removed from the net before it is removed from
        /// the drawing.
        /// </summary>
        private void OdeberHranu(IHrana hrana)
        {
            sit.OdeberHranu(hrana);
            elementyObrazu.OdeberElement(hrana);
        }
        /// <summary>
        /// Pressing on empty canvas cancels the arc tool. Pressing on a vertex starts both ends of
        /// the rubber band at that vertex's centre, in screen pixels.
        /// </summary>
        private void VlozHranuMouseDown(MouseEventArgs e)
        {
            IVrchol vrchol = elementyObrazu.NajdiVrchol(DoSkutecnychSouradnic(e.Location));
            if (vrchol != null)
            {
                pocatek.X = XDoPosunutychSouradnic(vrchol.X);
                pocatek.Y = YDoPosunutychSouradnic(vrchol.Y);
                konec.X = pocatek.X;
                konec.Y = pocatek.Y;
                vychozi = vrchol as IElementObrazu;
            }
            else
            {
                AktualniAkce = Akce.None;
            }
        }
        /// <summary>
        /// Draws nothing until a start vertex exists.
        /// </summary>
        private void VlozHranuMouseMove(MouseEventArgs e)
        {
            if (vychozi != null)
            {
                using (Graphics g = Platno.CreateGraphics())
                {
                    Xor.DrawLine(g, pocatek, konec);
                    konec = e.Location;
                    Xor.DrawLine(g, pocatek, konec);
                }
            }
        }
        /// <summary>
        /// Erases the last rubber band, then adds an elementary arc if the release is over a
        /// vertex; releasing anywhere else adds nothing. The tool ends either way, so each arc
        /// needs the tool selected again.
        /// </summary>
        private void VlozHranuMouseUp(MouseEventArgs e)
        {
            using (Graphics g = Platno.CreateGraphics())
            {
                Xor.DrawLine(g, pocatek, konec);
            }

            IVrchol cilovy = elementyObrazu.NajdiVrchol(DoSkutecnychSouradnic(e.Location));
            if (cilovy != null)
            {
                try
                {
                    UlozHistorii();
                    VytvorHranu(vychozi as IVrchol, cilovy, DruhyHrany.elementarni);
                }
                catch (ArgumentException ex)
                {
                    SmazPosledniHistorii();
                    MessageBox.Show(ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            AktualniAkce = Akce.None;
        }

        /// <summary>
        /// A horizontal guide stores a world Y and a vertical one a world X. Guides go only into
        /// elementyObrazu, not into the net.
        /// </summary>
        private void VytvorVoditko(Point bod, bool horizontalni)
		{
			Voditko voditko;
			if (horizontalni)
			{
				voditko = new Voditko(true, YDoSkutecnychSouradnic(bod.Y));
			}
			else
			{
				voditko = new Voditko(false, XDoSkutecnychSouradnic(bod.X));
			}
			elementyObrazu.VlozElement(voditko);
        }
        private void OdeberVoditko(Voditko voditko)
        {
            elementyObrazu.OdeberElement(voditko);
        }
        /// <summary>
        /// Places the guide at the raw cursor position, without snapping.
        /// </summary>
        private void VlozHorVoditkoMouseDown(MouseEventArgs e)
        {
            UlozHistorii();
            VytvorVoditko(e.Location, true);
            AktualniAkce = Akce.None;
            Platno.Invalidate();
        }
        /// <summary>
        /// Xor line across the whole visible width at the cursor's y, erased and redrawn on each
        /// move.
        /// </summary>
        private void VlozHorVoditkoMouseMove(MouseEventArgs e)
        {
            using (Graphics g = Platno.CreateGraphics())
            {
                Xor.DrawLine(g, new Point((int)g.VisibleClipBounds.Left, pocatek.Y), new Point((int)g.VisibleClipBounds.Right, pocatek.Y));
                pocatek = e.Location;
                Xor.DrawLine(g, new Point((int)g.VisibleClipBounds.Left, pocatek.Y), new Point((int)g.VisibleClipBounds.Right, pocatek.Y));
            }
        }
        
        private void VlozVerVoditkoMouseDown(MouseEventArgs e)
        {
            UlozHistorii();
            VytvorVoditko(e.Location, false);
            AktualniAkce = Akce.None;
            Platno.Invalidate();
        }
        private void VlozVerVoditkoMouseMove(MouseEventArgs e)
        {
            using (Graphics g = Platno.CreateGraphics())
            {
                Xor.DrawLine(g, new Point(pocatek.X, (int)g.VisibleClipBounds.Top), new Point(pocatek.X, (int)g.VisibleClipBounds.Bottom));
                pocatek = e.Location;
                Xor.DrawLine(g, new Point(pocatek.X, (int)g.VisibleClipBounds.Top), new Point(pocatek.X, (int)g.VisibleClipBounds.Bottom));
            }
        }

		/// <summary>
		/// bod is already in world coordinates because the caller converts it, so no conversion
		/// happens here. The note starts with the text "text" and is selected.
		/// </summary>
		private void VytvorTextPoznamku(Point bod)
		{
			Text poznamka = new Text();
            poznamka.Obsah = "text";
			poznamka.X = bod.X - 14;
            poznamka.Y = bod.Y + 9;
			elementyObrazu.VlozElement(poznamka);
			elementyObrazu.Oznaceny = poznamka;
		}
        private void OdeberTextPoznamku(Text poznamka)
        {
            elementyObrazu.OdeberElement(poznamka);
        }
        /// <summary>
        /// The note preview is a 28 by 18 rectangle around the raw cursor, scaled by zoom and not
        /// snapped to guides.
        /// </summary>
        private void VlozTextPoznamkuMouseMove(MouseEventArgs e)
        {
            using (Graphics g = Platno.CreateGraphics())
            {
                Xor.DrawRectangle(g, new Point((int)(pocatek.X - 14.0f * zoom), (int)(pocatek.Y - 9.0f * zoom)), new Point((int)(pocatek.X + 14.0f * zoom), (int)(pocatek.Y + 9.0f * zoom)));
                pocatek = e.Location;
                Xor.DrawRectangle(g, new Point((int)(pocatek.X - 14.0f * zoom), (int)(pocatek.Y - 9.0f * zoom)), new Point((int)(pocatek.X + 14.0f * zoom), (int)(pocatek.Y + 9.0f * zoom)));
            }
        }
        private void VlozTextPoznamkuMouseDown(MouseEventArgs e)
        {
            UlozHistorii();
            VytvorTextPoznamku(DoSkutecnychSouradnic(e.Location));
            AktualniAkce = Akce.None;
            Platno.Invalidate();
        }
        /// <summary>
        /// The remove tool stays on after a removal, so several elements can be removed in a row.
        /// An undo step is recorded only when something under the cursor is actually removed.
        /// </summary>
        private void OdeberElementMouseDown(MouseEventArgs e)
        {
            IElementObrazu vrchol = elementyObrazu.NajdiKOdebrani(DoSkutecnychSouradnic(e.Location));
            if (vrchol != null)
            {
                if (vrchol is IHrana)
                {
                    UlozHistorii();
                    OdeberHranu((IHrana)vrchol);
                    Platno.Invalidate();
                }
                else if (vrchol is IMisto)
                {
                    UlozHistorii();
                    OdeberMisto((IMisto)vrchol);
                    Platno.Invalidate();
                }
                else if (vrchol is IPrechod)
                {
                    UlozHistorii();
                    OdeberPrechod((IPrechod)vrchol);
                    Platno.Invalidate();
                }
                else if (vrchol is Voditko)
                {
                    UlozHistorii();
                    OdeberVoditko((Voditko)vrchol);
                    Platno.Invalidate();
                }
                else if (vrchol is Text)
                {
                    UlozHistorii();
                    OdeberTextPoznamku((Text)vrchol);
                    Platno.Invalidate();
                }
            }
        }
        
        /// <summary>
        /// Panning starts at the press position and switches the tool, so that MouseMove and
        /// MouseUp reach the pan code.
        /// </summary>
        private void PosunObrazuMouseDown(MouseEventArgs e)
        {
            pocatek = e.Location;
            AktualniAkce = Akce.PosunPlochy;
        }
        /// <summary>
        /// Screen movement is divided by zoom because dx and dy are in world units. At zoom 2, a
        /// 10-pixel drag adds 5 to dx, which moves the picture 10 pixels.
        /// </summary>
        private void PosunObrazuMouseMove(MouseEventArgs e)
        {
            dx += (e.X-pocatek.X)/zoom;
            dy += (e.Y - pocatek.Y) / zoom;
            pocatek = e.Location;
            Platno.Invalidate();
        }
        private void PosunObrazuMouseUp(MouseEventArgs e)
        {
            AktualniAkce = Akce.None;
        }
        
        /// <summary>
        /// Switches to PosunElementu and draws the first Xor ghost. Places and transitions use the
        /// cursor plus the grab offset, snapped to guides. Arcs use the snapped cursor itself as
        /// the new bend point, and guides use the raw cursor. Texts use the cursor plus the offset
        /// without snapping; a text with an owner is drawn against the owner's reference point in
        /// screen pixels.
        /// </summary>
        private void PosunElementuMouseDown(MouseEventArgs e)
        {
            if (posouvany is IMisto)
            {
                AktualniAkce = Akce.PosunElementu;
                Platno.Refresh();
                using (Graphics g = Platno.CreateGraphics())
                {
                    pocatek = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY))));
                    (posouvany as IMisto).VykresliXor(g, pocatek, zoom);
                }
            }
            else if (posouvany is IPrechod)
            {
                AktualniAkce = Akce.PosunElementu;
                Platno.Refresh();
                using (Graphics g = Platno.CreateGraphics())
                {
                    pocatek = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY))));
                    (posouvany as IPrechod).VykresliXor(g, pocatek, zoom);
                }
            }
            else if (posouvany is IHrana)
            {
                AktualniAkce = Akce.PosunElementu;
                Platno.Refresh();
                using (Graphics g = Platno.CreateGraphics())
                {
                    pocatek = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location)));
                    (posouvany as IHrana).VykresliXor(g, pocatek, (int)dx, (int)dy, zoom);
                }
            }
            else if (posouvany is Voditko)
            {
                AktualniAkce = Akce.PosunElementu;
                Platno.Refresh();
                using (Graphics g = Platno.CreateGraphics())
                {
                    pocatek = e.Location;
                    (posouvany as Voditko).VykresliXor(g, pocatek);
                }
            }
            else if (posouvany is Text)
            {
                AktualniAkce = Akce.PosunElementu;
                Platno.Refresh();
                using (Graphics g = Platno.CreateGraphics())
                {
                    pocatek = new Point(e.X + posunChyceniX, e.Y + posunChyceniY);
                    if ((posouvany as Text).Vlastnik != null)
                    {
                        (posouvany as Text).VykresliXor(g, DoPosunutychSouradnic((posouvany as Text).Vlastnik.ReferencniBod), pocatek, zoom);
                    }
                    else
                    {
                        (posouvany as Text).VykresliXor(g, pocatek, pocatek, zoom);
                    }
                }
            }
        }
        /// <summary>
        /// Each branch erases the ghost at the old anchor, moves the anchor, and draws the ghost
        /// again. It uses the same point rules as PosunElementuMouseDown, so each erase matches the
        /// earlier draw.
        /// </summary>
        private void PosunElementuMouseMove(MouseEventArgs e)
        {
            if (posouvany is IMisto)
            {
                Point nova = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY))));
                using (Graphics g = Platno.CreateGraphics())
                {
                    (posouvany as IMisto).VykresliXor(g, pocatek, zoom);
                    pocatek = nova;
                    (posouvany as IMisto).VykresliXor(g, pocatek, zoom);
                }
            }
            else if (posouvany is IPrechod)
            {
                Point nova = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY))));
                using (Graphics g = Platno.CreateGraphics())
                {
                    (posouvany as IPrechod).VykresliXor(g, pocatek, zoom);
                    pocatek = nova;
                    (posouvany as IPrechod).VykresliXor(g, pocatek, zoom);
                }
            }
            else if (posouvany is IHrana)
            {
                Point nova = DoPosunutychSouradnic(elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location)));
                using (Graphics g = Platno.CreateGraphics())
                {
                    (posouvany as IHrana).VykresliXor(g, pocatek, (int)dx, (int)dy, zoom);
                    pocatek = nova;
                    (posouvany as IHrana).VykresliXor(g, pocatek, (int)dx, (int)dy, zoom);
                }
            }
            else if (posouvany is Voditko)
            {
                using (Graphics g = Platno.CreateGraphics())
                {
                    (posouvany as Voditko).VykresliXor(g, pocatek);
                    pocatek = e.Location;
                    (posouvany as Voditko).VykresliXor(g, pocatek);
                }
            }
            else if (posouvany is Text)
            {
                using (Graphics g = Platno.CreateGraphics())
                {
                    if ((posouvany as Text).Vlastnik != null)
                    {
                        (posouvany as Text).VykresliXor(g, DoPosunutychSouradnic((posouvany as Text).Vlastnik.ReferencniBod), pocatek, zoom);
                        pocatek = new Point(e.X + posunChyceniX, e.Y + posunChyceniY);
                        (posouvany as Text).VykresliXor(g, DoPosunutychSouradnic((posouvany as Text).Vlastnik.ReferencniBod), pocatek, zoom);
                    }
                    else
                    {
                        (posouvany as Text).VykresliXor(g, pocatek, pocatek, zoom);
                        pocatek = new Point(e.X + posunChyceniX, e.Y + posunChyceniY);
                        (posouvany as Text).VykresliXor(g, pocatek, pocatek, zoom);
                    }
                }
            }
        }
        /// <summary>
        /// Commits the drag in world coordinates. An undo step is recorded only in editing mode, so
        /// moving tokens during evolution cannot be undone.
        /// </summary>
        private void PosunElementuMouseUp(MouseEventArgs e)
        {
            if (!zakazUprav)
            {
                UlozHistorii();
            }
            if (posouvany is IMisto)
            {
                Point novy = elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY)));
                IMisto misto = posouvany as IMisto;
                misto.X = novy.X;
                misto.Y = novy.Y;
            }
            else if (posouvany is IPrechod)
            {
                Point novy = elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY)));
                IPrechod prechod = posouvany as IPrechod;
                prechod.X = novy.X;
                prechod.Y = novy.Y;
            }
            else if (posouvany is IHrana)
            {
                // Dragging an arc adds a bend point at the release position rather than moving the
                // whole arc.
                Point novy = elementyObrazu.NajdiBodDleVodítek(DoSkutecnychSouradnic(e.Location));
                (posouvany as IHrana).PridejVnitrniBod(novy);
            }
            else if (posouvany is Voditko)
            {
                Voditko vod = (posouvany as Voditko);
                // Elements on the guide are moved while the guide still holds its old coordinate;
                // the new coordinate is set afterwards.
                elementyObrazu.PosunElementyNaVoditku(vod, DoSkutecnychSouradnic(e.Location));
                if (vod.Horizontalni)
                {
                    vod.Souradnice = YDoSkutecnychSouradnic(e.Y);
                }
                else
                {
                    vod.Souradnice = XDoSkutecnychSouradnic(e.X);
                }
            }
            else if (posouvany is Text)
            {
                // Texts, tokens included, are placed at the cursor plus the grab offset, without
                // guide snapping.
                Point novy = DoSkutecnychSouradnic(new Point(e.X + posunChyceniX, e.Y + posunChyceniY));
                Text text = posouvany as Text;
                text.X = novy.X;
                text.Y = novy.Y;
            }
            // Refreshes the grid so that a selected element that was moved shows its new position.
            if (elementyObrazu.Oznaceny != null)
            {
                propertyGrid.Refresh();
            }

            posouvany = null;
            AktualniAkce = Akce.None;
        }

        /// <summary>
        /// The wheel works over the whole form. Scrolling down zooms out and scrolling up zooms in;
        /// a zero delta only repaints.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta < 0)
            {
                Oddalit();
            }
            else if (e.Delta > 0)
            {
                Priblizit();
            }
            Platno.Invalidate();
        }
        /// <summary>
        /// Multiplies zoom by 1.2 while it is below 10, keeping the view centre. Because 1.2 * 0.8
        /// = 0.96, zooming in once and out once leaves 96% of the starting zoom.
        /// </summary>
        private void Priblizit()
        {
            if (zoom < 10.0f)
            {
                PointF stred = DejStredPlatna();
                zoom = zoom * 1.2f;
                NastavStredPlatna(stred.X, stred.Y);
            }
        }
        /// <summary>
        /// Multiplies zoom by 0.8 while it is above 0.3, keeping the view centre.
        /// </summary>
        private void Oddalit()
        {
            if (zoom > 0.3)
            {
                PointF stred = DejStredPlatna();
                zoom = zoom * 0.8f;
                NastavStredPlatna(stred.X, stred.Y);
            }
        }
        /// <summary>
        /// Changes the zoom without moving the point at the centre of the canvas: the centre is
        /// read under the old zoom and written back under the new one.
        /// </summary>
        private void NastavZoom(float zoom)
        {
            PointF stred = DejStredPlatna();
            this.zoom = zoom;
            NastavStredPlatna(stred.X, stred.Y);
        }
        
        /// <summary>
        /// Loads a .cpn file chosen by the user, with the same order of readers and the same id
        /// renumbering as MainForm_Shown. The net is cleared only after the dialog is confirmed.
        /// soubor and the state space window are updated only once the whole file has loaded.
        /// </summary>
        private void Nacti()
        {
            using (OpenFileDialog openDialog = new OpenFileDialog()) 
			{
                openDialog.Filter = "(*.cpn) Coloured Petri Net|*.cpn";

                if (new DirectoryInfo(Environment.CurrentDirectory + "\\Nets").Exists)
                {
                    openDialog.InitialDirectory = Environment.CurrentDirectory + "\\Nets";
                }
                else
                {
                    openDialog.InitialDirectory = Environment.CurrentDirectory;
                }

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    Inicializace("");
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(openDialog.FileName);
                    foreach (XmlNode barva in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/color"))
                    {
                        NactiBarvu(barva);
                    }
                    foreach (XmlNode promenna in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/var"))
                    {
                        NactiPromennou(promenna);
                    }
                    foreach (XmlNode konstanta in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/ml"))
                    {
                        NactiKonstantu(konstanta);
                    }
                    foreach (XmlNode misto in xmldoc.SelectNodes("workspaceElements/cpnet/page/place"))
                    {
                        NactiMisto(misto);
                    }
                    foreach (XmlNode prechod in xmldoc.SelectNodes("workspaceElements/cpnet/page/trans"))
                    {
                        NactiPrechod(prechod);
                    }
                    foreach (XmlNode hrana in xmldoc.SelectNodes("workspaceElements/cpnet/page/arc"))
                    {
                        NactiHranu(hrana);
                    }
                    foreach (XmlNode voditko in xmldoc.SelectNodes("workspaceElements/cpnet/page/hguideline"))
                    {
                        NactiHVoditko(voditko);
                    }
                    foreach (XmlNode voditko in xmldoc.SelectNodes("workspaceElements/cpnet/page/vguideline"))
                    {
                        NactiVVoditko(voditko);
                    }
                    foreach (XmlNode textPoznamka in xmldoc.SelectNodes("workspaceElements/cpnet/page/Aux"))
                    {
                        NactiTextPoznamku(textPoznamka);
                    }
                    XmlNode sheet = xmldoc.SelectSingleNode("workspaceElements/cpnet/binders/cpnbinder/sheets/cpnsheet");
                    float mystZoom = float.Parse(sheet.Attributes["zoom"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    float mystX = (float.Parse(sheet.Attributes["panx"].Value, System.Globalization.CultureInfo.InvariantCulture) / mystZoom);
                    float mystY = (float.Parse(sheet.Attributes["pany"].Value, System.Globalization.CultureInfo.InvariantCulture) / mystZoom);
                    NastavStredPlatna(mystX, mystY);
                    NastavZoom(mystZoom);
                    int idMP = 1;
                    foreach (IMisto m in sit.Mista)
                    {
                        m.ID = idMP++;
                        if (m.VychoziHrany.Length == 0)
                        {
                            m.Druh = DruhMista.vystupni;
                        }
                    }
                    foreach (IPrechod p in sit.Prechody)
                    {
                        p.ID = idMP++;
                    }
                    soubor = openDialog.FileName;
                    stavovyProstor.loadOnly(sit, barvy, promenne, konstanty);
                }
            }
        }

        /// <summary>
        /// Undo. Remembers the view centre at zoom 1 and rebuilds the net from the latest snapshot
        /// without resetting the history, then restores the centre and zoom. soubor is kept, and
        /// Undo is disabled once no snapshots remain.
        /// </summary>
        private void NactiHistorii()
        {
            float puvZoom = zoom;
            NastavZoom(1);

            // načti pozici pohledu
            PointF stred = DejStredPlatna();
            float x = stred.X;
            float y = DejStredPlatna().Y;

            NastavZoom(puvZoom);

            // InicializaceBezHistorie leaves historie untouched, and this method reads from it
            // next.
            InicializaceBezHistorie(soubor);
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(historie.DejPosledniHistorii());
            foreach (XmlNode barva in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/color"))
            {
                NactiBarvu(barva);
            }
            foreach (XmlNode promenna in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/var"))
            {
                NactiPromennou(promenna);
            }
            foreach (XmlNode konstanta in xmldoc.SelectNodes("workspaceElements/cpnet/globbox/ml"))
            {
                NactiKonstantu(konstanta);
            }
            foreach (XmlNode misto in xmldoc.SelectNodes("workspaceElements/cpnet/page/place"))
            {
                NactiMisto(misto);
            }
            foreach (XmlNode prechod in xmldoc.SelectNodes("workspaceElements/cpnet/page/trans"))
            {
                NactiPrechod(prechod);
            }
            foreach (XmlNode hrana in xmldoc.SelectNodes("workspaceElements/cpnet/page/arc"))
            {
                NactiHranu(hrana);
            }
            foreach (XmlNode voditko in xmldoc.SelectNodes("workspaceElements/cpnet/page/hguideline"))
            {
                NactiHVoditko(voditko);
            }
            foreach (XmlNode voditko in xmldoc.SelectNodes("workspaceElements/cpnet/page/vguideline"))
            {
                NactiVVoditko(voditko);
            }
            foreach (XmlNode textPoznamka in xmldoc.SelectNodes("workspaceElements/cpnet/page/Aux"))
            {
                NactiTextPoznamku(textPoznamka);
            }

            // The reinitialisation left zoom at 1, the same zoom at which x and y were read.
            // NastavZoom then keeps that centre while returning to the zoom from before the Undo.
            NastavStredPlatna(x, y);
            NastavZoom(puvZoom);

            int idMP = 1;
            foreach (IMisto m in sit.Mista)
            {
                m.ID = idMP++;
                if (m.VychoziHrany.Length == 0)
                {
                    m.Druh = DruhMista.vystupni;
                }
            }
            foreach (IPrechod p in sit.Prechody)
            {
                p.ID = idMP++;
            }
            if (historie.PocetUlozenychHistorii == 0)
            {
                ZpetButton.Enabled = false;
                zpetMenuItem.Enabled = false;
            }
            stavovyProstor.loadOnly(sit, barvy, promenne, konstanty);
        }

        /// <summary>
        /// The id child names the set, and its enum/id children, when present, are its colours; a
        /// set without enum is created empty.
        /// </summary>
        private void NactiBarvu(XmlNode barva)
        {
            XmlNode node = barva.SelectSingleNode("id");
            string nazevMnoziny = node.InnerText;
            VlozMnozinuBarev(nazevMnoziny);
            node = barva.SelectSingleNode("enum");
            if (node != null)
            {
                IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(nazevMnoziny);
                foreach (XmlNode nazevBarvy in node.SelectNodes("id"))
                {
                    VlozBarvu(mnozina, nazevBarvy.InnerText);
                }
            }
        }
        /// <summary>
        /// One var node can declare several names of a single type, and each is added as its own
        /// variable.
        /// </summary>
        private void NactiPromennou(XmlNode promenna)
        {
            string typ = promenna.SelectSingleNode("type/id").InnerText;
            foreach (XmlNode jmeno in promenna.SelectNodes("id"))
            {
                VlozPromennou(typ, jmeno.InnerText);
            }
        }
        /// <summary>
        /// Reads text such as "val c = red;". It is split on '=' and spaces; part 1 is the name,
        /// and part 2 is the value with everything from ';' cut off. The constant takes the first
        /// colour set that contains the value; if no set has it, nothing is added.
        /// </summary>
        private void NactiKonstantu(XmlNode konstanta)
        {
            string text = konstanta.InnerText;
            string[] separature = new string[] { "=", " " };
            string[] rozdelenyText = text.Split(separature, StringSplitOptions.RemoveEmptyEntries);
            string hodnota = rozdelenyText[2];
            int pozice = hodnota.IndexOf(';');
            hodnota = hodnota.Remove(pozice);
            foreach (IMnozinaBarev mnozina in barvy.Mnoziny)
            {
                if (mnozina.Obsahuje(hodnota))
                {
                    VlozKonstantu(mnozina.Nazev, hodnota, rozdelenyText[1]);
                    break;
                }
            }
        }
        /// <summary>
        /// Builds a place from a page/place node. Numbers are read only up to the '.', so "-12.75"
        /// becomes -12, and y values are negated to flip the file's y axis. A non-empty initial
        /// marking makes the place an input place, and the marking is turned into tokens.
        /// </summary>
        private void NactiMisto(XmlNode misto)
        {
            IMisto m = new Misto();
            sit.VlozMisto(m);
            elementyObrazu.VlozElement(m);
            // Drops the first two characters of the id attribute and parses the rest. NactiHranu
            // uses these ids, and they are replaced after loading.
            m.ID = int.Parse(misto.Attributes["id"].Value.Substring(2));
            XmlNode posattr = misto.SelectSingleNode("posattr");
            m.X = int.Parse(posattr.Attributes["x"].Value.Substring(0, posattr.Attributes["x"].Value.IndexOf('.')));
            m.Y = -int.Parse(posattr.Attributes["y"].Value.Substring(0, posattr.Attributes["y"].Value.IndexOf('.')));
            XmlNode fillattr = misto.SelectSingleNode("fillattr");
            m.Vyplnit = Boolean.Parse(fillattr.Attributes["filled"].Value);
            XmlNode lineattr = misto.SelectSingleNode("lineattr");
            m.BarvaMista = DejBarvu(lineattr.Attributes["colour"].Value);
            XmlNode textattr = misto.SelectSingleNode("textattr");
            m.BarvaPisma = DejBarvu(textattr.Attributes["colour"].Value);
            XmlNode text = misto.SelectSingleNode("text");
            m.Nazev = text.InnerText;
            XmlNode ellipse = misto.SelectSingleNode("ellipse");
            int sirka = int.Parse(ellipse.Attributes["w"].Value.Substring(0, ellipse.Attributes["w"].Value.IndexOf('.')));
            int vyska = int.Parse(ellipse.Attributes["h"].Value.Substring(0, ellipse.Attributes["h"].Value.IndexOf('.')));
            // The radius is half the larger side, with integer division: w 60 and h 40 give a
            // radius of 30.
            m.Polomer = (int)(Math.Max(sirka, vyska) / 2);
            XmlNode type = misto.SelectSingleNode("type/posattr");
            m.Text.X = int.Parse(type.Attributes["x"].Value.Substring(0, type.Attributes["x"].Value.IndexOf('.')));
            m.Text.Y = -int.Parse(type.Attributes["y"].Value.Substring(0, type.Attributes["y"].Value.IndexOf('.')));
            type = misto.SelectSingleNode("type/textattr");
            m.Text.Barva = DejBarvu(type.Attributes["colour"].Value);
            type = misto.SelectSingleNode("type/text");
            m.MnozinaBarev = type.InnerText;
            XmlNode initmark = misto.SelectSingleNode("initmark/posattr");
            m.TextZnacky.X = int.Parse(initmark.Attributes["x"].Value.Substring(0, initmark.Attributes["x"].Value.IndexOf('.')));
            m.TextZnacky.Y = -int.Parse(initmark.Attributes["y"].Value.Substring(0, initmark.Attributes["y"].Value.IndexOf('.')));
            initmark = misto.SelectSingleNode("initmark/textattr");
            m.TextZnacky.Barva = DejBarvu(initmark.Attributes["colour"].Value);
            initmark = misto.SelectSingleNode("initmark/text");
            string textZnackovani = initmark.InnerText;
            if (textZnackovani != "")
            {
                m.Druh = DruhMista.vstupni;
                IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(m.MnozinaBarev);
                if (mnozina != null)
                {
                    // The marking is either a single colour of the set, or parts joined by "++",
                    // each a colour or a count`colour pair: "2`red++blue" gives red, red, blue. A
                    // part that is neither is added as its plain text. If the place's set is not
                    // defined, no tokens are added.
                    if (mnozina.Obsahuje(textZnackovani))
                    {
                        m.PridejZnacku(textZnackovani);
                    }
                    else
                    {
                        string[] separatorZ = new string[] { "++" };
                        char[] separatorM = new char[] { '`' };
                        string[] rozdelenyText = textZnackovani.Split(separatorZ, StringSplitOptions.RemoveEmptyEntries);
                        string[] muj;
                        foreach (string znacka in rozdelenyText)
                        {
                            if (mnozina.Obsahuje(znacka))
                            {
                                m.PridejZnacku(znacka);
                            }
                            else
                            {
                                muj = znacka.Split(separatorM, StringSplitOptions.RemoveEmptyEntries);
                                if (muj.Length == 1)
                                {
                                    m.PridejZnacku(muj[0]);
                                }
                                else
                                {
                                    int pocet = int.Parse(muj[0]);
                                    for (int i = 0; i < pocet; i++)
                                    {
                                        m.PridejZnacku(muj[1]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a transition whose kind follows the first letter of its name, in either case: d
        /// gives rozhodovaci, a asistencni, s odesilaci and t standardni; for example, "D3" is
        /// rozhodovaci. Other letters, or an empty name, keep the default kind of a new Prechod.
        /// </summary>
        private void NactiPrechod(XmlNode prechod)
        {
            IPrechod p = new Prechod();
            sit.VlozPrechod(p);
            elementyObrazu.VlozElement(p);
            p.ID = int.Parse(prechod.Attributes["id"].Value.Substring(2));
            XmlNode posattr = prechod.SelectSingleNode("posattr");
            p.X = int.Parse(posattr.Attributes["x"].Value.Substring(0, posattr.Attributes["x"].Value.IndexOf('.')));
            p.Y = -int.Parse(posattr.Attributes["y"].Value.Substring(0, posattr.Attributes["y"].Value.IndexOf('.')));
            posattr = prechod.SelectSingleNode("fillattr");
            p.Vyplnit = Boolean.Parse(posattr.Attributes["filled"].Value);
            posattr = prechod.SelectSingleNode("lineattr");
            p.BarvaPrechodu = DejBarvu(posattr.Attributes["colour"].Value);
            posattr = prechod.SelectSingleNode("textattr");
            p.BarvaPisma = DejBarvu(posattr.Attributes["colour"].Value);
            posattr = prechod.SelectSingleNode("text");
            p.Nazev = posattr.InnerText;
            if (p.Nazev != "")
            {
                if (p.Nazev[0] == 'd' || p.Nazev[0] == 'D')
                    p.Druh = DruhPrechodu.rozhodovaci;
                else if (p.Nazev[0] == 'a' || p.Nazev[0] == 'A')
                    p.Druh = DruhPrechodu.asistencni;
                else if (p.Nazev[0] == 's' || p.Nazev[0] == 'S')
                    p.Druh = DruhPrechodu.odesilaci;
                else if (p.Nazev[0] == 't' || p.Nazev[0] == 'T')
                    p.Druh = DruhPrechodu.standardni;
            }
            posattr = prechod.SelectSingleNode("box");
            p.Sirka = int.Parse(posattr.Attributes["w"].Value.Substring(0, posattr.Attributes["w"].Value.IndexOf('.')));
            p.Vyska = int.Parse(posattr.Attributes["h"].Value.Substring(0, posattr.Attributes["h"].Value.IndexOf('.')));
        }
        /// <summary>
        /// Builds an arc between a transition and a place, found by their file ids. A "PtoT"
        /// orientation runs from the place to the transition, and any other value runs the reverse
        /// way. For PtoT arcs, the order of the bend points is reversed.
        /// </summary>
        private void NactiHranu(XmlNode hrana)
        {
            XmlNode end = hrana.SelectSingleNode("transend");
            IVrchol prechod = sit.NajdiPrechod(int.Parse(end.Attributes["idref"].Value.Substring(2)));
            end = hrana.SelectSingleNode("placeend");
            IVrchol misto = sit.NajdiMisto(int.Parse(end.Attributes["idref"].Value.Substring(2)));
            IHrana h;
            if (hrana.Attributes["orientation"].Value == "PtoT")
            {
                h = new Hrana(misto, prechod, DruhyHrany.elementarni);
            }
            else
            {
                h = new Hrana(prechod, misto, DruhyHrany.elementarni);
            }
            sit.VlozHranu(h);
            elementyObrazu.VlozElement(h);
            end = hrana.SelectSingleNode("lineattr");
            h.BarvaHrany = DejBarvu(end.Attributes["colour"].Value);
            h.Sirka = int.Parse(end.Attributes["thick"].Value);
            List<VnitrniBod> body = new List<VnitrniBod>();
            foreach (XmlNode bod in hrana.SelectNodes("bendpoint"))
            {
                end = bod.SelectSingleNode("posattr");
                int x = int.Parse(end.Attributes["x"].Value.Substring(0, end.Attributes["x"].Value.IndexOf('.')));
                int y = -int.Parse(end.Attributes["y"].Value.Substring(0, end.Attributes["y"].Value.IndexOf('.')));
                VnitrniBod vnitrniBod = new VnitrniBod(new Point(x, y));
                body.Add(vnitrniBod);
            }
            if (hrana.Attributes["orientation"].Value == "PtoT")
            {
                List<VnitrniBod> novBody = new List<VnitrniBod>();
                for (int i = body.Count - 1; i >= 0; i--)
                {
                    novBody.Add(body[i]);
                }
                h.VnitrniBody = novBody;
            }
            else
            {
                h.VnitrniBody = body;
            }
            h.NajdiSiPrusecik();
            end = hrana.SelectSingleNode("annot/posattr");
            h.Text.X = int.Parse(end.Attributes["x"].Value.Substring(0, end.Attributes["x"].Value.IndexOf('.')));
            h.Text.Y = -int.Parse(end.Attributes["y"].Value.Substring(0, end.Attributes["y"].Value.IndexOf('.')));
            end = hrana.SelectSingleNode("annot/textattr");
            h.Text.Barva = DejBarvu(end.Attributes["colour"].Value);
            end = hrana.SelectSingleNode("annot/text");
            string obsah = end.InnerText;
            // The annotation is classified in this order: a variable's name; a constant's name; a
            // colour of any set (these two make a constant arc); an "if ... then ... else ..."
            // expression (a decision arc); otherwise it is kept as a variable name. An empty
            // annotation leaves the arc as created.
            if (obsah != "")
            {
                foreach (IPromenna p in promenne.Promenne)
                {
                    if (p.Nazev == obsah)
                    {
                        h.Var = p.Nazev;
                        h.AktualizaceVypisu();
                        return;
                    }
                }
                foreach (IKonstanta k in konstanty.Konstanty)
                {
                    if (k.Nazev == obsah)
                    {
                        h.Val = k.Nazev;
                        h.Col = null;
                        h.Druh = DruhyHrany.konstantni;
                        h.AktualizaceVypisu();
                        return;
                    }
                }
                foreach (IMnozinaBarev mnozina in barvy.Mnoziny)
                {
                    foreach (string barva in mnozina.Barvy)
                    {
                        if (barva == obsah)
                        {
                            h.Col = barva;
                            h.Val = null;
                            h.Druh = DruhyHrany.konstantni;
                            h.AktualizaceVypisu();
                            return;
                        }
                    }
                }
                // Trace: "if x=red then 1`a else 1`b" splits on the keywords into "x=red", "1`a"
                // and "1`b" (with spaces). The first part gives Prom x and Kdyz red, and the last
                // tokens of the other two give Potom a and Jinak b.
                string[] separature = new string[] { " ", "=", "`", "\n", "\r" };
                string[] separatureKonst = new string[] { "if", "then", "else" };
                string[] rozdelenyText = obsah.Split(separatureKonst, StringSplitOptions.RemoveEmptyEntries);
                if (rozdelenyText.Length == 3)
                {
                    string[] roz = rozdelenyText[0].Split(separature, StringSplitOptions.RemoveEmptyEntries);
                    h.Prom = roz[0];
                    h.Kdyz = roz[1];
                    roz = rozdelenyText[1].Split(separature, StringSplitOptions.RemoveEmptyEntries);
                    h.Potom = roz[roz.Length-1];
                    roz = rozdelenyText[2].Split(separature, StringSplitOptions.RemoveEmptyEntries);
                    h.Jinak = roz[roz.Length-1];
                    h.Druh = DruhyHrany.rozhodovaci;
                }
                else
                {
                    h.Var = obsah;
                }
                h.AktualizaceVypisu();
            }
        }
        /// <summary>
        /// A guide stores only its coordinate, read up to the '.'. Unlike element positions, it is
        /// not negated.
        /// </summary>
        private void NactiHVoditko(XmlNode hVoditko)
        {
            int y = int.Parse(hVoditko.Attributes["y"].Value.Substring(0, hVoditko.Attributes["y"].Value.IndexOf('.')));
            Voditko voditko = new Voditko(true, y);
            elementyObrazu.VlozElement(voditko);
        }
        private void NactiVVoditko(XmlNode vVoditko)
        {
            int x = int.Parse(vVoditko.Attributes["x"].Value.Substring(0, vVoditko.Attributes["x"].Value.IndexOf('.')));
            Voditko voditko = new Voditko(false, x);
            elementyObrazu.VlozElement(voditko);
        }
        private void NactiTextPoznamku(XmlNode textPoznamka)
        {
            Text poznamka = new Text();
            elementyObrazu.VlozElement(poznamka);
            XmlNode posattr = textPoznamka.SelectSingleNode("posattr");
            poznamka.X = int.Parse(posattr.Attributes["x"].Value.Substring(0, posattr.Attributes["x"].Value.IndexOf('.')));
            poznamka.Y = -int.Parse(posattr.Attributes["y"].Value.Substring(0, posattr.Attributes["y"].Value.IndexOf('.')));
            posattr = textPoznamka.SelectSingleNode("textattr");
            poznamka.Barva = DejBarvu(posattr.Attributes["colour"].Value);
            posattr = textPoznamka.SelectSingleNode("text");
            poznamka.Obsah = posattr.InnerText;
        }

        /// <summary>
        /// Screen pixels to world units: divide by zoom, then subtract the translation. With zoom 2
        /// and dx 10, screen x 100 becomes 100 / 2 - 10 = 40. The casts truncate toward zero.
        /// </summary>
        private Point DoSkutecnychSouradnic(Point bod)
        {
            return new Point((int)(bod.X / zoom - dx), (int)(bod.Y / zoom - dy));
        }
        private int XDoSkutecnychSouradnic(int souradnice)
        {
            return (int)(souradnice / zoom - dx);
        }
        private int YDoSkutecnychSouradnic(int souradnice)
        {
            return (int)(souradnice / zoom - dy);
        }
        /// <summary>
        /// World units to screen pixels, the inverse of DoSkutecnychSouradnic: for the example
        /// above, (40 + 10) * 2 = 100.
        /// </summary>
        private Point DoPosunutychSouradnic(Point bod)
        {
            return new Point((int)((bod.X + dx) * zoom), (int)((bod.Y + dy) * zoom));
        }
        private int XDoPosunutychSouradnic(int souradnice)
        {
            return (int)((souradnice + dx) * zoom);
        }
        private int YDoPosunutychSouradnic(int souradnice)
        {
            return (int)((souradnice + dy) * zoom);
        }
        /// <summary>
        /// Reads colours in HTML form (#RRGGBB or a known name). The name "Fucia" maps to Fuchsia,
        /// and anything else unreadable falls back to black.
        /// </summary>
        private Color DejBarvu(string barva)
        {
            try
            {
                return System.Drawing.ColorTranslator.FromHtml(barva);
            }
            catch (Exception)
            {
                if (barva == "Fucia")
                {
                    return Color.Fuchsia;
                }
                else
                {
                    return Color.Black;
                }
            }
        }

        /// <summary>
        /// Adds the set to the model first, so a duplicate name that throws leaves the combos and
        /// tree untouched. Then it lists the set in both set combos and under the Barvy tree node,
        /// keyed by its name.
        /// </summary>
        private void VlozMnozinuBarev(string nazev)
        {
            IMnozinaBarev mnozina = new MnozinaBarev(nazev);
            barvy.VlozMnozinu(mnozina);
            comboBoxNazevMnoziny.Items.Add(nazev);
            comboBoxMnoziny.Items.Add(nazev);
            TreeNode[] uzly = treeViewPrehled.Nodes.Find("Barvy", false);
            uzly[0].Nodes.Add(nazev, nazev);
            uzly[0].Expand();
        }
        /// <summary>
        /// Removes the set, its combo and tree entries, and every constant and variable typed by
        /// it. It returns a "konstanta: name" or "proměnná: name" line for each of those, or null.
        /// A name with no set changes nothing and records no undo step.
        /// </summary>
        private string[] OdeberMnozinouBarev(string nazev)
        {
            IMnozinaBarev mnozina = barvy.ZpristupniMnozinu(nazev);
            if (mnozina != null)
            {
                UlozHistorii();
                barvy.OdeberMnozinu(mnozina);
                comboBoxNazevMnoziny.Items.Remove(nazev);
                comboBoxMnoziny.Items.Remove(nazev);
                TreeNode[] uzly = treeViewPrehled.Nodes.Find("Barvy", false);
                uzly[0].Nodes.RemoveByKey(nazev);
                List<string> odebrano = new List<string>();
                foreach (IKonstanta konst in konstanty.Konstanty)
                {
                    if (konst.Typ == nazev)
                    {
                        odebrano.Add("konstanta: "+konst.Nazev);
                        uzly = treeViewPrehled.Nodes.Find("Konstanty", false);
                        uzly[0].Nodes.RemoveByKey(konst.Nazev);
                        konstanty.OdeberKonstantu(konst);
                    }
                }
                foreach (IPromenna prom in promenne.Promenne)
                {
                    if (prom.Typ == nazev)
                    {
                        odebrano.Add("proměnná: "+prom.Nazev);
                        uzly = treeViewPrehled.Nodes.Find("Promenne", false);
                        uzly[0].Nodes.RemoveByKey(prom.Nazev);
                        promenne.OdeberPromennou(prom);
                    }
                }
                if (odebrano.Count != 0)
                {
                    return odebrano.ToArray();
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Adds the colour under its set's tree node. The model insert comes first, so a refused
        /// colour changes nothing in the UI.
        /// </summary>
        private void VlozBarvu(IMnozinaBarev mnozina, string barva)
        {
            mnozina.VlozBarvu(barva);
            TreeNode[] uzly = treeViewPrehled.Nodes.Find("Barvy", false);
            uzly = uzly[0].Nodes.Find(mnozina.Nazev, false);
            uzly[0].Nodes.Add(barva, barva);
            uzly[0].Expand();
        }
        /// <summary>
        /// Removes the colour and every constant whose value equals it, whichever set that constant
        /// belongs to; variables are untouched. Returns the removed constants' lines, or null if
        /// there are none or the colour is not in the set.
        /// </summary>
        private string[] OdeberBarvu(IMnozinaBarev mnozina, string barva)
        {
            if (mnozina.Obsahuje(barva))
            {
                UlozHistorii();
                mnozina.OdeberBarvu(barva);
                TreeNode[] uzly = treeViewPrehled.Nodes.Find("Barvy", false);
                uzly = uzly[0].Nodes.Find(mnozina.Nazev, false);
                uzly[0].Nodes.RemoveByKey(barva);
                List<string> odebrano = new List<string>();
                foreach (IKonstanta konst in konstanty.Konstanty)
                {
                    if (konst.Hodnota == barva)
                    {
                        odebrano.Add("konstanta: " + konst.Nazev);
                        uzly = treeViewPrehled.Nodes.Find("Konstanty", false);
                        uzly[0].Nodes.RemoveByKey(konst.Nazev);
                        konstanty.OdeberKonstantu(konst);
                    }
                }
                if (odebrano.Count != 0)
                {
                    return odebrano.ToArray();
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Tree nodes use the plain name as their key and show "name = value" (variables show "name
        /// : type"); removals find them by that key.
        /// </summary>
        private void VlozKonstantu(string typ, string hodnota, string nazev)
        {
            IKonstanta konstanta = new Konstanta(nazev, typ, hodnota);
            konstanty.VlozKonstantu(konstanta);
            TreeNode[] uzly = treeViewPrehled.Nodes.Find("Konstanty", false);
            uzly[0].Nodes.Add(nazev, nazev + " = " + hodnota);
            uzly[0].Expand();
        }
        private void VlozPromennou(string typ, string nazev)
        {
            IPromenna promenna = new Promenna(nazev, typ);
            promenne.VlozPromennou(promenna);
            TreeNode[] uzly = treeViewPrehled.Nodes.Find("Promenne", false);
            uzly[0].Nodes.Add(nazev, nazev + " : " + typ);
            uzly[0].Expand();
        }
        /// <summary>
        /// Expects the name to exist as a constant or a variable; constants are checked first.
        /// </summary>
        private void OdeberKonstProm(string nazev)
        {
            IKonstanta konst = konstanty.ZpristupniKonstantu(nazev);
            TreeNode[] uzly;
            if (konst != null)
            {
                konstanty.OdeberKonstantu(konst);
                uzly = treeViewPrehled.Nodes.Find("Konstanty", false);
                uzly[0].Nodes.RemoveByKey(nazev);
            }
            else
            {
                promenne.OdeberPromennou(promenne.ZpristupniPromennou(nazev));
                uzly = treeViewPrehled.Nodes.Find("Promenne", false);
                uzly[0].Nodes.RemoveByKey(nazev);
            }
        }

        /// <summary>
        /// Full reset for New, Open and load failures: a new net plus an empty history, with Undo
        /// disabled.
        /// </summary>
        private void Inicializace(string soubor)
        {
            InicializaceBezHistorie(soubor);
            historie = new Historie();
            ZpetButton.Enabled = false;
            zpetMenuItem.Enabled = false;
        }
        /// <summary>
        /// Clears the tree, the combos and all model objects, and resets the view and mode. A new
        /// ElementyObrazu is created, so the selection events must be subscribed again here.
        /// Setting the mode index to 0 runs the edit branch of modComboBox_SelectedIndexChanged
        /// whenever the index actually changes.
        /// </summary>
        private void InicializaceBezHistorie(string soubor)
        {
            treeViewPrehled.Nodes.Clear();
            treeViewPrehled.Nodes.Add("Barvy", "Barvy");
            treeViewPrehled.Nodes.Add("Promenne", "Proměnné");
            treeViewPrehled.Nodes.Add("Konstanty", "Konstanty");
            comboBoxNazevMnoziny.Items.Clear();
            comboBoxNazevMnoziny.Text = "";
            comboBoxMnoziny.Items.Clear();
            comboBoxMnoziny.Text = "";
            comboBoxBarva.Items.Clear();
            comboBoxBarva.Text = "";
            
            sit = new CPN();
            elementyObrazu = new ElementyObrazu();
            barvy = new Barvy();
            konstanty = new Konstanty();
            promenne = new Promenne();
            identita = new Dictionary<string, char>();
            elementyObrazu.NoveOznaceni += new NoveOznaceniEventHandler(NoveOznaceni);
            elementyObrazu.ZadneOznaceni += new ZadneOznaceniEventHandler(ZadneOznaceni);
            AktualniAkce = Akce.None;
            posouvany = null;
            this.soubor = soubor;
            zakazUprav = false;
            zoom = 1.0f;
            NastavStredPlatna(0, 0);
            
            propertyGrid.SelectedObject = null;
            nastaveniButton.Enabled = false;
            modComboBox.SelectedIndex = 0;
            interpret = null;
        }

        /// <summary>
        /// Shows the new selection in the property grid. The Další button is enabled only for
        /// places and arcs, the two types that nastaveniButton_Click handles.
        /// </summary>
        private void NoveOznaceni(object sender, EventArgs e)
        {
            propertyGrid.SelectedObject = (sender as ElementyObrazu).Oznaceny;
            if ((sender as ElementyObrazu).Oznaceny is IMisto)
            {
                nastaveniButton.Enabled = true;
            }
            else if ((sender as ElementyObrazu).Oznaceny is IHrana)
            {
                nastaveniButton.Enabled = true;
            }
            else
            {
                nastaveniButton.Enabled = false;
            }
        }
        private void ZadneOznaceni(object sender, EventArgs e)
        {
            propertyGrid.SelectedObject = null;
            nastaveniButton.Enabled = false;
        }
        private void interpret_ZmenaStavu(object sender, EventArgs e)
        {
            Platno.Invalidate();
        }
        /// <summary>
        /// Disables and unchecks every stepping control; unchecking Spustit evoluci also stops the
        /// timer through CheckedChanged. Only Zpět na začátek stays enabled, and initButton_Click
        /// re-enables the rest.
        /// </summary>
        private void interpret_UkonceniEvoluce(object sender, EventArgs e)
        {
            konProvedPrechodButton.Enabled = false;
            kPPMenuItem.Enabled = false; //vypnout
            konProvedPrechodButton.Checked = false;
            kPPMenuItem.Checked = false;
            provedSitButton.Enabled = false;
            rPSMenuItem.Enabled = false; //vypnout
            autoProvedPrechodButton.Enabled = false;
            aPPMenuItem.Enabled = false; //vypnout
            spustEvoluciButton.Checked = false;
            sEMenuItem.Checked = false;
            spustEvoluciButton.Enabled = false;
            sEMenuItem.Enabled = false; //vypnout
            autoProvedPrechodButton.Checked = false;
            aPPMenuItem.Checked = false;
        }

        /// <summary>
        /// Returns dx and dy minus half the canvas size in world units, which is the negated world
        /// point at the canvas centre; NastavStredPlatna is its exact inverse. Width / 2 is integer
        /// division before the division by zoom, so a 371-pixel canvas at zoom 2 gives 185 / 2 =
        /// 92.5.
        /// </summary>
        private PointF DejStredPlatna()
        {
            return new PointF { X = dx - Platno.Width / 2 / zoom, Y = dy - Platno.Height / 2 / zoom };
        }
        /// <summary>
        /// Sets the translation so that DejStredPlatna returns (x, y) under the current zoom.
        /// Callers change the zoom between reading and writing the centre, which zooms about the
        /// middle of the canvas.
        /// </summary>
        private void NastavStredPlatna(float x, float y)
        {
            dx = x + Platno.Width / 2 / zoom;
            dy = y + Platno.Height / 2 / zoom;
        }

        /// <summary>
        /// Snapshot for Undo. The whole net is written through Ukladani into a memory stream, with
        /// the centre taken at zoom 1 and the real zoom stored separately, and then the zoom is
        /// restored. The writer is flushed and the stream rewound to position 0 before historie
        /// takes it, so NactiHistorii can load it from the start; the stream stays open for that.
        /// </summary>
        private void UlozHistorii()
        {
            Stream histStream = new MemoryStream();
            XmlTextWriter histXml = new XmlTextWriter(histStream, Encoding.GetEncoding("iso-8859-1"));
            float puvodZoom = zoom;
            NastavZoom(1);
            PointF stred = DejStredPlatna();
            Ukladani.Uloz(histXml, sit, elementyObrazu, barvy, promenne, konstanty, stred, puvodZoom);
            histXml.Flush();
            NastavZoom(puvodZoom);
            histStream.Seek(0, SeekOrigin.Begin);
            historie.VlozHistorii(histStream);
            ZpetButton.Enabled = true;
            zpetMenuItem.Enabled = true;
        }
        /// <summary>
        /// Reverses the last UlozHistorii after a refused edit. The latest snapshot is taken from
        /// historie and not used, and Undo is disabled if no snapshots remain.
        /// </summary>
        private void SmazPosledniHistorii()
        {
            historie.DejPosledniHistorii();
            if (historie.PocetUlozenychHistorii == 0)
            {
                ZpetButton.Enabled = false;
                zpetMenuItem.Enabled = false;
            }
        }
        /// <summary>
        /// Callback for the verification window. It reruns the same check used before entering
        /// evolution and then repaints the canvas.
        /// </summary>
        private string[] ZkontrolujSit()
        {
            string[] chyby = Verifikace.Kontrola(sit, barvy, promenne, konstanty, identita);
            Platno.Invalidate();
            return chyby;
        }
        #endregion
    }
}
