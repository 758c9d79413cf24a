namespace Pruefsystem
{
    partial class frm_edit_all_config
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.chk_schichtfueherer = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chk_fix_lengt_modul_infos = new System.Windows.Forms.CheckBox();
            this.chk_fest_statt_kalibrator = new System.Windows.Forms.CheckBox();
            this.chk_artikel_adapter_ignor = new System.Windows.Forms.CheckBox();
            this.chk_reabgleich = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txt_usb_passwd = new System.Windows.Forms.TextBox();
            this.txt_usb_user = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chk_port_reset = new System.Windows.Forms.CheckBox();
            this.txt_port_name = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.num_nachkommastellen = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.num_anzahl_sperre = new System.Windows.Forms.NumericUpDown();
            this.chk_preuf_sperre = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lst_hft_aout_multi = new System.Windows.Forms.ListBox();
            this.btn_del_hft_aout_multi = new System.Windows.Forms.Button();
            this.btn_add_hft_aout_multi = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lst_hft_ain_multi = new System.Windows.Forms.ListBox();
            this.btn_del_hft_ain_multi = new System.Windows.Forms.Button();
            this.btn_add_hft_ain_multi = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.list_ft_aout_4_20 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_aout_4_20 = new System.Windows.Forms.Button();
            this.btn_addl_ft_aout_4_20 = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.list_ft_aout_0_20 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_aout_0_20 = new System.Windows.Forms.Button();
            this.btn_addl_ft_aout_0_20 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.list_ft_aout_10_10 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_aout_10_10 = new System.Windows.Forms.Button();
            this.btn_addl_ft_aout_10_10 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.list_ft_aout_0_10 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_aout_0_10i = new System.Windows.Forms.Button();
            this.btn_addl_ft_aout_0_10 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.list_ft_aout_multi = new System.Windows.Forms.ListBox();
            this.btn_del_ft_aout_multi = new System.Windows.Forms.Button();
            this.btn_addl_ft_aout_multi = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_4_20 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_4_20 = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_4_20 = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_0_20 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_0_20 = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_0_20 = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_10_10 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_10_10 = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_10_10 = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_0_10 = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_0_10 = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_0_10 = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_multi = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_multi = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_multi = new System.Windows.Forms.Button();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.list_hft_ain_multi_SCIL = new System.Windows.Forms.ListBox();
            this.btn_del_hft_ain_multi_sw_scli = new System.Windows.Forms.Button();
            this.btn_add_hft_ain_multi_sw_scli = new System.Windows.Forms.Button();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.list_hft_aout_multi_SCIL = new System.Windows.Forms.ListBox();
            this.btn_del_hft_aout_multi_sw_scli = new System.Windows.Forms.Button();
            this.btn_add_hft_aout_multi_sw_scli = new System.Windows.Forms.Button();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.list_hft_ain_multi_SW = new System.Windows.Forms.ListBox();
            this.btn_del_hft_ain_multi_sw = new System.Windows.Forms.Button();
            this.btn_add_hft_ain_multi_sw = new System.Windows.Forms.Button();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.list_ft_aout_multi_SW_SCLI = new System.Windows.Forms.ListBox();
            this.btn_del_ft_aout_multi_sw = new System.Windows.Forms.Button();
            this.btn_add_ft_aout_multi_sw = new System.Windows.Forms.Button();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_multi_SCIL = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_multi_scil = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_multi_scil = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_multi_SW = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_multi_sw = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_multi_sw = new System.Windows.Forms.Button();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_rdt = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_rdt = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_rdt = new System.Windows.Forms.Button();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.list_hft_ain_rdt = new System.Windows.Forms.ListBox();
            this.btn_del_hft_ain_rdt = new System.Windows.Forms.Button();
            this.btn_add_hft_ain_rdt = new System.Windows.Forms.Button();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.list_ft_ain_th = new System.Windows.Forms.ListBox();
            this.btn_del_ft_ain_th = new System.Windows.Forms.Button();
            this.btn_add_ft_ain_th = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.list_hft_ain_th = new System.Windows.Forms.ListBox();
            this.btn_del_hft_ain_th = new System.Windows.Forms.Button();
            this.btn_add_hft_ain_th = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_del = new System.Windows.Forms.Button();
            this.lst_user_list = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chk_only_bad = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbl_sicherungs_pfad = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.num_max_err_auft = new System.Windows.Forms.NumericUpDown();
            this.num_serial_retry = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_log_pfad = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txt_passwort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.chk_save_debug_log = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.lbl_debug_log_pfad = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_nachkommastellen)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_anzahl_sperre)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_max_err_auft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_serial_retry)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(126, 17);
            this.checkBox1.TabIndex = 34;
            this.checkBox1.Text = "Einheiten umrechnen";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(139, 55);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(92, 17);
            this.checkBox2.TabIndex = 35;
            this.checkBox2.Text = "Artikelnummer";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.Visible = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(188, 55);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(123, 17);
            this.checkBox3.TabIndex = 36;
            this.checkBox3.Text = "Artikelnummer - Auto";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(6, 78);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(102, 17);
            this.checkBox4.TabIndex = 37;
            this.checkBox4.Text = "Auftragsnummer";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(117, 78);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(133, 17);
            this.checkBox5.TabIndex = 38;
            this.checkBox5.Text = "Auftragsnummer - Auto";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(6, 101);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(103, 17);
            this.checkBox6.TabIndex = 39;
            this.checkBox6.Text = "Mengeneingabe";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // chk_schichtfueherer
            // 
            this.chk_schichtfueherer.AutoSize = true;
            this.chk_schichtfueherer.Location = new System.Drawing.Point(6, 6);
            this.chk_schichtfueherer.Name = "chk_schichtfueherer";
            this.chk_schichtfueherer.Size = new System.Drawing.Size(139, 17);
            this.chk_schichtfueherer.TabIndex = 40;
            this.chk_schichtfueherer.Text = "Schichtführer Freigabe?";
            this.chk_schichtfueherer.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(340, 412);
            this.tabControl1.TabIndex = 41;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chk_fix_lengt_modul_infos);
            this.tabPage1.Controls.Add(this.chk_fest_statt_kalibrator);
            this.tabPage1.Controls.Add(this.chk_artikel_adapter_ignor);
            this.tabPage1.Controls.Add(this.chk_reabgleich);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.num_nachkommastellen);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.checkBox1);
            this.tabPage1.Controls.Add(this.checkBox6);
            this.tabPage1.Controls.Add(this.checkBox2);
            this.tabPage1.Controls.Add(this.checkBox5);
            this.tabPage1.Controls.Add(this.checkBox3);
            this.tabPage1.Controls.Add(this.checkBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(332, 386);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Allgemein";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chk_fix_lengt_modul_infos
            // 
            this.chk_fix_lengt_modul_infos.AutoSize = true;
            this.chk_fix_lengt_modul_infos.Location = new System.Drawing.Point(51, 174);
            this.chk_fix_lengt_modul_infos.Name = "chk_fix_lengt_modul_infos";
            this.chk_fix_lengt_modul_infos.Size = new System.Drawing.Size(233, 17);
            this.chk_fix_lengt_modul_infos.TabIndex = 49;
            this.chk_fix_lengt_modul_infos.Text = "Automatische Länge für Modulinformationen";
            this.chk_fix_lengt_modul_infos.UseVisualStyleBackColor = true;
            // 
            // chk_fest_statt_kalibrator
            // 
            this.chk_fest_statt_kalibrator.AutoSize = true;
            this.chk_fest_statt_kalibrator.Location = new System.Drawing.Point(51, 151);
            this.chk_fest_statt_kalibrator.Name = "chk_fest_statt_kalibrator";
            this.chk_fest_statt_kalibrator.Size = new System.Drawing.Size(224, 17);
            this.chk_fest_statt_kalibrator.TabIndex = 48;
            this.chk_fest_statt_kalibrator.Text = "Feste Widerstände benutzen (Relaiskarte)";
            this.chk_fest_statt_kalibrator.UseVisualStyleBackColor = true;
            // 
            // chk_artikel_adapter_ignor
            // 
            this.chk_artikel_adapter_ignor.AutoSize = true;
            this.chk_artikel_adapter_ignor.Location = new System.Drawing.Point(6, 55);
            this.chk_artikel_adapter_ignor.Name = "chk_artikel_adapter_ignor";
            this.chk_artikel_adapter_ignor.Size = new System.Drawing.Size(181, 17);
            this.chk_artikel_adapter_ignor.TabIndex = 47;
            this.chk_artikel_adapter_ignor.Text = "Artikelnummer Adapter ignorieren";
            this.chk_artikel_adapter_ignor.UseVisualStyleBackColor = true;
            // 
            // chk_reabgleich
            // 
            this.chk_reabgleich.AutoSize = true;
            this.chk_reabgleich.Location = new System.Drawing.Point(51, 128);
            this.chk_reabgleich.Name = "chk_reabgleich";
            this.chk_reabgleich.Size = new System.Drawing.Size(128, 17);
            this.chk_reabgleich.TabIndex = 46;
            this.chk_reabgleich.Text = "Re-Abgleich erlauben";
            this.chk_reabgleich.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txt_usb_passwd);
            this.groupBox4.Controls.Add(this.txt_usb_user);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.chk_port_reset);
            this.groupBox4.Controls.Add(this.txt_port_name);
            this.groupBox4.Location = new System.Drawing.Point(3, 222);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(287, 101);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "USB Port Reset";
            // 
            // txt_usb_passwd
            // 
            this.txt_usb_passwd.Location = new System.Drawing.Point(202, 71);
            this.txt_usb_passwd.Name = "txt_usb_passwd";
            this.txt_usb_passwd.PasswordChar = '*';
            this.txt_usb_passwd.Size = new System.Drawing.Size(72, 20);
            this.txt_usb_passwd.TabIndex = 49;
            this.txt_usb_passwd.Text = "PASSWORD_PLACEHOLDER";
            // 
            // txt_usb_user
            // 
            this.txt_usb_user.Location = new System.Drawing.Point(65, 71);
            this.txt_usb_user.Name = "txt_usb_user";
            this.txt_usb_user.Size = new System.Drawing.Size(72, 20);
            this.txt_usb_user.TabIndex = 48;
            this.txt_usb_user.Text = "PRF";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Benutzer:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(143, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 46;
            this.label7.Text = "Passwort:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 45;
            this.label6.Text = "USB-Port:";
            // 
            // chk_port_reset
            // 
            this.chk_port_reset.AutoSize = true;
            this.chk_port_reset.Location = new System.Drawing.Point(6, 19);
            this.chk_port_reset.Name = "chk_port_reset";
            this.chk_port_reset.Size = new System.Drawing.Size(94, 17);
            this.chk_port_reset.TabIndex = 43;
            this.chk_port_reset.Text = "Softwarereset ";
            this.chk_port_reset.UseVisualStyleBackColor = true;
            // 
            // txt_port_name
            // 
            this.txt_port_name.Location = new System.Drawing.Point(65, 45);
            this.txt_port_name.Name = "txt_port_name";
            this.txt_port_name.Size = new System.Drawing.Size(72, 20);
            this.txt_port_name.TabIndex = 44;
            this.txt_port_name.Text = "TMG";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(185, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "x-Nachkommastellen";
            // 
            // num_nachkommastellen
            // 
            this.num_nachkommastellen.Location = new System.Drawing.Point(139, 18);
            this.num_nachkommastellen.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_nachkommastellen.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_nachkommastellen.Name = "num_nachkommastellen";
            this.num_nachkommastellen.Size = new System.Drawing.Size(40, 20);
            this.num_nachkommastellen.TabIndex = 41;
            this.num_nachkommastellen.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.num_anzahl_sperre);
            this.groupBox3.Controls.Add(this.chk_preuf_sperre);
            this.groupBox3.Location = new System.Drawing.Point(6, 329);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(244, 51);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Pruefsystem Sperre";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(63, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Sperre nach Fehler:";
            // 
            // num_anzahl_sperre
            // 
            this.num_anzahl_sperre.Location = new System.Drawing.Point(167, 19);
            this.num_anzahl_sperre.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_anzahl_sperre.Name = "num_anzahl_sperre";
            this.num_anzahl_sperre.Size = new System.Drawing.Size(43, 20);
            this.num_anzahl_sperre.TabIndex = 1;
            this.num_anzahl_sperre.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // chk_preuf_sperre
            // 
            this.chk_preuf_sperre.AutoSize = true;
            this.chk_preuf_sperre.Location = new System.Drawing.Point(7, 20);
            this.chk_preuf_sperre.Name = "chk_preuf_sperre";
            this.chk_preuf_sperre.Size = new System.Drawing.Size(50, 17);
            this.chk_preuf_sperre.TabIndex = 0;
            this.chk_preuf_sperre.Text = "Aktiv";
            this.chk_preuf_sperre.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabControl3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(332, 386);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Artikel";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Controls.Add(this.tabPage11);
            this.tabControl3.Controls.Add(this.tabPage12);
            this.tabControl3.Location = new System.Drawing.Point(6, 6);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(320, 339);
            this.tabControl3.TabIndex = 0;
            this.tabControl3.Visible = false;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.tabControl2);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(312, 313);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "Standard";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Location = new System.Drawing.Point(5, 8);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(301, 302);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox6);
            this.tabPage6.Controls.Add(this.groupBox5);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(293, 276);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "HFT";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lst_hft_aout_multi);
            this.groupBox6.Controls.Add(this.btn_del_hft_aout_multi);
            this.groupBox6.Controls.Add(this.btn_add_hft_aout_multi);
            this.groupBox6.Location = new System.Drawing.Point(3, 137);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(281, 127);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "HFT Output AOUT Multi, 10156211";
            // 
            // lst_hft_aout_multi
            // 
            this.lst_hft_aout_multi.FormattingEnabled = true;
            this.lst_hft_aout_multi.Location = new System.Drawing.Point(6, 19);
            this.lst_hft_aout_multi.Name = "lst_hft_aout_multi";
            this.lst_hft_aout_multi.Size = new System.Drawing.Size(231, 95);
            this.lst_hft_aout_multi.TabIndex = 3;
            // 
            // btn_del_hft_aout_multi
            // 
            this.btn_del_hft_aout_multi.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_aout_multi.Location = new System.Drawing.Point(243, 19);
            this.btn_del_hft_aout_multi.Name = "btn_del_hft_aout_multi";
            this.btn_del_hft_aout_multi.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_aout_multi.TabIndex = 4;
            this.btn_del_hft_aout_multi.UseVisualStyleBackColor = true;
            this.btn_del_hft_aout_multi.Click += new System.EventHandler(this.btn_del_hft_aout_multi_Click);
            // 
            // btn_add_hft_aout_multi
            // 
            this.btn_add_hft_aout_multi.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_aout_multi.Location = new System.Drawing.Point(242, 88);
            this.btn_add_hft_aout_multi.Name = "btn_add_hft_aout_multi";
            this.btn_add_hft_aout_multi.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_aout_multi.TabIndex = 5;
            this.btn_add_hft_aout_multi.UseVisualStyleBackColor = true;
            this.btn_add_hft_aout_multi.Click += new System.EventHandler(this.btn_add_hft_aout_multi_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lst_hft_ain_multi);
            this.groupBox5.Controls.Add(this.btn_del_hft_ain_multi);
            this.groupBox5.Controls.Add(this.btn_add_hft_ain_multi);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(281, 125);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "HFT Input AIN Multi, 10156210";
            // 
            // lst_hft_ain_multi
            // 
            this.lst_hft_ain_multi.FormattingEnabled = true;
            this.lst_hft_ain_multi.Location = new System.Drawing.Point(6, 19);
            this.lst_hft_ain_multi.Name = "lst_hft_ain_multi";
            this.lst_hft_ain_multi.Size = new System.Drawing.Size(231, 95);
            this.lst_hft_ain_multi.TabIndex = 3;
            // 
            // btn_del_hft_ain_multi
            // 
            this.btn_del_hft_ain_multi.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_ain_multi.Location = new System.Drawing.Point(243, 19);
            this.btn_del_hft_ain_multi.Name = "btn_del_hft_ain_multi";
            this.btn_del_hft_ain_multi.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_ain_multi.TabIndex = 4;
            this.btn_del_hft_ain_multi.UseVisualStyleBackColor = true;
            this.btn_del_hft_ain_multi.Click += new System.EventHandler(this.btn_del_hft_ain_multi_Click);
            // 
            // btn_add_hft_ain_multi
            // 
            this.btn_add_hft_ain_multi.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_ain_multi.Location = new System.Drawing.Point(242, 88);
            this.btn_add_hft_ain_multi.Name = "btn_add_hft_ain_multi";
            this.btn_add_hft_ain_multi.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_ain_multi.TabIndex = 5;
            this.btn_add_hft_ain_multi.UseVisualStyleBackColor = true;
            this.btn_add_hft_ain_multi.Click += new System.EventHandler(this.btn_add_hft_ain_multi_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panel1);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(293, 276);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "FT A-OUT";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBox11);
            this.panel1.Controls.Add(this.groupBox10);
            this.panel1.Controls.Add(this.groupBox9);
            this.panel1.Controls.Add(this.groupBox8);
            this.panel1.Controls.Add(this.groupBox7);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 273);
            this.panel1.TabIndex = 0;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.list_ft_aout_4_20);
            this.groupBox11.Controls.Add(this.btn_del_ft_aout_4_20);
            this.groupBox11.Controls.Add(this.btn_addl_ft_aout_4_20);
            this.groupBox11.Location = new System.Drawing.Point(3, 530);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(262, 125);
            this.groupBox11.TabIndex = 11;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "FT Output 4..20mA, 2110000";
            // 
            // list_ft_aout_4_20
            // 
            this.list_ft_aout_4_20.FormattingEnabled = true;
            this.list_ft_aout_4_20.Location = new System.Drawing.Point(6, 19);
            this.list_ft_aout_4_20.Name = "list_ft_aout_4_20";
            this.list_ft_aout_4_20.Size = new System.Drawing.Size(208, 95);
            this.list_ft_aout_4_20.TabIndex = 3;
            // 
            // btn_del_ft_aout_4_20
            // 
            this.btn_del_ft_aout_4_20.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_aout_4_20.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_aout_4_20.Name = "btn_del_ft_aout_4_20";
            this.btn_del_ft_aout_4_20.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_aout_4_20.TabIndex = 4;
            this.btn_del_ft_aout_4_20.UseVisualStyleBackColor = true;
            this.btn_del_ft_aout_4_20.Click += new System.EventHandler(this.btn_del_ft_aout_4_20_Click);
            // 
            // btn_addl_ft_aout_4_20
            // 
            this.btn_addl_ft_aout_4_20.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_addl_ft_aout_4_20.Location = new System.Drawing.Point(219, 90);
            this.btn_addl_ft_aout_4_20.Name = "btn_addl_ft_aout_4_20";
            this.btn_addl_ft_aout_4_20.Size = new System.Drawing.Size(33, 24);
            this.btn_addl_ft_aout_4_20.TabIndex = 5;
            this.btn_addl_ft_aout_4_20.UseVisualStyleBackColor = true;
            this.btn_addl_ft_aout_4_20.Click += new System.EventHandler(this.btn_addl_ft_aout_4_20_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.list_ft_aout_0_20);
            this.groupBox10.Controls.Add(this.btn_del_ft_aout_0_20);
            this.groupBox10.Controls.Add(this.btn_addl_ft_aout_0_20);
            this.groupBox10.Location = new System.Drawing.Point(3, 399);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(262, 125);
            this.groupBox10.TabIndex = 10;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "FT Output 0..20mA, 2100000";
            // 
            // list_ft_aout_0_20
            // 
            this.list_ft_aout_0_20.FormattingEnabled = true;
            this.list_ft_aout_0_20.Location = new System.Drawing.Point(6, 19);
            this.list_ft_aout_0_20.Name = "list_ft_aout_0_20";
            this.list_ft_aout_0_20.Size = new System.Drawing.Size(208, 95);
            this.list_ft_aout_0_20.TabIndex = 3;
            // 
            // btn_del_ft_aout_0_20
            // 
            this.btn_del_ft_aout_0_20.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_aout_0_20.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_aout_0_20.Name = "btn_del_ft_aout_0_20";
            this.btn_del_ft_aout_0_20.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_aout_0_20.TabIndex = 4;
            this.btn_del_ft_aout_0_20.UseVisualStyleBackColor = true;
            this.btn_del_ft_aout_0_20.Click += new System.EventHandler(this.btn_del_ft_aout_0_20_Click);
            // 
            // btn_addl_ft_aout_0_20
            // 
            this.btn_addl_ft_aout_0_20.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_addl_ft_aout_0_20.Location = new System.Drawing.Point(219, 90);
            this.btn_addl_ft_aout_0_20.Name = "btn_addl_ft_aout_0_20";
            this.btn_addl_ft_aout_0_20.Size = new System.Drawing.Size(33, 24);
            this.btn_addl_ft_aout_0_20.TabIndex = 5;
            this.btn_addl_ft_aout_0_20.UseVisualStyleBackColor = true;
            this.btn_addl_ft_aout_0_20.Click += new System.EventHandler(this.btn_addl_ft_aout_0_20_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.list_ft_aout_10_10);
            this.groupBox9.Controls.Add(this.btn_del_ft_aout_10_10);
            this.groupBox9.Controls.Add(this.btn_addl_ft_aout_10_10);
            this.groupBox9.Location = new System.Drawing.Point(3, 268);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(262, 125);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "FT Output -10..10V, 2210000";
            // 
            // list_ft_aout_10_10
            // 
            this.list_ft_aout_10_10.FormattingEnabled = true;
            this.list_ft_aout_10_10.Location = new System.Drawing.Point(6, 19);
            this.list_ft_aout_10_10.Name = "list_ft_aout_10_10";
            this.list_ft_aout_10_10.Size = new System.Drawing.Size(208, 95);
            this.list_ft_aout_10_10.TabIndex = 3;
            // 
            // btn_del_ft_aout_10_10
            // 
            this.btn_del_ft_aout_10_10.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_aout_10_10.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_aout_10_10.Name = "btn_del_ft_aout_10_10";
            this.btn_del_ft_aout_10_10.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_aout_10_10.TabIndex = 4;
            this.btn_del_ft_aout_10_10.UseVisualStyleBackColor = true;
            this.btn_del_ft_aout_10_10.Click += new System.EventHandler(this.btn_del_ft_aout_10_10_Click);
            // 
            // btn_addl_ft_aout_10_10
            // 
            this.btn_addl_ft_aout_10_10.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_addl_ft_aout_10_10.Location = new System.Drawing.Point(219, 90);
            this.btn_addl_ft_aout_10_10.Name = "btn_addl_ft_aout_10_10";
            this.btn_addl_ft_aout_10_10.Size = new System.Drawing.Size(33, 24);
            this.btn_addl_ft_aout_10_10.TabIndex = 5;
            this.btn_addl_ft_aout_10_10.UseVisualStyleBackColor = true;
            this.btn_addl_ft_aout_10_10.Click += new System.EventHandler(this.btn_addl_ft_aout_10_10_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.list_ft_aout_0_10);
            this.groupBox8.Controls.Add(this.btn_del_ft_aout_0_10i);
            this.groupBox8.Controls.Add(this.btn_addl_ft_aout_0_10);
            this.groupBox8.Location = new System.Drawing.Point(3, 137);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(262, 125);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "FT Output 0..10V, 2200000";
            // 
            // list_ft_aout_0_10
            // 
            this.list_ft_aout_0_10.FormattingEnabled = true;
            this.list_ft_aout_0_10.Location = new System.Drawing.Point(6, 19);
            this.list_ft_aout_0_10.Name = "list_ft_aout_0_10";
            this.list_ft_aout_0_10.Size = new System.Drawing.Size(208, 95);
            this.list_ft_aout_0_10.TabIndex = 3;
            // 
            // btn_del_ft_aout_0_10i
            // 
            this.btn_del_ft_aout_0_10i.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_aout_0_10i.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_aout_0_10i.Name = "btn_del_ft_aout_0_10i";
            this.btn_del_ft_aout_0_10i.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_aout_0_10i.TabIndex = 4;
            this.btn_del_ft_aout_0_10i.UseVisualStyleBackColor = true;
            this.btn_del_ft_aout_0_10i.Click += new System.EventHandler(this.btn_del_ft_aout_0_10i_Click);
            // 
            // btn_addl_ft_aout_0_10
            // 
            this.btn_addl_ft_aout_0_10.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_addl_ft_aout_0_10.Location = new System.Drawing.Point(219, 90);
            this.btn_addl_ft_aout_0_10.Name = "btn_addl_ft_aout_0_10";
            this.btn_addl_ft_aout_0_10.Size = new System.Drawing.Size(33, 24);
            this.btn_addl_ft_aout_0_10.TabIndex = 5;
            this.btn_addl_ft_aout_0_10.UseVisualStyleBackColor = true;
            this.btn_addl_ft_aout_0_10.Click += new System.EventHandler(this.btn_addl_ft_aout_0_10_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.list_ft_aout_multi);
            this.groupBox7.Controls.Add(this.btn_del_ft_aout_multi);
            this.groupBox7.Controls.Add(this.btn_addl_ft_aout_multi);
            this.groupBox7.Location = new System.Drawing.Point(3, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(262, 125);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "FT Output Multi, 2300001";
            // 
            // list_ft_aout_multi
            // 
            this.list_ft_aout_multi.FormattingEnabled = true;
            this.list_ft_aout_multi.Location = new System.Drawing.Point(6, 19);
            this.list_ft_aout_multi.Name = "list_ft_aout_multi";
            this.list_ft_aout_multi.Size = new System.Drawing.Size(208, 95);
            this.list_ft_aout_multi.TabIndex = 3;
            // 
            // btn_del_ft_aout_multi
            // 
            this.btn_del_ft_aout_multi.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_aout_multi.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_aout_multi.Name = "btn_del_ft_aout_multi";
            this.btn_del_ft_aout_multi.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_aout_multi.TabIndex = 4;
            this.btn_del_ft_aout_multi.UseVisualStyleBackColor = true;
            this.btn_del_ft_aout_multi.Click += new System.EventHandler(this.btn_del_ft_aout_multi_Click);
            // 
            // btn_addl_ft_aout_multi
            // 
            this.btn_addl_ft_aout_multi.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_addl_ft_aout_multi.Location = new System.Drawing.Point(219, 90);
            this.btn_addl_ft_aout_multi.Name = "btn_addl_ft_aout_multi";
            this.btn_addl_ft_aout_multi.Size = new System.Drawing.Size(33, 24);
            this.btn_addl_ft_aout_multi.TabIndex = 5;
            this.btn_addl_ft_aout_multi.UseVisualStyleBackColor = true;
            this.btn_addl_ft_aout_multi.Click += new System.EventHandler(this.btn_addl_ft_aout_multi_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panel2);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(293, 276);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "FT A-IN";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.groupBox12);
            this.panel2.Controls.Add(this.groupBox13);
            this.panel2.Controls.Add(this.groupBox14);
            this.panel2.Controls.Add(this.groupBox15);
            this.panel2.Controls.Add(this.groupBox16);
            this.panel2.Location = new System.Drawing.Point(3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(287, 273);
            this.panel2.TabIndex = 1;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.list_ft_ain_4_20);
            this.groupBox12.Controls.Add(this.btn_del_ft_ain_4_20);
            this.groupBox12.Controls.Add(this.btn_add_ft_ain_4_20);
            this.groupBox12.Location = new System.Drawing.Point(3, 530);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(262, 125);
            this.groupBox12.TabIndex = 11;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "FT Input 4..20mA, 1110000";
            // 
            // list_ft_ain_4_20
            // 
            this.list_ft_ain_4_20.FormattingEnabled = true;
            this.list_ft_ain_4_20.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_4_20.Name = "list_ft_ain_4_20";
            this.list_ft_ain_4_20.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_4_20.TabIndex = 3;
            // 
            // btn_del_ft_ain_4_20
            // 
            this.btn_del_ft_ain_4_20.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_4_20.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_4_20.Name = "btn_del_ft_ain_4_20";
            this.btn_del_ft_ain_4_20.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_4_20.TabIndex = 4;
            this.btn_del_ft_ain_4_20.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_4_20.Click += new System.EventHandler(this.btn_del_ft_ain_4_20_Click);
            // 
            // btn_add_ft_ain_4_20
            // 
            this.btn_add_ft_ain_4_20.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_4_20.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_4_20.Name = "btn_add_ft_ain_4_20";
            this.btn_add_ft_ain_4_20.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_4_20.TabIndex = 5;
            this.btn_add_ft_ain_4_20.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_4_20.Click += new System.EventHandler(this.btn_add_ft_ain_4_20_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.list_ft_ain_0_20);
            this.groupBox13.Controls.Add(this.btn_del_ft_ain_0_20);
            this.groupBox13.Controls.Add(this.btn_add_ft_ain_0_20);
            this.groupBox13.Location = new System.Drawing.Point(3, 399);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(262, 125);
            this.groupBox13.TabIndex = 10;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "FT Input 0..20mA, 1100000";
            // 
            // list_ft_ain_0_20
            // 
            this.list_ft_ain_0_20.FormattingEnabled = true;
            this.list_ft_ain_0_20.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_0_20.Name = "list_ft_ain_0_20";
            this.list_ft_ain_0_20.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_0_20.TabIndex = 3;
            // 
            // btn_del_ft_ain_0_20
            // 
            this.btn_del_ft_ain_0_20.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_0_20.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_0_20.Name = "btn_del_ft_ain_0_20";
            this.btn_del_ft_ain_0_20.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_0_20.TabIndex = 4;
            this.btn_del_ft_ain_0_20.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_0_20.Click += new System.EventHandler(this.btn_del_ft_ain_0_20_Click);
            // 
            // btn_add_ft_ain_0_20
            // 
            this.btn_add_ft_ain_0_20.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_0_20.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_0_20.Name = "btn_add_ft_ain_0_20";
            this.btn_add_ft_ain_0_20.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_0_20.TabIndex = 5;
            this.btn_add_ft_ain_0_20.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_0_20.Click += new System.EventHandler(this.btn_add_ft_ain_0_20_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.list_ft_ain_10_10);
            this.groupBox14.Controls.Add(this.btn_del_ft_ain_10_10);
            this.groupBox14.Controls.Add(this.btn_add_ft_ain_10_10);
            this.groupBox14.Location = new System.Drawing.Point(3, 268);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(262, 125);
            this.groupBox14.TabIndex = 9;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "FT input -10..10V, 1210000";
            // 
            // list_ft_ain_10_10
            // 
            this.list_ft_ain_10_10.FormattingEnabled = true;
            this.list_ft_ain_10_10.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_10_10.Name = "list_ft_ain_10_10";
            this.list_ft_ain_10_10.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_10_10.TabIndex = 3;
            // 
            // btn_del_ft_ain_10_10
            // 
            this.btn_del_ft_ain_10_10.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_10_10.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_10_10.Name = "btn_del_ft_ain_10_10";
            this.btn_del_ft_ain_10_10.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_10_10.TabIndex = 4;
            this.btn_del_ft_ain_10_10.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_10_10.Click += new System.EventHandler(this.btn_del_ft_ain_10_10_Click);
            // 
            // btn_add_ft_ain_10_10
            // 
            this.btn_add_ft_ain_10_10.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_10_10.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_10_10.Name = "btn_add_ft_ain_10_10";
            this.btn_add_ft_ain_10_10.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_10_10.TabIndex = 5;
            this.btn_add_ft_ain_10_10.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_10_10.Click += new System.EventHandler(this.btn_add_ft_ain_10_10_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.list_ft_ain_0_10);
            this.groupBox15.Controls.Add(this.btn_del_ft_ain_0_10);
            this.groupBox15.Controls.Add(this.btn_add_ft_ain_0_10);
            this.groupBox15.Location = new System.Drawing.Point(3, 137);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(262, 125);
            this.groupBox15.TabIndex = 8;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "FT Input 0..10V, 1200000";
            // 
            // list_ft_ain_0_10
            // 
            this.list_ft_ain_0_10.FormattingEnabled = true;
            this.list_ft_ain_0_10.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_0_10.Name = "list_ft_ain_0_10";
            this.list_ft_ain_0_10.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_0_10.TabIndex = 3;
            // 
            // btn_del_ft_ain_0_10
            // 
            this.btn_del_ft_ain_0_10.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_0_10.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_0_10.Name = "btn_del_ft_ain_0_10";
            this.btn_del_ft_ain_0_10.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_0_10.TabIndex = 4;
            this.btn_del_ft_ain_0_10.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_0_10.Click += new System.EventHandler(this.btn_del_ft_ain_0_10_Click);
            // 
            // btn_add_ft_ain_0_10
            // 
            this.btn_add_ft_ain_0_10.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_0_10.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_0_10.Name = "btn_add_ft_ain_0_10";
            this.btn_add_ft_ain_0_10.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_0_10.TabIndex = 5;
            this.btn_add_ft_ain_0_10.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_0_10.Click += new System.EventHandler(this.btn_add_ft_ain_0_10_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.list_ft_ain_multi);
            this.groupBox16.Controls.Add(this.btn_del_ft_ain_multi);
            this.groupBox16.Controls.Add(this.btn_add_ft_ain_multi);
            this.groupBox16.Location = new System.Drawing.Point(3, 6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(262, 125);
            this.groupBox16.TabIndex = 7;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "FT Input Multi, 1300001";
            // 
            // list_ft_ain_multi
            // 
            this.list_ft_ain_multi.FormattingEnabled = true;
            this.list_ft_ain_multi.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_multi.Name = "list_ft_ain_multi";
            this.list_ft_ain_multi.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_multi.TabIndex = 3;
            // 
            // btn_del_ft_ain_multi
            // 
            this.btn_del_ft_ain_multi.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_multi.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_multi.Name = "btn_del_ft_ain_multi";
            this.btn_del_ft_ain_multi.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_multi.TabIndex = 4;
            this.btn_del_ft_ain_multi.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_multi.Click += new System.EventHandler(this.btn_del_ft_ain_multi_Click);
            // 
            // btn_add_ft_ain_multi
            // 
            this.btn_add_ft_ain_multi.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_multi.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_multi.Name = "btn_add_ft_ain_multi";
            this.btn_add_ft_ain_multi.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_multi.TabIndex = 5;
            this.btn_add_ft_ain_multi.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_multi.Click += new System.EventHandler(this.btn_add_ft_ain_multi_Click);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.tabControl4);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(312, 313);
            this.tabPage10.TabIndex = 1;
            this.tabPage10.Text = "SingleWire";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage13);
            this.tabControl4.Controls.Add(this.tabPage14);
            this.tabControl4.Controls.Add(this.tabPage15);
            this.tabControl4.Location = new System.Drawing.Point(6, 6);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(301, 309);
            this.tabControl4.TabIndex = 42;
            // 
            // tabPage13
            // 
            this.tabPage13.AutoScroll = true;
            this.tabPage13.Controls.Add(this.groupBox35);
            this.tabPage13.Controls.Add(this.groupBox20);
            this.tabPage13.Controls.Add(this.groupBox21);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(293, 283);
            this.tabPage13.TabIndex = 0;
            this.tabPage13.Text = "HFT";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.list_hft_ain_multi_SCIL);
            this.groupBox35.Controls.Add(this.btn_del_hft_ain_multi_sw_scli);
            this.groupBox35.Controls.Add(this.btn_add_hft_ain_multi_sw_scli);
            this.groupBox35.Location = new System.Drawing.Point(6, 137);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(257, 125);
            this.groupBox35.TabIndex = 8;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "HFT Input AIN Multi SW SCIL, 10156213";
            // 
            // list_hft_ain_multi_SCIL
            // 
            this.list_hft_ain_multi_SCIL.FormattingEnabled = true;
            this.list_hft_ain_multi_SCIL.Location = new System.Drawing.Point(6, 19);
            this.list_hft_ain_multi_SCIL.Name = "list_hft_ain_multi_SCIL";
            this.list_hft_ain_multi_SCIL.Size = new System.Drawing.Size(207, 95);
            this.list_hft_ain_multi_SCIL.TabIndex = 3;
            // 
            // btn_del_hft_ain_multi_sw_scli
            // 
            this.btn_del_hft_ain_multi_sw_scli.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_ain_multi_sw_scli.Location = new System.Drawing.Point(219, 19);
            this.btn_del_hft_ain_multi_sw_scli.Name = "btn_del_hft_ain_multi_sw_scli";
            this.btn_del_hft_ain_multi_sw_scli.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_ain_multi_sw_scli.TabIndex = 4;
            this.btn_del_hft_ain_multi_sw_scli.UseVisualStyleBackColor = true;
            this.btn_del_hft_ain_multi_sw_scli.Click += new System.EventHandler(this.btn_del_hft_ain_multi_sw_scli_Click);
            // 
            // btn_add_hft_ain_multi_sw_scli
            // 
            this.btn_add_hft_ain_multi_sw_scli.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_ain_multi_sw_scli.Location = new System.Drawing.Point(218, 88);
            this.btn_add_hft_ain_multi_sw_scli.Name = "btn_add_hft_ain_multi_sw_scli";
            this.btn_add_hft_ain_multi_sw_scli.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_ain_multi_sw_scli.TabIndex = 5;
            this.btn_add_hft_ain_multi_sw_scli.UseVisualStyleBackColor = true;
            this.btn_add_hft_ain_multi_sw_scli.Click += new System.EventHandler(this.btn_add_hft_ain_multi_sw_scli_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.list_hft_aout_multi_SCIL);
            this.groupBox20.Controls.Add(this.btn_del_hft_aout_multi_sw_scli);
            this.groupBox20.Controls.Add(this.btn_add_hft_aout_multi_sw_scli);
            this.groupBox20.Location = new System.Drawing.Point(6, 268);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(257, 127);
            this.groupBox20.TabIndex = 7;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "HFT Output AOUT Multi SW SCIL, 10156214";
            // 
            // list_hft_aout_multi_SCIL
            // 
            this.list_hft_aout_multi_SCIL.FormattingEnabled = true;
            this.list_hft_aout_multi_SCIL.Location = new System.Drawing.Point(6, 19);
            this.list_hft_aout_multi_SCIL.Name = "list_hft_aout_multi_SCIL";
            this.list_hft_aout_multi_SCIL.Size = new System.Drawing.Size(207, 95);
            this.list_hft_aout_multi_SCIL.TabIndex = 3;
            // 
            // btn_del_hft_aout_multi_sw_scli
            // 
            this.btn_del_hft_aout_multi_sw_scli.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_aout_multi_sw_scli.Location = new System.Drawing.Point(219, 19);
            this.btn_del_hft_aout_multi_sw_scli.Name = "btn_del_hft_aout_multi_sw_scli";
            this.btn_del_hft_aout_multi_sw_scli.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_aout_multi_sw_scli.TabIndex = 4;
            this.btn_del_hft_aout_multi_sw_scli.UseVisualStyleBackColor = true;
            this.btn_del_hft_aout_multi_sw_scli.Click += new System.EventHandler(this.btn_del_hft_aout_multi_sw_scli_Click);
            // 
            // btn_add_hft_aout_multi_sw_scli
            // 
            this.btn_add_hft_aout_multi_sw_scli.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_aout_multi_sw_scli.Location = new System.Drawing.Point(218, 88);
            this.btn_add_hft_aout_multi_sw_scli.Name = "btn_add_hft_aout_multi_sw_scli";
            this.btn_add_hft_aout_multi_sw_scli.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_aout_multi_sw_scli.TabIndex = 5;
            this.btn_add_hft_aout_multi_sw_scli.UseVisualStyleBackColor = true;
            this.btn_add_hft_aout_multi_sw_scli.Click += new System.EventHandler(this.btn_add_hft_aout_multi_sw_scli_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.list_hft_ain_multi_SW);
            this.groupBox21.Controls.Add(this.btn_del_hft_ain_multi_sw);
            this.groupBox21.Controls.Add(this.btn_add_hft_ain_multi_sw);
            this.groupBox21.Location = new System.Drawing.Point(6, 6);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(257, 125);
            this.groupBox21.TabIndex = 6;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "HFT Input AIN Multi SW, 10156215";
            // 
            // list_hft_ain_multi_SW
            // 
            this.list_hft_ain_multi_SW.FormattingEnabled = true;
            this.list_hft_ain_multi_SW.Location = new System.Drawing.Point(6, 19);
            this.list_hft_ain_multi_SW.Name = "list_hft_ain_multi_SW";
            this.list_hft_ain_multi_SW.Size = new System.Drawing.Size(207, 95);
            this.list_hft_ain_multi_SW.TabIndex = 3;
            // 
            // btn_del_hft_ain_multi_sw
            // 
            this.btn_del_hft_ain_multi_sw.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_ain_multi_sw.Location = new System.Drawing.Point(219, 19);
            this.btn_del_hft_ain_multi_sw.Name = "btn_del_hft_ain_multi_sw";
            this.btn_del_hft_ain_multi_sw.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_ain_multi_sw.TabIndex = 4;
            this.btn_del_hft_ain_multi_sw.UseVisualStyleBackColor = true;
            this.btn_del_hft_ain_multi_sw.Click += new System.EventHandler(this.btn_del_hft_ain_multi_sw_Click);
            // 
            // btn_add_hft_ain_multi_sw
            // 
            this.btn_add_hft_ain_multi_sw.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_ain_multi_sw.Location = new System.Drawing.Point(218, 90);
            this.btn_add_hft_ain_multi_sw.Name = "btn_add_hft_ain_multi_sw";
            this.btn_add_hft_ain_multi_sw.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_ain_multi_sw.TabIndex = 5;
            this.btn_add_hft_ain_multi_sw.UseVisualStyleBackColor = true;
            this.btn_add_hft_ain_multi_sw.Click += new System.EventHandler(this.btn_add_hft_ain_multi_sw_Click);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.panel3);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(293, 283);
            this.tabPage14.TabIndex = 1;
            this.tabPage14.Text = "FT A-OUT";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.groupBox17);
            this.panel3.Location = new System.Drawing.Point(3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(287, 273);
            this.panel3.TabIndex = 0;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.list_ft_aout_multi_SW_SCLI);
            this.groupBox17.Controls.Add(this.btn_del_ft_aout_multi_sw);
            this.groupBox17.Controls.Add(this.btn_add_ft_aout_multi_sw);
            this.groupBox17.Location = new System.Drawing.Point(3, 8);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(262, 125);
            this.groupBox17.TabIndex = 13;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "FT Output Multi SW SCIL-01501-";
            // 
            // list_ft_aout_multi_SW_SCLI
            // 
            this.list_ft_aout_multi_SW_SCLI.FormattingEnabled = true;
            this.list_ft_aout_multi_SW_SCLI.Location = new System.Drawing.Point(6, 19);
            this.list_ft_aout_multi_SW_SCLI.Name = "list_ft_aout_multi_SW_SCLI";
            this.list_ft_aout_multi_SW_SCLI.Size = new System.Drawing.Size(208, 95);
            this.list_ft_aout_multi_SW_SCLI.TabIndex = 3;
            // 
            // btn_del_ft_aout_multi_sw
            // 
            this.btn_del_ft_aout_multi_sw.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_aout_multi_sw.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_aout_multi_sw.Name = "btn_del_ft_aout_multi_sw";
            this.btn_del_ft_aout_multi_sw.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_aout_multi_sw.TabIndex = 4;
            this.btn_del_ft_aout_multi_sw.UseVisualStyleBackColor = true;
            this.btn_del_ft_aout_multi_sw.Click += new System.EventHandler(this.btn_del_ft_aout_multi_sw_Click);
            // 
            // btn_add_ft_aout_multi_sw
            // 
            this.btn_add_ft_aout_multi_sw.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_aout_multi_sw.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_aout_multi_sw.Name = "btn_add_ft_aout_multi_sw";
            this.btn_add_ft_aout_multi_sw.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_aout_multi_sw.TabIndex = 5;
            this.btn_add_ft_aout_multi_sw.UseVisualStyleBackColor = true;
            this.btn_add_ft_aout_multi_sw.Click += new System.EventHandler(this.btn_add_ft_aout_multi_sw_Click);
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.panel4);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(293, 283);
            this.tabPage15.TabIndex = 2;
            this.tabPage15.Text = "FT A-IN";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.groupBox19);
            this.panel4.Controls.Add(this.groupBox18);
            this.panel4.Location = new System.Drawing.Point(3, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(287, 273);
            this.panel4.TabIndex = 1;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.list_ft_ain_multi_SCIL);
            this.groupBox19.Controls.Add(this.btn_del_ft_ain_multi_scil);
            this.groupBox19.Controls.Add(this.btn_add_ft_ain_multi_scil);
            this.groupBox19.Location = new System.Drawing.Point(3, 135);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(262, 125);
            this.groupBox19.TabIndex = 13;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "FT InputMulti SCIL, -01501-";
            // 
            // list_ft_ain_multi_SCIL
            // 
            this.list_ft_ain_multi_SCIL.FormattingEnabled = true;
            this.list_ft_ain_multi_SCIL.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_multi_SCIL.Name = "list_ft_ain_multi_SCIL";
            this.list_ft_ain_multi_SCIL.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_multi_SCIL.TabIndex = 3;
            // 
            // btn_del_ft_ain_multi_scil
            // 
            this.btn_del_ft_ain_multi_scil.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_multi_scil.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_multi_scil.Name = "btn_del_ft_ain_multi_scil";
            this.btn_del_ft_ain_multi_scil.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_multi_scil.TabIndex = 4;
            this.btn_del_ft_ain_multi_scil.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_multi_scil.Click += new System.EventHandler(this.btn_del_ft_ain_multi_scil_Click);
            // 
            // btn_add_ft_ain_multi_scil
            // 
            this.btn_add_ft_ain_multi_scil.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_multi_scil.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_multi_scil.Name = "btn_add_ft_ain_multi_scil";
            this.btn_add_ft_ain_multi_scil.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_multi_scil.TabIndex = 5;
            this.btn_add_ft_ain_multi_scil.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_multi_scil.Click += new System.EventHandler(this.btn_add_ft_ain_multi_scil_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.list_ft_ain_multi_SW);
            this.groupBox18.Controls.Add(this.btn_del_ft_ain_multi_sw);
            this.groupBox18.Controls.Add(this.btn_add_ft_ain_multi_sw);
            this.groupBox18.Location = new System.Drawing.Point(3, 4);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(262, 125);
            this.groupBox18.TabIndex = 12;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "FT InputMulti S/W, -01501-";
            // 
            // list_ft_ain_multi_SW
            // 
            this.list_ft_ain_multi_SW.FormattingEnabled = true;
            this.list_ft_ain_multi_SW.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_multi_SW.Name = "list_ft_ain_multi_SW";
            this.list_ft_ain_multi_SW.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_multi_SW.TabIndex = 3;
            // 
            // btn_del_ft_ain_multi_sw
            // 
            this.btn_del_ft_ain_multi_sw.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_multi_sw.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_multi_sw.Name = "btn_del_ft_ain_multi_sw";
            this.btn_del_ft_ain_multi_sw.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_multi_sw.TabIndex = 4;
            this.btn_del_ft_ain_multi_sw.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_multi_sw.Click += new System.EventHandler(this.btn_del_ft_ain_multi_sw_Click);
            // 
            // btn_add_ft_ain_multi_sw
            // 
            this.btn_add_ft_ain_multi_sw.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_multi_sw.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_multi_sw.Name = "btn_add_ft_ain_multi_sw";
            this.btn_add_ft_ain_multi_sw.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_multi_sw.TabIndex = 5;
            this.btn_add_ft_ain_multi_sw.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_multi_sw.Click += new System.EventHandler(this.btn_add_ft_ain_multi_sw_Click);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.groupBox22);
            this.tabPage11.Controls.Add(this.groupBox23);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(312, 313);
            this.tabPage11.TabIndex = 2;
            this.tabPage11.Text = "RTD";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.list_ft_ain_rdt);
            this.groupBox22.Controls.Add(this.btn_del_ft_ain_rdt);
            this.groupBox22.Controls.Add(this.btn_add_ft_ain_rdt);
            this.groupBox22.Location = new System.Drawing.Point(25, 159);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(262, 125);
            this.groupBox22.TabIndex = 15;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "FT Input RDT";
            // 
            // list_ft_ain_rdt
            // 
            this.list_ft_ain_rdt.FormattingEnabled = true;
            this.list_ft_ain_rdt.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_rdt.Name = "list_ft_ain_rdt";
            this.list_ft_ain_rdt.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_rdt.TabIndex = 3;
            // 
            // btn_del_ft_ain_rdt
            // 
            this.btn_del_ft_ain_rdt.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_rdt.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_rdt.Name = "btn_del_ft_ain_rdt";
            this.btn_del_ft_ain_rdt.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_rdt.TabIndex = 4;
            this.btn_del_ft_ain_rdt.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_rdt.Click += new System.EventHandler(this.btn_del_ft_ain_rdt_Click);
            // 
            // btn_add_ft_ain_rdt
            // 
            this.btn_add_ft_ain_rdt.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_rdt.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_rdt.Name = "btn_add_ft_ain_rdt";
            this.btn_add_ft_ain_rdt.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_rdt.TabIndex = 5;
            this.btn_add_ft_ain_rdt.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_rdt.Click += new System.EventHandler(this.btn_add_ft_ain_rdt_Click);
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.list_hft_ain_rdt);
            this.groupBox23.Controls.Add(this.btn_del_hft_ain_rdt);
            this.groupBox23.Controls.Add(this.btn_add_hft_ain_rdt);
            this.groupBox23.Location = new System.Drawing.Point(25, 28);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(262, 125);
            this.groupBox23.TabIndex = 14;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "HFT Input RDT";
            // 
            // list_hft_ain_rdt
            // 
            this.list_hft_ain_rdt.FormattingEnabled = true;
            this.list_hft_ain_rdt.Location = new System.Drawing.Point(6, 19);
            this.list_hft_ain_rdt.Name = "list_hft_ain_rdt";
            this.list_hft_ain_rdt.Size = new System.Drawing.Size(208, 95);
            this.list_hft_ain_rdt.TabIndex = 3;
            // 
            // btn_del_hft_ain_rdt
            // 
            this.btn_del_hft_ain_rdt.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_ain_rdt.Location = new System.Drawing.Point(220, 19);
            this.btn_del_hft_ain_rdt.Name = "btn_del_hft_ain_rdt";
            this.btn_del_hft_ain_rdt.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_ain_rdt.TabIndex = 4;
            this.btn_del_hft_ain_rdt.UseVisualStyleBackColor = true;
            this.btn_del_hft_ain_rdt.Click += new System.EventHandler(this.btn_del_hft_ain_rdt_Click);
            // 
            // btn_add_hft_ain_rdt
            // 
            this.btn_add_hft_ain_rdt.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_ain_rdt.Location = new System.Drawing.Point(219, 90);
            this.btn_add_hft_ain_rdt.Name = "btn_add_hft_ain_rdt";
            this.btn_add_hft_ain_rdt.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_ain_rdt.TabIndex = 5;
            this.btn_add_hft_ain_rdt.UseVisualStyleBackColor = true;
            this.btn_add_hft_ain_rdt.Click += new System.EventHandler(this.btn_add_hft_ain_rdt_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.groupBox24);
            this.tabPage12.Controls.Add(this.groupBox25);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(312, 313);
            this.tabPage12.TabIndex = 3;
            this.tabPage12.Text = "TH";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.list_ft_ain_th);
            this.groupBox24.Controls.Add(this.btn_del_ft_ain_th);
            this.groupBox24.Controls.Add(this.btn_add_ft_ain_th);
            this.groupBox24.Location = new System.Drawing.Point(25, 159);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(262, 125);
            this.groupBox24.TabIndex = 17;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "FT Input TH";
            // 
            // list_ft_ain_th
            // 
            this.list_ft_ain_th.FormattingEnabled = true;
            this.list_ft_ain_th.Location = new System.Drawing.Point(6, 19);
            this.list_ft_ain_th.Name = "list_ft_ain_th";
            this.list_ft_ain_th.Size = new System.Drawing.Size(208, 95);
            this.list_ft_ain_th.TabIndex = 3;
            // 
            // btn_del_ft_ain_th
            // 
            this.btn_del_ft_ain_th.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_ft_ain_th.Location = new System.Drawing.Point(220, 19);
            this.btn_del_ft_ain_th.Name = "btn_del_ft_ain_th";
            this.btn_del_ft_ain_th.Size = new System.Drawing.Size(32, 23);
            this.btn_del_ft_ain_th.TabIndex = 4;
            this.btn_del_ft_ain_th.UseVisualStyleBackColor = true;
            this.btn_del_ft_ain_th.Click += new System.EventHandler(this.btn_del_ft_ain_th_Click);
            // 
            // btn_add_ft_ain_th
            // 
            this.btn_add_ft_ain_th.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_ft_ain_th.Location = new System.Drawing.Point(219, 90);
            this.btn_add_ft_ain_th.Name = "btn_add_ft_ain_th";
            this.btn_add_ft_ain_th.Size = new System.Drawing.Size(33, 24);
            this.btn_add_ft_ain_th.TabIndex = 5;
            this.btn_add_ft_ain_th.UseVisualStyleBackColor = true;
            this.btn_add_ft_ain_th.Click += new System.EventHandler(this.btn_add_ft_ain_th_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.list_hft_ain_th);
            this.groupBox25.Controls.Add(this.btn_del_hft_ain_th);
            this.groupBox25.Controls.Add(this.btn_add_hft_ain_th);
            this.groupBox25.Location = new System.Drawing.Point(25, 28);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(262, 125);
            this.groupBox25.TabIndex = 16;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "HFT Input TH";
            // 
            // list_hft_ain_th
            // 
            this.list_hft_ain_th.FormattingEnabled = true;
            this.list_hft_ain_th.Location = new System.Drawing.Point(6, 19);
            this.list_hft_ain_th.Name = "list_hft_ain_th";
            this.list_hft_ain_th.Size = new System.Drawing.Size(208, 95);
            this.list_hft_ain_th.TabIndex = 3;
            // 
            // btn_del_hft_ain_th
            // 
            this.btn_del_hft_ain_th.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del_hft_ain_th.Location = new System.Drawing.Point(220, 19);
            this.btn_del_hft_ain_th.Name = "btn_del_hft_ain_th";
            this.btn_del_hft_ain_th.Size = new System.Drawing.Size(32, 23);
            this.btn_del_hft_ain_th.TabIndex = 4;
            this.btn_del_hft_ain_th.UseVisualStyleBackColor = true;
            this.btn_del_hft_ain_th.Click += new System.EventHandler(this.btn_del_hft_ain_th_Click);
            // 
            // btn_add_hft_ain_th
            // 
            this.btn_add_hft_ain_th.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add_hft_ain_th.Location = new System.Drawing.Point(219, 90);
            this.btn_add_hft_ain_th.Name = "btn_add_hft_ain_th";
            this.btn_add_hft_ain_th.Size = new System.Drawing.Size(33, 24);
            this.btn_add_hft_ain_th.TabIndex = 5;
            this.btn_add_hft_ain_th.UseVisualStyleBackColor = true;
            this.btn_add_hft_ain_th.Click += new System.EventHandler(this.btn_add_hft_ain_th_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btn_add);
            this.tabPage3.Controls.Add(this.btn_del);
            this.tabPage3.Controls.Add(this.lst_user_list);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(332, 386);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Benutzer";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // btn_add
            // 
            this.btn_add.Image = global::Pruefsystem.Properties.Resources.Add4;
            this.btn_add.Location = new System.Drawing.Point(221, 212);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(33, 24);
            this.btn_add.TabIndex = 2;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_del
            // 
            this.btn_del.Image = global::Pruefsystem.Properties.Resources.Remove_1;
            this.btn_del.Location = new System.Drawing.Point(7, 213);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(32, 23);
            this.btn_del.TabIndex = 1;
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // lst_user_list
            // 
            this.lst_user_list.FormattingEnabled = true;
            this.lst_user_list.Location = new System.Drawing.Point(7, 7);
            this.lst_user_list.Name = "lst_user_list";
            this.lst_user_list.Size = new System.Drawing.Size(247, 199);
            this.lst_user_list.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chk_only_bad);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.num_max_err_auft);
            this.tabPage2.Controls.Add(this.num_serial_retry);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.txt_passwort);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.chk_schichtfueherer);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(332, 386);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Schichtführer";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chk_only_bad
            // 
            this.chk_only_bad.AutoSize = true;
            this.chk_only_bad.Location = new System.Drawing.Point(6, 289);
            this.chk_only_bad.Name = "chk_only_bad";
            this.chk_only_bad.Size = new System.Drawing.Size(134, 17);
            this.chk_only_bad.TabIndex = 52;
            this.chk_only_bad.Text = "Nur Fehlerhafte loggen";
            this.chk_only_bad.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbl_sicherungs_pfad);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Location = new System.Drawing.Point(3, 142);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 87);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "LogSaveDatei";
            // 
            // lbl_sicherungs_pfad
            // 
            this.lbl_sicherungs_pfad.Location = new System.Drawing.Point(7, 20);
            this.lbl_sicherungs_pfad.Name = "lbl_sicherungs_pfad";
            this.lbl_sicherungs_pfad.Size = new System.Drawing.Size(235, 31);
            this.lbl_sicherungs_pfad.TabIndex = 46;
            this.lbl_sicherungs_pfad.Text = "Pfad";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 54);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(236, 23);
            this.button2.TabIndex = 45;
            this.button2.Text = "Ordner Auswählen";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // num_max_err_auft
            // 
            this.num_max_err_auft.Location = new System.Drawing.Point(115, 263);
            this.num_max_err_auft.Name = "num_max_err_auft";
            this.num_max_err_auft.Size = new System.Drawing.Size(84, 20);
            this.num_max_err_auft.TabIndex = 50;
            this.num_max_err_auft.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // num_serial_retry
            // 
            this.num_serial_retry.Location = new System.Drawing.Point(115, 235);
            this.num_serial_retry.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_serial_retry.Name = "num_serial_retry";
            this.num_serial_retry.Size = new System.Drawing.Size(84, 20);
            this.num_serial_retry.TabIndex = 49;
            this.num_serial_retry.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 265);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "Max Auf.fehlerrate:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 237);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Modul Retry:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_log_pfad);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(3, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 87);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LogDatei";
            // 
            // txt_log_pfad
            // 
            this.txt_log_pfad.Location = new System.Drawing.Point(7, 20);
            this.txt_log_pfad.Name = "txt_log_pfad";
            this.txt_log_pfad.Size = new System.Drawing.Size(235, 31);
            this.txt_log_pfad.TabIndex = 46;
            this.txt_log_pfad.Text = "Pfad";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 54);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(236, 23);
            this.button1.TabIndex = 45;
            this.button1.Text = "Ordner Auswählen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_passwort
            // 
            this.txt_passwort.Location = new System.Drawing.Point(100, 23);
            this.txt_passwort.Name = "txt_passwort";
            this.txt_passwort.Size = new System.Drawing.Size(145, 20);
            this.txt_passwort.TabIndex = 43;
            this.txt_passwort.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "Globales Passwort";
            this.label2.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.chk_save_debug_log);
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Controls.Add(this.lbl_debug_log_pfad);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(332, 386);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "DebugLog";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // chk_save_debug_log
            // 
            this.chk_save_debug_log.AutoSize = true;
            this.chk_save_debug_log.Location = new System.Drawing.Point(17, 16);
            this.chk_save_debug_log.Name = "chk_save_debug_log";
            this.chk_save_debug_log.Size = new System.Drawing.Size(72, 17);
            this.chk_save_debug_log.TabIndex = 47;
            this.chk_save_debug_log.Text = "Save Log";
            this.chk_save_debug_log.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(17, 96);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(236, 23);
            this.button3.TabIndex = 45;
            this.button3.Text = "Ordner Auswählen";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lbl_debug_log_pfad
            // 
            this.lbl_debug_log_pfad.Location = new System.Drawing.Point(14, 51);
            this.lbl_debug_log_pfad.Name = "lbl_debug_log_pfad";
            this.lbl_debug_log_pfad.Size = new System.Drawing.Size(235, 31);
            this.lbl_debug_log_pfad.TabIndex = 46;
            this.lbl_debug_log_pfad.Text = "Pfad";
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ok.Image = global::Pruefsystem.Properties.Resources.OK;
            this.btn_ok.Location = new System.Drawing.Point(261, 430);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(91, 35);
            this.btn_ok.TabIndex = 33;
            this.btn_ok.Text = "Ok";
            this.btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_abbrechen.Image = global::Pruefsystem.Properties.Resources.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(12, 430);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(91, 35);
            this.btn_abbrechen.TabIndex = 32;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_abbrechen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
            // 
            // frm_edit_all_config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 477);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_edit_all_config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Allgemeine Konfiguration";
            this.Load += new System.EventHandler(this.frm_edit_all_config_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_nachkommastellen)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_anzahl_sperre)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.groupBox35.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_max_err_auft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_serial_retry)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_abbrechen;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox chk_schichtfueherer;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_passwort;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label txt_log_pfad;
        private System.Windows.Forms.NumericUpDown num_max_err_auft;
        private System.Windows.Forms.NumericUpDown num_serial_retry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbl_sicherungs_pfad;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chk_only_bad;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown num_anzahl_sperre;
        private System.Windows.Forms.CheckBox chk_preuf_sperre;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_del;
        private System.Windows.Forms.ListBox lst_user_list;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown num_nachkommastellen;
        private System.Windows.Forms.TextBox txt_port_name;
        private System.Windows.Forms.CheckBox chk_port_reset;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txt_usb_passwd;
        private System.Windows.Forms.TextBox txt_usb_user;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox chk_save_debug_log;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label lbl_debug_log_pfad;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btn_add_hft_ain_multi;
        private System.Windows.Forms.Button btn_del_hft_ain_multi;
        private System.Windows.Forms.ListBox lst_hft_ain_multi;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListBox lst_hft_aout_multi;
        private System.Windows.Forms.Button btn_del_hft_aout_multi;
        private System.Windows.Forms.Button btn_add_hft_aout_multi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ListBox list_ft_aout_10_10;
        private System.Windows.Forms.Button btn_del_ft_aout_10_10;
        private System.Windows.Forms.Button btn_addl_ft_aout_10_10;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ListBox list_ft_aout_0_10;
        private System.Windows.Forms.Button btn_del_ft_aout_0_10i;
        private System.Windows.Forms.Button btn_addl_ft_aout_0_10;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ListBox list_ft_aout_multi;
        private System.Windows.Forms.Button btn_del_ft_aout_multi;
        private System.Windows.Forms.Button btn_addl_ft_aout_multi;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ListBox list_ft_aout_0_20;
        private System.Windows.Forms.Button btn_del_ft_aout_0_20;
        private System.Windows.Forms.Button btn_addl_ft_aout_0_20;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ListBox list_ft_aout_4_20;
        private System.Windows.Forms.Button btn_del_ft_aout_4_20;
        private System.Windows.Forms.Button btn_addl_ft_aout_4_20;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ListBox list_ft_ain_4_20;
        private System.Windows.Forms.Button btn_del_ft_ain_4_20;
        private System.Windows.Forms.Button btn_add_ft_ain_4_20;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ListBox list_ft_ain_0_20;
        private System.Windows.Forms.Button btn_del_ft_ain_0_20;
        private System.Windows.Forms.Button btn_add_ft_ain_0_20;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.ListBox list_ft_ain_10_10;
        private System.Windows.Forms.Button btn_del_ft_ain_10_10;
        private System.Windows.Forms.Button btn_add_ft_ain_10_10;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.ListBox list_ft_ain_0_10;
        private System.Windows.Forms.Button btn_del_ft_ain_0_10;
        private System.Windows.Forms.Button btn_add_ft_ain_0_10;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.ListBox list_ft_ain_multi;
        private System.Windows.Forms.Button btn_del_ft_ain_multi;
        private System.Windows.Forms.Button btn_add_ft_ain_multi;
        private System.Windows.Forms.CheckBox chk_reabgleich;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.ListBox list_ft_aout_multi_SW_SCLI;
        private System.Windows.Forms.Button btn_del_ft_aout_multi_sw;
        private System.Windows.Forms.Button btn_add_ft_aout_multi_sw;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.ListBox list_ft_ain_multi_SCIL;
        private System.Windows.Forms.Button btn_del_ft_ain_multi_scil;
        private System.Windows.Forms.Button btn_add_ft_ain_multi_scil;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.ListBox list_ft_ain_multi_SW;
        private System.Windows.Forms.Button btn_del_ft_ain_multi_sw;
        private System.Windows.Forms.Button btn_add_ft_ain_multi_sw;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.ListBox list_hft_aout_multi_SCIL;
        private System.Windows.Forms.Button btn_del_hft_aout_multi_sw_scli;
        private System.Windows.Forms.Button btn_add_hft_aout_multi_sw_scli;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.ListBox list_hft_ain_multi_SW;
        private System.Windows.Forms.Button btn_del_hft_ain_multi_sw;
        private System.Windows.Forms.Button btn_add_hft_ain_multi_sw;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.ListBox list_hft_ain_multi_SCIL;
        private System.Windows.Forms.Button btn_del_hft_ain_multi_sw_scli;
        private System.Windows.Forms.Button btn_add_hft_ain_multi_sw_scli;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.ListBox list_ft_ain_rdt;
        private System.Windows.Forms.Button btn_del_ft_ain_rdt;
        private System.Windows.Forms.Button btn_add_ft_ain_rdt;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.ListBox list_hft_ain_rdt;
        private System.Windows.Forms.Button btn_del_hft_ain_rdt;
        private System.Windows.Forms.Button btn_add_hft_ain_rdt;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.ListBox list_ft_ain_th;
        private System.Windows.Forms.Button btn_del_ft_ain_th;
        private System.Windows.Forms.Button btn_add_ft_ain_th;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.ListBox list_hft_ain_th;
        private System.Windows.Forms.Button btn_del_hft_ain_th;
        private System.Windows.Forms.Button btn_add_hft_ain_th;
        private System.Windows.Forms.CheckBox chk_artikel_adapter_ignor;
        private System.Windows.Forms.CheckBox chk_fest_statt_kalibrator;
        private System.Windows.Forms.CheckBox chk_fix_lengt_modul_infos;
    }
}
