namespace Pruefsystem
{
    partial class frm_pruefsystem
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TSM_einstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_allg_config = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_pruefkonstanten = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_toleranzen = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_modus = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_IgnorLED = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_manuelLED = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_hold_on = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_ignore_error = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_oben = new System.Windows.Forms.Panel();
            this.lbl_artikel = new System.Windows.Forms.Label();
            this.cmb_artikel = new System.Windows.Forms.ComboBox();
            this.lbl_serial = new System.Windows.Forms.Label();
            this.txt_serial = new System.Windows.Forms.TextBox();
            this.lbl_auftrag = new System.Windows.Forms.Label();
            this.txt_auftrag = new System.Windows.Forms.TextBox();
            this.btn_start = new System.Windows.Forms.Button();
            this.lbl_ergebnis = new System.Windows.Forms.Label();
            this.lbl_geraete = new System.Windows.Forms.Label();
            this.lst_gruppe = new System.Windows.Forms.ListView();
            this.col_gruppe = new System.Windows.Forms.ColumnHeader();
            this.col_status = new System.Windows.Forms.ColumnHeader();
            this.lst_pruefung = new System.Windows.Forms.ListView();
            this.col_pruefung = new System.Windows.Forms.ColumnHeader();
            this.col_min = new System.Windows.Forms.ColumnHeader();
            this.col_max = new System.Windows.Forms.ColumnHeader();
            this.col_ist = new System.Windows.Forms.ColumnHeader();
            this.lst_ok_nio = new System.Windows.Forms.ListBox();
            this.lst_log = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            this.pnl_oben.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_einstellungen,
            this.TSM_modus});
            this.menuStrip1.Name = "menuStrip1";
            //
            // TSM_einstellungen
            //
            this.TSM_einstellungen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_allg_config,
            this.TSM_pruefkonstanten,
            this.TSM_toleranzen});
            this.TSM_einstellungen.Name = "TSM_einstellungen";
            this.TSM_einstellungen.Text = "Einstellungen";
            //
            // TSM_allg_config
            //
            this.TSM_allg_config.Name = "TSM_allg_config";
            this.TSM_allg_config.Text = "Allgemeine Konfiguration...";
            this.TSM_allg_config.Click += new System.EventHandler(this.TSM_allg_config_Click);
            //
            // TSM_pruefkonstanten
            //
            this.TSM_pruefkonstanten.Name = "TSM_pruefkonstanten";
            this.TSM_pruefkonstanten.Text = "Prüfparameter...";
            this.TSM_pruefkonstanten.Click += new System.EventHandler(this.TSM_pruefkonstanten_Click);
            //
            // TSM_toleranzen
            //
            this.TSM_toleranzen.Name = "TSM_toleranzen";
            this.TSM_toleranzen.Text = "Toleranzen...";
            this.TSM_toleranzen.Click += new System.EventHandler(this.TSM_toleranzen_Click);
            //
            // TSM_modus
            //
            this.TSM_modus.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_IgnorLED,
            this.TSM_manuelLED,
            this.TSM_hold_on,
            this.TSM_ignore_error});
            this.TSM_modus.Name = "TSM_modus";
            this.TSM_modus.Text = "Modus";
            //
            // TSM_IgnorLED
            //
            this.TSM_IgnorLED.CheckOnClick = true;
            this.TSM_IgnorLED.Name = "TSM_IgnorLED";
            this.TSM_IgnorLED.Text = "LED-Prüfung ignorieren";
            //
            // TSM_manuelLED
            //
            this.TSM_manuelLED.CheckOnClick = true;
            this.TSM_manuelLED.Name = "TSM_manuelLED";
            this.TSM_manuelLED.Text = "LED manuell prüfen";
            //
            // TSM_hold_on
            //
            this.TSM_hold_on.CheckOnClick = true;
            this.TSM_hold_on.Name = "TSM_hold_on";
            this.TSM_hold_on.Text = "Einzelschritt";
            this.TSM_hold_on.CheckedChanged += new System.EventHandler(this.TSM_hold_on_CheckedChanged);
            //
            // TSM_ignore_error
            //
            this.TSM_ignore_error.CheckOnClick = true;
            this.TSM_ignore_error.Name = "TSM_ignore_error";
            this.TSM_ignore_error.Text = "Fehler ignorieren";
            this.TSM_ignore_error.CheckedChanged += new System.EventHandler(this.TSM_ignore_error_CheckedChanged);
            //
            // pnl_oben
            //
            this.pnl_oben.Controls.Add(this.lbl_artikel);
            this.pnl_oben.Controls.Add(this.cmb_artikel);
            this.pnl_oben.Controls.Add(this.lbl_serial);
            this.pnl_oben.Controls.Add(this.txt_serial);
            this.pnl_oben.Controls.Add(this.lbl_auftrag);
            this.pnl_oben.Controls.Add(this.txt_auftrag);
            this.pnl_oben.Controls.Add(this.btn_start);
            this.pnl_oben.Controls.Add(this.lbl_ergebnis);
            this.pnl_oben.Controls.Add(this.lbl_geraete);
            this.pnl_oben.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_oben.Height = 90;
            this.pnl_oben.Name = "pnl_oben";
            //
            // lbl_artikel
            //
            this.lbl_artikel.AutoSize = true;
            this.lbl_artikel.Location = new System.Drawing.Point(10, 12);
            this.lbl_artikel.Text = "Artikel";
            //
            // cmb_artikel
            //
            this.cmb_artikel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_artikel.Location = new System.Drawing.Point(90, 8);
            this.cmb_artikel.Name = "cmb_artikel";
            this.cmb_artikel.Size = new System.Drawing.Size(420, 21);
            this.cmb_artikel.SelectedIndexChanged += new System.EventHandler(this.cmb_artikel_SelectedIndexChanged);
            //
            // lbl_serial
            //
            this.lbl_serial.AutoSize = true;
            this.lbl_serial.Location = new System.Drawing.Point(10, 40);
            this.lbl_serial.Text = "Seriennummer";
            //
            // txt_serial
            //
            this.txt_serial.Location = new System.Drawing.Point(90, 36);
            this.txt_serial.Name = "txt_serial";
            this.txt_serial.Size = new System.Drawing.Size(160, 20);
            //
            // lbl_auftrag
            //
            this.lbl_auftrag.AutoSize = true;
            this.lbl_auftrag.Location = new System.Drawing.Point(260, 40);
            this.lbl_auftrag.Text = "Auftrag";
            //
            // txt_auftrag
            //
            this.txt_auftrag.Location = new System.Drawing.Point(310, 36);
            this.txt_auftrag.Name = "txt_auftrag";
            this.txt_auftrag.Size = new System.Drawing.Size(200, 20);
            //
            // btn_start
            //
            this.btn_start.Location = new System.Drawing.Point(530, 8);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(110, 48);
            this.btn_start.Text = "Start";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            //
            // lbl_ergebnis
            //
            this.lbl_ergebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lbl_ergebnis.Location = new System.Drawing.Point(650, 8);
            this.lbl_ergebnis.Name = "lbl_ergebnis";
            this.lbl_ergebnis.Size = new System.Drawing.Size(250, 48);
            this.lbl_ergebnis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbl_geraete
            //
            this.lbl_geraete.AutoSize = true;
            this.lbl_geraete.Location = new System.Drawing.Point(10, 66);
            this.lbl_geraete.Name = "lbl_geraete";
            //
            // lst_gruppe
            //
            this.lst_gruppe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_gruppe,
            this.col_status});
            this.lst_gruppe.Dock = System.Windows.Forms.DockStyle.Left;
            this.lst_gruppe.FullRowSelect = true;
            this.lst_gruppe.Name = "lst_gruppe";
            this.lst_gruppe.Size = new System.Drawing.Size(300, 400);
            this.lst_gruppe.View = System.Windows.Forms.View.Details;
            this.lst_gruppe.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lst_ColumnClick);
            this.col_gruppe.Text = "Prüfgruppe";
            this.col_gruppe.Width = 190;
            this.col_status.Text = "Status";
            this.col_status.Width = 100;
            //
            // lst_pruefung
            //
            this.lst_pruefung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_pruefung,
            this.col_min,
            this.col_max,
            this.col_ist});
            this.lst_pruefung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lst_pruefung.FullRowSelect = true;
            this.lst_pruefung.Name = "lst_pruefung";
            this.lst_pruefung.View = System.Windows.Forms.View.Details;
            this.lst_pruefung.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lst_ColumnClick);
            this.col_pruefung.Text = "Prüfung";
            this.col_pruefung.Width = 330;
            this.col_min.Text = "Min";
            this.col_min.Width = 90;
            this.col_max.Text = "Max";
            this.col_max.Width = 90;
            this.col_ist.Text = "Ist";
            this.col_ist.Width = 90;
            //
            // lst_ok_nio
            //
            this.lst_ok_nio.Dock = System.Windows.Forms.DockStyle.Right;
            this.lst_ok_nio.Name = "lst_ok_nio";
            this.lst_ok_nio.Size = new System.Drawing.Size(30, 400);
            //
            // lst_log
            //
            this.lst_log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lst_log.HorizontalScrollbar = true;
            this.lst_log.Name = "lst_log";
            this.lst_log.Size = new System.Drawing.Size(1000, 160);
            //
            // frm_pruefsystem
            //
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.lst_pruefung);
            this.Controls.Add(this.lst_ok_nio);
            this.Controls.Add(this.lst_gruppe);
            this.Controls.Add(this.lst_log);
            this.Controls.Add(this.pnl_oben);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frm_pruefsystem";
            this.Text = "Prüfsystem";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnl_oben.ResumeLayout(false);
            this.pnl_oben.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem TSM_einstellungen;
        public System.Windows.Forms.ToolStripMenuItem TSM_allg_config;
        public System.Windows.Forms.ToolStripMenuItem TSM_pruefkonstanten;
        public System.Windows.Forms.ToolStripMenuItem TSM_toleranzen;
        private System.Windows.Forms.ToolStripMenuItem TSM_modus;
        public System.Windows.Forms.ToolStripMenuItem TSM_IgnorLED;
        public System.Windows.Forms.ToolStripMenuItem TSM_manuelLED;
        public System.Windows.Forms.ToolStripMenuItem TSM_hold_on;
        public System.Windows.Forms.ToolStripMenuItem TSM_ignore_error;
        private System.Windows.Forms.Panel pnl_oben;
        private System.Windows.Forms.Label lbl_artikel;
        public System.Windows.Forms.ComboBox cmb_artikel;
        private System.Windows.Forms.Label lbl_serial;
        public System.Windows.Forms.TextBox txt_serial;
        private System.Windows.Forms.Label lbl_auftrag;
        public System.Windows.Forms.TextBox txt_auftrag;
        public System.Windows.Forms.Button btn_start;
        public System.Windows.Forms.Label lbl_ergebnis;
        public System.Windows.Forms.Label lbl_geraete;
        public System.Windows.Forms.ListView lst_gruppe;
        private System.Windows.Forms.ColumnHeader col_gruppe;
        private System.Windows.Forms.ColumnHeader col_status;
        public System.Windows.Forms.ListView lst_pruefung;
        private System.Windows.Forms.ColumnHeader col_pruefung;
        private System.Windows.Forms.ColumnHeader col_min;
        private System.Windows.Forms.ColumnHeader col_max;
        private System.Windows.Forms.ColumnHeader col_ist;
        public System.Windows.Forms.ListBox lst_ok_nio;
        public System.Windows.Forms.ListBox lst_log;
    }
}
