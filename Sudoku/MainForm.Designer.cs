namespace Sudoku
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainmenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openwwwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openwww_dailysudoku_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.sizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.n2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.n3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.n4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.n5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copytoclipboardastextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copytoclipboardaspictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.restarttableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pencilmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savereportMentéseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.algoritmusokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.algoritmusokBeállításaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.összesSegítségToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utolsóLépésVisszavonásaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crookTáblaVisszaolvasásaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpcontentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.TableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sudokuControl = new SudokuControl();
            this.mainmenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainmenu
            // 
            this.mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.algoritmusokToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainmenu.Location = new System.Drawing.Point(0, 0);
            this.mainmenu.Name = "mainmenu";
            this.mainmenu.Size = new System.Drawing.Size(378, 24);
            this.mainmenu.TabIndex = 1;
            this.mainmenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.generatorToolStripMenuItem,
            this.toolStripMenuItem6,
            this.openToolStripMenuItem,
            this.openwwwToolStripMenuItem,
            this.saveToolStripMenuItem1,
            this.saveasToolStripMenuItem,
            this.toolStripMenuItem1,
            this.sizeToolStripMenuItem,
            this.toolStripMenuItem2,
            this.propertiesToolStripMenuItem,
            this.toolStripMenuItem4,
            this.printToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&Fájl";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
            this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.newToolStripMenuItem.Text = "Új";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // generatorToolStripMenuItem
            // 
            this.generatorToolStripMenuItem.Name = "generatorToolStripMenuItem";
            this.generatorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.generatorToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.generatorToolStripMenuItem.Text = "Véletlen rejtvény";
            this.generatorToolStripMenuItem.Click += new System.EventHandler(this.generatorMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(199, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.openToolStripMenuItem.Text = "Megnyitás";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openwwwToolStripMenuItem
            // 
            this.openwwwToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openwww_dailysudoku_ToolStripMenuItem});
            this.openwwwToolStripMenuItem.Name = "openwwwToolStripMenuItem";
            this.openwwwToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.openwwwToolStripMenuItem.Text = "Megnyitás &Webrõl";
            // 
            // openwww_dailysudoku_ToolStripMenuItem
            // 
            this.openwww_dailysudoku_ToolStripMenuItem.Name = "openwww_dailysudoku_ToolStripMenuItem";
            this.openwww_dailysudoku_ToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            this.openwww_dailysudoku_ToolStripMenuItem.Text = "http://www.dailysudoku.co.uk";
            this.openwww_dailysudoku_ToolStripMenuItem.Click += new System.EventHandler(this.openwww_dailysudoku_MenuItem_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem1.Image")));
            this.saveToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
            this.saveToolStripMenuItem1.Text = "&Mentés";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveasToolStripMenuItem
            // 
            this.saveasToolStripMenuItem.Name = "saveasToolStripMenuItem";
            this.saveasToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.saveasToolStripMenuItem.Text = "Mentés másként...";
            this.saveasToolStripMenuItem.Click += new System.EventHandler(this.saveasToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 6);
            // 
            // sizeToolStripMenuItem
            // 
            this.sizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.n2ToolStripMenuItem,
            this.n3ToolStripMenuItem,
            this.n4ToolStripMenuItem,
            this.n5ToolStripMenuItem});
            this.sizeToolStripMenuItem.Name = "sizeToolStripMenuItem";
            this.sizeToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.sizeToolStripMenuItem.Text = "Méret";
            // 
            // n2ToolStripMenuItem
            // 
            this.n2ToolStripMenuItem.Name = "n2ToolStripMenuItem";
            this.n2ToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.n2ToolStripMenuItem.Text = "4x4";
            this.n2ToolStripMenuItem.Click += new System.EventHandler(this.n2ToolStripMenuItem_Click);
            // 
            // n3ToolStripMenuItem
            // 
            this.n3ToolStripMenuItem.Name = "n3ToolStripMenuItem";
            this.n3ToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.n3ToolStripMenuItem.Text = "9x9 (alapértelmezett)";
            this.n3ToolStripMenuItem.Click += new System.EventHandler(this.n3ToolStripMenuItem_Click);
            // 
            // n4ToolStripMenuItem
            // 
            this.n4ToolStripMenuItem.Name = "n4ToolStripMenuItem";
            this.n4ToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.n4ToolStripMenuItem.Text = "16x16";
            this.n4ToolStripMenuItem.Click += new System.EventHandler(this.n4ToolStripMenuItem_Click);
            // 
            // n5ToolStripMenuItem
            // 
            this.n5ToolStripMenuItem.Name = "n5ToolStripMenuItem";
            this.n5ToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.n5ToolStripMenuItem.Text = "25x25";
            this.n5ToolStripMenuItem.Click += new System.EventHandler(this.n5ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.propertiesToolStripMenuItem.Text = "Tulajdonságok...";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(199, 6);
            this.toolStripMenuItem4.Visible = false;
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem1.Image")));
            this.printToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
            this.printToolStripMenuItem1.Text = "Nyomtatás";
            this.printToolStripMenuItem1.Visible = false;
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(199, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.exitToolStripMenuItem.Text = "&Kilépés";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.toolStripMenuItem7,
            this.restarttableToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.editToolStripMenuItem.Text = "S&zerkesztés";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.pasteToolStripMenuItem.Text = "&Beillesztés";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copytoclipboardastextToolStripMenuItem,
            this.copytoclipboardaspictureToolStripMenuItem});
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.copyToolStripMenuItem.Text = "&Másolás";
            // 
            // copytoclipboardastextToolStripMenuItem
            // 
            this.copytoclipboardastextToolStripMenuItem.Name = "copytoclipboardastextToolStripMenuItem";
            this.copytoclipboardastextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copytoclipboardastextToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.copytoclipboardastextToolStripMenuItem.Text = "Rejtvényt";
            this.copytoclipboardastextToolStripMenuItem.Click += new System.EventHandler(this.copytoclipboardastextToolStripMenuItem_Click);
            // 
            // copytoclipboardaspictureToolStripMenuItem
            // 
            this.copytoclipboardaspictureToolStripMenuItem.Name = "copytoclipboardaspictureToolStripMenuItem";
            this.copytoclipboardaspictureToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.copytoclipboardaspictureToolStripMenuItem.Text = "Képet";
            this.copytoclipboardaspictureToolStripMenuItem.Click += new System.EventHandler(this.copytoclipboardaspictureToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(165, 6);
            // 
            // restarttableToolStripMenuItem
            // 
            this.restarttableToolStripMenuItem.Name = "restarttableToolStripMenuItem";
            this.restarttableToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.restarttableToolStripMenuItem.Text = "Visszaállítás";
            this.restarttableToolStripMenuItem.Click += new System.EventHandler(this.restarttableToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pencilmarksToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.savereportMentéseToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.toolsToolStripMenuItem.Text = "E&szközök";
            // 
            // pencilmarksToolStripMenuItem
            // 
            this.pencilmarksToolStripMenuItem.Name = "pencilmarksToolStripMenuItem";
            this.pencilmarksToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.pencilmarksToolStripMenuItem.Text = "Jelöltek megjelenítése";
            this.pencilmarksToolStripMenuItem.Click += new System.EventHandler(this.pencilmarksToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.reportToolStripMenuItem.Text = "Napló megjelenítése";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // savereportMentéseToolStripMenuItem
            // 
            this.savereportMentéseToolStripMenuItem.Name = "savereportMentéseToolStripMenuItem";
            this.savereportMentéseToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.savereportMentéseToolStripMenuItem.Text = "Napló mentése";
            this.savereportMentéseToolStripMenuItem.Click += new System.EventHandler(this.savereportMentéseToolStripMenuItem_Click);
            // 
            // algoritmusokToolStripMenuItem
            // 
            this.algoritmusokToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.algoritmusokBeállításaToolStripMenuItem,
            this.solveToolStripMenuItem,
            this.összesSegítségToolStripMenuItem,
            this.utolsóLépésVisszavonásaToolStripMenuItem,
            this.crookTáblaVisszaolvasásaToolStripMenuItem});
            this.algoritmusokToolStripMenuItem.Name = "algoritmusokToolStripMenuItem";
            this.algoritmusokToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.algoritmusokToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.algoritmusokToolStripMenuItem.Text = "&Megoldás";
            // 
            // algoritmusokBeállításaToolStripMenuItem
            // 
            this.algoritmusokBeállításaToolStripMenuItem.Name = "algoritmusokBeállításaToolStripMenuItem";
            this.algoritmusokBeállításaToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.algoritmusokBeállításaToolStripMenuItem.Text = "Algoritmusok beállítása";
            this.algoritmusokBeállításaToolStripMenuItem.Click += new System.EventHandler(this.algoritmusokBeállításaToolStripMenuItem_Click);
            // 
            // solveToolStripMenuItem
            // 
            this.solveToolStripMenuItem.Name = "solveToolStripMenuItem";
            this.solveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.solveToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.solveToolStripMenuItem.Text = "Megoldás";
            this.solveToolStripMenuItem.Click += new System.EventHandler(this.solveToolStripMenuItem_Click);
            // 
            // összesSegítségToolStripMenuItem
            // 
            this.összesSegítségToolStripMenuItem.Name = "összesSegítségToolStripMenuItem";
            this.összesSegítségToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+H";
            this.összesSegítségToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.összesSegítségToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.összesSegítségToolStripMenuItem.Text = "Összes segítség";
            this.összesSegítségToolStripMenuItem.Click += new System.EventHandler(this.összesSegítségToolStripMenuItem_Click);
            // 
            // utolsóLépésVisszavonásaToolStripMenuItem
            // 
            this.utolsóLépésVisszavonásaToolStripMenuItem.Name = "utolsóLépésVisszavonásaToolStripMenuItem";
            this.utolsóLépésVisszavonásaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.utolsóLépésVisszavonásaToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.utolsóLépésVisszavonásaToolStripMenuItem.Text = "Utolsó lépés visszavonása";
            this.utolsóLépésVisszavonásaToolStripMenuItem.Click += new System.EventHandler(this.utolsóLépésVisszavonásaToolStripMenuItem_Click_1);
            // 
            // crookTáblaVisszaolvasásaToolStripMenuItem
            // 
            this.crookTáblaVisszaolvasásaToolStripMenuItem.Name = "crookTáblaVisszaolvasásaToolStripMenuItem";
            this.crookTáblaVisszaolvasásaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.crookTáblaVisszaolvasásaToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.crookTáblaVisszaolvasásaToolStripMenuItem.Text = "Crook - tábla visszaolvasása";
            this.crookTáblaVisszaolvasásaToolStripMenuItem.Click += new System.EventHandler(this.crookTáblaVisszaolvasásaToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpcontentToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.helpToolStripMenuItem.Text = "Sú&gó";
            // 
            // helpcontentToolStripMenuItem1
            // 
            this.helpcontentToolStripMenuItem1.Name = "helpcontentToolStripMenuItem1";
            this.helpcontentToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.helpcontentToolStripMenuItem1.Text = "Tartalom";
            this.helpcontentToolStripMenuItem1.Click += new System.EventHandler(this.helpcontentToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "Névjegy";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openDialog
            // 
            this.openDialog.Filter = "Sudoku fájlok|*.sdk; *.sdx; *.sdxx|SDK|*.sdk|SDX|*.sdx|SDXX|*.sdxx";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "SDK|*.sdk|SDX|*.sdx|SDXX|*.sdxx";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip.Location = new System.Drawing.Point(0, 404);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(378, 24);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(80, 19);
            this.toolStripStatusLabel1.Text = "Kitöltve: 0/81";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(283, 19);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TableContextMenuStrip
            // 
            this.TableContextMenuStrip.Name = "TableContextMenuStrip";
            this.TableContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // sudokuControl
            // 
            this.sudokuControl.BackColor = System.Drawing.SystemColors.Control;
            this.sudokuControl.Location = new System.Drawing.Point(25, 51);
            this.sudokuControl.N = 3;
            this.sudokuControl.Name = "sudokuControl";
            this.sudokuControl.Pencilmarks = false;
            this.sudokuControl.SelectionSize = SudokuControl.SelectionRectangleSize.Small;
            this.sudokuControl.Size = new System.Drawing.Size(353, 353);
            this.sudokuControl.TabIndex = 2;
            this.sudokuControl.TableChanged += new SudokuControl.TableChangedEventType(this.sudokuControl_TableChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 428);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainmenu);
            this.Controls.Add(this.sudokuControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainmenu;
            this.Name = "MainForm";
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.mainmenu.ResumeLayout(false);
            this.mainmenu.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainmenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openDialog;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        public SudokuControl sudokuControl;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem n2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem n3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem n4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem n5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pencilmarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem algoritmusokToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem saveasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem solveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copytoclipboardastextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copytoclipboardaspictureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpcontentToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem openwwwToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openwww_dailysudoku_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem generatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem savereportMentéseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem restarttableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem algoritmusokBeállításaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem összesSegítségToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip TableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem utolsóLépésVisszavonásaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crookTáblaVisszaolvasásaToolStripMenuItem;
    }
}
