namespace Pruefsystem.Editorn
{
    partial class frm_edit_pruefkonstanten
    {
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            num_modul_strom = new System.Windows.Forms.NumericUpDown();
            btn_ok = new System.Windows.Forms.Button();
            btn_abbrechen = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            num_modul_spannung = new System.Windows.Forms.NumericUpDown();
            num_ueberspanung = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            num_sensor_gr_last = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            num_bootloader_spannung_1 = new System.Windows.Forms.NumericUpDown();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            num_unterspanung = new System.Windows.Forms.NumericUpDown();
            num_sensor_last = new System.Windows.Forms.NumericUpDown();
            num_bootloader_spannung_2 = new System.Windows.Forms.NumericUpDown();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            num_OUT_r_spann_wait = new System.Windows.Forms.NumericUpDown();
            num_OUT_r_strom_wait = new System.Windows.Forms.NumericUpDown();
            num_OUT_Uebr_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_OUT_Abgl_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_OUT_Uebr_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            num_OUT_Abgl_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label14 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            num_IN_r_spann_wait = new System.Windows.Forms.NumericUpDown();
            num_IN_r_strom_wait = new System.Windows.Forms.NumericUpDown();
            num_IN_Uebr_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_IN_Abgl_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_IN_Uebr_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            num_IN_Abgl_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label20 = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage3 = new System.Windows.Forms.TabPage();
            tabPage4 = new System.Windows.Forms.TabPage();
            tabControl3 = new System.Windows.Forms.TabControl();
            tabPage7 = new System.Windows.Forms.TabPage();
            num_OUT_SW_r_spann_wait = new System.Windows.Forms.NumericUpDown();
            num_OUT_SW_r_strom_wait = new System.Windows.Forms.NumericUpDown();
            num_OUT_SW_Uebr_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_OUT_SW_Abgl_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_OUT_SW_Uebr_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            num_OUT_SW_Abgl_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label26 = new System.Windows.Forms.Label();
            tabPage8 = new System.Windows.Forms.TabPage();
            num_IN_SW_r_spann_wait = new System.Windows.Forms.NumericUpDown();
            num_IN_SW_r_strom_wait = new System.Windows.Forms.NumericUpDown();
            num_IN_SW_Uebr_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_IN_SW_Abgl_r_spann_anz = new System.Windows.Forms.NumericUpDown();
            num_IN_SW_Uebr_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label27 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            num_IN_SW_Abgl_r_strom_anz = new System.Windows.Forms.NumericUpDown();
            label32 = new System.Windows.Forms.Label();
            tabPage5 = new System.Windows.Forms.TabPage();
            num_RDT_aux_mw_count = new System.Windows.Forms.NumericUpDown();
            label90 = new System.Windows.Forms.Label();
            label89 = new System.Windows.Forms.Label();
            num_RDT_aux_mw_time = new System.Windows.Forms.NumericUpDown();
            label88 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_12 = new System.Windows.Forms.NumericUpDown();
            label77 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_11 = new System.Windows.Forms.NumericUpDown();
            label78 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_10 = new System.Windows.Forms.NumericUpDown();
            label79 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_09 = new System.Windows.Forms.NumericUpDown();
            label80 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_08 = new System.Windows.Forms.NumericUpDown();
            label81 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_07 = new System.Windows.Forms.NumericUpDown();
            label82 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_06 = new System.Windows.Forms.NumericUpDown();
            label83 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_05 = new System.Windows.Forms.NumericUpDown();
            label84 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_04 = new System.Windows.Forms.NumericUpDown();
            label85 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_03 = new System.Windows.Forms.NumericUpDown();
            label86 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_02 = new System.Windows.Forms.NumericUpDown();
            label87 = new System.Windows.Forms.Label();
            num_RDT_kali_prf_01 = new System.Windows.Forms.NumericUpDown();
            label76 = new System.Windows.Forms.Label();
            num_RTD_kali_aux_100 = new System.Windows.Forms.NumericUpDown();
            label74 = new System.Windows.Forms.Label();
            num_RTD_kali_p100K_145 = new System.Windows.Forms.NumericUpDown();
            label75 = new System.Windows.Forms.Label();
            num_RTD_kali_p100K_55 = new System.Windows.Forms.NumericUpDown();
            label72 = new System.Windows.Forms.Label();
            num_RTD_kali_p100_380 = new System.Windows.Forms.NumericUpDown();
            label73 = new System.Windows.Forms.Label();
            num_RTD_kali_p100_20 = new System.Windows.Forms.NumericUpDown();
            label70 = new System.Windows.Forms.Label();
            num_RTD_kali_p200_760 = new System.Windows.Forms.NumericUpDown();
            label71 = new System.Windows.Forms.Label();
            num_RTD_kali_p200_40 = new System.Windows.Forms.NumericUpDown();
            label68 = new System.Windows.Forms.Label();
            num_RTD_kali_p500_1900 = new System.Windows.Forms.NumericUpDown();
            label69 = new System.Windows.Forms.Label();
            num_RTD_kali_p500_100 = new System.Windows.Forms.NumericUpDown();
            label66 = new System.Windows.Forms.Label();
            num_RTD_kali_p1000_3800 = new System.Windows.Forms.NumericUpDown();
            label67 = new System.Windows.Forms.Label();
            num_RTD_kali_p1000_200 = new System.Windows.Forms.NumericUpDown();
            num_RTD_spannung_Pin2_2 = new System.Windows.Forms.NumericUpDown();
            label60 = new System.Windows.Forms.Label();
            num_RTD_spannung_Pin2_1 = new System.Windows.Forms.NumericUpDown();
            label61 = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            num_RTD_spannung_29V = new System.Windows.Forms.NumericUpDown();
            label63 = new System.Windows.Forms.Label();
            num_RTD_spannung_31V = new System.Windows.Forms.NumericUpDown();
            label64 = new System.Windows.Forms.Label();
            num_RTD_spannung_19V = new System.Windows.Forms.NumericUpDown();
            label65 = new System.Windows.Forms.Label();
            num_RTD_spannung_17V = new System.Windows.Forms.NumericUpDown();
            label59 = new System.Windows.Forms.Label();
            num_RTD_pt100_50 = new System.Windows.Forms.NumericUpDown();
            num_RTD_strom = new System.Windows.Forms.NumericUpDown();
            label56 = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            num_RTD_spannung = new System.Windows.Forms.NumericUpDown();
            label58 = new System.Windows.Forms.Label();
            num_RTD_unterspanung = new System.Windows.Forms.NumericUpDown();
            tabPage6 = new System.Windows.Forms.TabPage();
            num_TH_aux_mw_count = new System.Windows.Forms.NumericUpDown();
            label91 = new System.Windows.Forms.Label();
            label92 = new System.Windows.Forms.Label();
            num_TH_aux_mw_time = new System.Windows.Forms.NumericUpDown();
            label50 = new System.Windows.Forms.Label();
            num_TH_kali_prf_06 = new System.Windows.Forms.NumericUpDown();
            label51 = new System.Windows.Forms.Label();
            num_TH_kali_prf_05 = new System.Windows.Forms.NumericUpDown();
            label52 = new System.Windows.Forms.Label();
            num_TH_kali_prf_04 = new System.Windows.Forms.NumericUpDown();
            label53 = new System.Windows.Forms.Label();
            num_TH_kali_prf_02 = new System.Windows.Forms.NumericUpDown();
            label54 = new System.Windows.Forms.Label();
            num_TH_kali_prf_03 = new System.Windows.Forms.NumericUpDown();
            label55 = new System.Windows.Forms.Label();
            num_TH_kali_prf_01 = new System.Windows.Forms.NumericUpDown();
            label49 = new System.Windows.Forms.Label();
            num_TH_kali_sp_4 = new System.Windows.Forms.NumericUpDown();
            label48 = new System.Windows.Forms.Label();
            num_TH_kali_sp_3 = new System.Windows.Forms.NumericUpDown();
            label47 = new System.Windows.Forms.Label();
            num_TH_kali_sp_2 = new System.Windows.Forms.NumericUpDown();
            label46 = new System.Windows.Forms.Label();
            num_TH_kali_p1000_1300 = new System.Windows.Forms.NumericUpDown();
            label43 = new System.Windows.Forms.Label();
            num_TH_kali_sp_1 = new System.Windows.Forms.NumericUpDown();
            label45 = new System.Windows.Forms.Label();
            num_TH_kali_p1000_100 = new System.Windows.Forms.NumericUpDown();
            num_TH_spannung_Pin2_2 = new System.Windows.Forms.NumericUpDown();
            label41 = new System.Windows.Forms.Label();
            num_TH_spannung_Pin2_1 = new System.Windows.Forms.NumericUpDown();
            label42 = new System.Windows.Forms.Label();
            label44 = new System.Windows.Forms.Label();
            num_TH_spannung_29V = new System.Windows.Forms.NumericUpDown();
            label40 = new System.Windows.Forms.Label();
            num_TH_spannung_31V = new System.Windows.Forms.NumericUpDown();
            label39 = new System.Windows.Forms.Label();
            num_TH_spannung_19V = new System.Windows.Forms.NumericUpDown();
            label38 = new System.Windows.Forms.Label();
            num_TH_spannung_17V = new System.Windows.Forms.NumericUpDown();
            label37 = new System.Windows.Forms.Label();
            num_TH_thermo_k500 = new System.Windows.Forms.NumericUpDown();
            label36 = new System.Windows.Forms.Label();
            num_TH_pt100_50 = new System.Windows.Forms.NumericUpDown();
            num_TH_strom = new System.Windows.Forms.NumericUpDown();
            label33 = new System.Windows.Forms.Label();
            label34 = new System.Windows.Forms.Label();
            num_TH_spannung = new System.Windows.Forms.NumericUpDown();
            label35 = new System.Windows.Forms.Label();
            num_TH_unterspanung = new System.Windows.Forms.NumericUpDown();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label95 = new System.Windows.Forms.Label();
            num_wait_sofreset = new System.Windows.Forms.NumericUpDown();
            label94 = new System.Windows.Forms.Label();
            num_wait_bereitschaft = new System.Windows.Forms.NumericUpDown();
            label93 = new System.Windows.Forms.Label();
            num_wait_power_off_on = new System.Windows.Forms.NumericUpDown();
            num_RDT_gain_korrektur = new System.Windows.Forms.NumericUpDown();
            label96 = new System.Windows.Forms.Label();
            chk_rd_abgleich_default = new System.Windows.Forms.CheckBox();
            label97 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)num_modul_strom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_modul_spannung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_ueberspanung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_sensor_gr_last).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_bootloader_spannung_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_unterspanung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_sensor_last).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_bootloader_spannung_2).BeginInit();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_OUT_r_spann_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_r_strom_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Uebr_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Abgl_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Uebr_r_strom_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Abgl_r_strom_anz).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_IN_r_spann_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_r_strom_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Uebr_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Abgl_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Uebr_r_strom_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Abgl_r_strom_anz).BeginInit();
            tabControl2.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage4.SuspendLayout();
            tabControl3.SuspendLayout();
            tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_r_spann_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_r_strom_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Uebr_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Abgl_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Uebr_r_strom_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Abgl_r_strom_anz).BeginInit();
            tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_r_spann_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_r_strom_wait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Uebr_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Abgl_r_spann_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Uebr_r_strom_anz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Abgl_r_strom_anz).BeginInit();
            tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_RDT_aux_mw_count).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_aux_mw_time).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_09).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_08).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_07).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_06).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_05).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_04).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_03).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_02).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_01).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_aux_100).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100K_145).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100K_55).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100_380).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100_20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p200_760).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p200_40).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p500_1900).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p500_100).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p1000_3800).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p1000_200).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_Pin2_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_Pin2_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_29V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_31V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_19V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_17V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_pt100_50).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_strom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_unterspanung).BeginInit();
            tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_TH_aux_mw_count).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_aux_mw_time).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_06).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_05).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_04).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_02).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_03).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_01).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_p1000_1300).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_p1000_100).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_Pin2_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_Pin2_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_29V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_31V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_19V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_17V).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_thermo_k500).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_pt100_50).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_strom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_unterspanung).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_wait_sofreset).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_wait_bereitschaft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_wait_power_off_on).BeginInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_gain_korrektur).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(92, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(85, 13);
            label1.TabIndex = 0;
            label1.Text = "Modul Strom [A]:";
            // 
            // num_modul_strom
            // 
            num_modul_strom.DecimalPlaces = 3;
            num_modul_strom.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_modul_strom.Location = new System.Drawing.Point(183, 15);
            num_modul_strom.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            num_modul_strom.Name = "num_modul_strom";
            num_modul_strom.Size = new System.Drawing.Size(77, 20);
            num_modul_strom.TabIndex = 11;
            num_modul_strom.Value = new decimal(new int[] { 500, 0, 0, 196608 });
            // 
            // btn_ok
            // 
            btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btn_ok.Image = Properties.Resources.OK;
            btn_ok.Location = new System.Drawing.Point(209, 608);
            btn_ok.Name = "btn_ok";
            btn_ok.Size = new System.Drawing.Size(97, 28);
            btn_ok.TabIndex = 172;
            btn_ok.Text = "Ok";
            btn_ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btn_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btn_ok.UseVisualStyleBackColor = true;
            btn_ok.Click += btn_ok_Click;
            // 
            // btn_abbrechen
            // 
            btn_abbrechen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btn_abbrechen.Image = Properties.Resources.Cancel;
            btn_abbrechen.Location = new System.Drawing.Point(12, 608);
            btn_abbrechen.Name = "btn_abbrechen";
            btn_abbrechen.Size = new System.Drawing.Size(97, 28);
            btn_abbrechen.TabIndex = 171;
            btn_abbrechen.Text = "Abbrechen";
            btn_abbrechen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btn_abbrechen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btn_abbrechen.UseVisualStyleBackColor = true;
            btn_abbrechen.Click += btn_abbrechen_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(70, 43);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(107, 13);
            label4.TabIndex = 178;
            label4.Text = "Modul Spannung [V]:";
            // 
            // num_modul_spannung
            // 
            num_modul_spannung.DecimalPlaces = 3;
            num_modul_spannung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_modul_spannung.Location = new System.Drawing.Point(183, 41);
            num_modul_spannung.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            num_modul_spannung.Name = "num_modul_spannung";
            num_modul_spannung.Size = new System.Drawing.Size(77, 20);
            num_modul_spannung.TabIndex = 179;
            num_modul_spannung.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // num_ueberspanung
            // 
            num_ueberspanung.DecimalPlaces = 3;
            num_ueberspanung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_ueberspanung.Location = new System.Drawing.Point(183, 67);
            num_ueberspanung.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_ueberspanung.Name = "num_ueberspanung";
            num_ueberspanung.Size = new System.Drawing.Size(77, 20);
            num_ueberspanung.TabIndex = 181;
            num_ueberspanung.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(49, 69);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(128, 13);
            label2.TabIndex = 180;
            label2.Text = "Modul Überspannung [V]:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(46, 95);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(131, 13);
            label3.TabIndex = 182;
            label3.Text = "Modul Unterspannung [V]:";
            // 
            // num_sensor_gr_last
            // 
            num_sensor_gr_last.Enabled = false;
            num_sensor_gr_last.Location = new System.Drawing.Point(183, 119);
            num_sensor_gr_last.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_sensor_gr_last.Name = "num_sensor_gr_last";
            num_sensor_gr_last.Size = new System.Drawing.Size(77, 20);
            num_sensor_gr_last.TabIndex = 185;
            num_sensor_gr_last.Value = new decimal(new int[] { 115, 0, 0, 0 });
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Enabled = false;
            label5.Location = new System.Drawing.Point(69, 121);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(108, 13);
            label5.TabIndex = 184;
            label5.Text = "Sensor Grundlast [R]:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Enabled = false;
            label6.Location = new System.Drawing.Point(91, 147);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(86, 13);
            label6.TabIndex = 186;
            label6.Text = "Sensor Last  [R]:";
            // 
            // num_bootloader_spannung_1
            // 
            num_bootloader_spannung_1.DecimalPlaces = 3;
            num_bootloader_spannung_1.Enabled = false;
            num_bootloader_spannung_1.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_bootloader_spannung_1.Location = new System.Drawing.Point(183, 171);
            num_bootloader_spannung_1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            num_bootloader_spannung_1.Name = "num_bootloader_spannung_1";
            num_bootloader_spannung_1.Size = new System.Drawing.Size(77, 20);
            num_bootloader_spannung_1.TabIndex = 189;
            num_bootloader_spannung_1.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Enabled = false;
            label7.Location = new System.Drawing.Point(2, 173);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(175, 13);
            label7.TabIndex = 188;
            label7.Text = "Steuerspannung PIN2 Master 1 [V]:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Enabled = false;
            label8.Location = new System.Drawing.Point(2, 199);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(175, 13);
            label8.TabIndex = 190;
            label8.Text = "Steuerspannung PIN2 Master 2 [V]:";
            // 
            // num_unterspanung
            // 
            num_unterspanung.DecimalPlaces = 3;
            num_unterspanung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_unterspanung.Location = new System.Drawing.Point(183, 93);
            num_unterspanung.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_unterspanung.Name = "num_unterspanung";
            num_unterspanung.Size = new System.Drawing.Size(77, 20);
            num_unterspanung.TabIndex = 192;
            num_unterspanung.Value = new decimal(new int[] { 18, 0, 0, 0 });
            // 
            // num_sensor_last
            // 
            num_sensor_last.Enabled = false;
            num_sensor_last.Location = new System.Drawing.Point(183, 145);
            num_sensor_last.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_sensor_last.Name = "num_sensor_last";
            num_sensor_last.Size = new System.Drawing.Size(77, 20);
            num_sensor_last.TabIndex = 193;
            num_sensor_last.Value = new decimal(new int[] { 320, 0, 0, 0 });
            // 
            // num_bootloader_spannung_2
            // 
            num_bootloader_spannung_2.DecimalPlaces = 3;
            num_bootloader_spannung_2.Enabled = false;
            num_bootloader_spannung_2.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_bootloader_spannung_2.Location = new System.Drawing.Point(183, 197);
            num_bootloader_spannung_2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            num_bootloader_spannung_2.Name = "num_bootloader_spannung_2";
            num_bootloader_spannung_2.Size = new System.Drawing.Size(77, 20);
            num_bootloader_spannung_2.TabIndex = 194;
            num_bootloader_spannung_2.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(5, 234);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(266, 200);
            tabControl1.TabIndex = 195;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(num_OUT_r_spann_wait);
            tabPage1.Controls.Add(num_OUT_r_strom_wait);
            tabPage1.Controls.Add(num_OUT_Uebr_r_spann_anz);
            tabPage1.Controls.Add(num_OUT_Abgl_r_spann_anz);
            tabPage1.Controls.Add(num_OUT_Uebr_r_strom_anz);
            tabPage1.Controls.Add(label9);
            tabPage1.Controls.Add(label10);
            tabPage1.Controls.Add(label11);
            tabPage1.Controls.Add(label12);
            tabPage1.Controls.Add(label13);
            tabPage1.Controls.Add(num_OUT_Abgl_r_strom_anz);
            tabPage1.Controls.Add(label14);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(258, 174);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "OUT";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // num_OUT_r_spann_wait
            // 
            num_OUT_r_spann_wait.Location = new System.Drawing.Point(174, 136);
            num_OUT_r_spann_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_OUT_r_spann_wait.Name = "num_OUT_r_spann_wait";
            num_OUT_r_spann_wait.Size = new System.Drawing.Size(77, 20);
            num_OUT_r_spann_wait.TabIndex = 208;
            num_OUT_r_spann_wait.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // num_OUT_r_strom_wait
            // 
            num_OUT_r_strom_wait.Location = new System.Drawing.Point(174, 110);
            num_OUT_r_strom_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_OUT_r_strom_wait.Name = "num_OUT_r_strom_wait";
            num_OUT_r_strom_wait.Size = new System.Drawing.Size(77, 20);
            num_OUT_r_strom_wait.TabIndex = 207;
            num_OUT_r_strom_wait.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // num_OUT_Uebr_r_spann_anz
            // 
            num_OUT_Uebr_r_spann_anz.Location = new System.Drawing.Point(174, 84);
            num_OUT_Uebr_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_Uebr_r_spann_anz.Name = "num_OUT_Uebr_r_spann_anz";
            num_OUT_Uebr_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_Uebr_r_spann_anz.TabIndex = 206;
            num_OUT_Uebr_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_OUT_Abgl_r_spann_anz
            // 
            num_OUT_Abgl_r_spann_anz.Location = new System.Drawing.Point(174, 58);
            num_OUT_Abgl_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_Abgl_r_spann_anz.Name = "num_OUT_Abgl_r_spann_anz";
            num_OUT_Abgl_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_Abgl_r_spann_anz.TabIndex = 205;
            num_OUT_Abgl_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_OUT_Uebr_r_strom_anz
            // 
            num_OUT_Uebr_r_strom_anz.Location = new System.Drawing.Point(174, 32);
            num_OUT_Uebr_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_Uebr_r_strom_anz.Name = "num_OUT_Uebr_r_strom_anz";
            num_OUT_Uebr_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_Uebr_r_strom_anz.TabIndex = 204;
            num_OUT_Uebr_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(41, 138);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(129, 13);
            label9.TabIndex = 203;
            label9.Text = "Wartezeit Spannung [ms]:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(61, 112);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(107, 13);
            label10.TabIndex = 201;
            label10.Text = "Wartezeit Strom [ms]:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(30, 60);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(138, 13);
            label11.TabIndex = 200;
            label11.Text = "Spannung Abgleich Anzahl:";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(12, 86);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(156, 13);
            label12.TabIndex = 198;
            label12.Text = "Spannung Überprüfung Anzahl:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(34, 34);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(134, 13);
            label13.TabIndex = 197;
            label13.Text = "Strom Überprüfung Anzahl:";
            // 
            // num_OUT_Abgl_r_strom_anz
            // 
            num_OUT_Abgl_r_strom_anz.Location = new System.Drawing.Point(174, 6);
            num_OUT_Abgl_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_Abgl_r_strom_anz.Name = "num_OUT_Abgl_r_strom_anz";
            num_OUT_Abgl_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_Abgl_r_strom_anz.TabIndex = 196;
            num_OUT_Abgl_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(52, 8);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(116, 13);
            label14.TabIndex = 195;
            label14.Text = "Strom Abgleich Anzahl:";
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(num_IN_r_spann_wait);
            tabPage2.Controls.Add(num_IN_r_strom_wait);
            tabPage2.Controls.Add(num_IN_Uebr_r_spann_anz);
            tabPage2.Controls.Add(num_IN_Abgl_r_spann_anz);
            tabPage2.Controls.Add(num_IN_Uebr_r_strom_anz);
            tabPage2.Controls.Add(label15);
            tabPage2.Controls.Add(label16);
            tabPage2.Controls.Add(label17);
            tabPage2.Controls.Add(label18);
            tabPage2.Controls.Add(label19);
            tabPage2.Controls.Add(num_IN_Abgl_r_strom_anz);
            tabPage2.Controls.Add(label20);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(258, 174);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "IN";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // num_IN_r_spann_wait
            // 
            num_IN_r_spann_wait.Location = new System.Drawing.Point(174, 136);
            num_IN_r_spann_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_IN_r_spann_wait.Name = "num_IN_r_spann_wait";
            num_IN_r_spann_wait.Size = new System.Drawing.Size(77, 20);
            num_IN_r_spann_wait.TabIndex = 220;
            num_IN_r_spann_wait.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // num_IN_r_strom_wait
            // 
            num_IN_r_strom_wait.Location = new System.Drawing.Point(174, 110);
            num_IN_r_strom_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_IN_r_strom_wait.Name = "num_IN_r_strom_wait";
            num_IN_r_strom_wait.Size = new System.Drawing.Size(77, 20);
            num_IN_r_strom_wait.TabIndex = 219;
            num_IN_r_strom_wait.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // num_IN_Uebr_r_spann_anz
            // 
            num_IN_Uebr_r_spann_anz.Location = new System.Drawing.Point(174, 84);
            num_IN_Uebr_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_Uebr_r_spann_anz.Name = "num_IN_Uebr_r_spann_anz";
            num_IN_Uebr_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_Uebr_r_spann_anz.TabIndex = 218;
            num_IN_Uebr_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_IN_Abgl_r_spann_anz
            // 
            num_IN_Abgl_r_spann_anz.Location = new System.Drawing.Point(174, 58);
            num_IN_Abgl_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_Abgl_r_spann_anz.Name = "num_IN_Abgl_r_spann_anz";
            num_IN_Abgl_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_Abgl_r_spann_anz.TabIndex = 217;
            num_IN_Abgl_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_IN_Uebr_r_strom_anz
            // 
            num_IN_Uebr_r_strom_anz.Location = new System.Drawing.Point(174, 32);
            num_IN_Uebr_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_Uebr_r_strom_anz.Name = "num_IN_Uebr_r_strom_anz";
            num_IN_Uebr_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_Uebr_r_strom_anz.TabIndex = 216;
            num_IN_Uebr_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(41, 138);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(129, 13);
            label15.TabIndex = 215;
            label15.Text = "Wartezeit Spannung [ms]:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(61, 112);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(107, 13);
            label16.TabIndex = 214;
            label16.Text = "Wartezeit Strom [ms]:";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(30, 60);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(138, 13);
            label17.TabIndex = 213;
            label17.Text = "Spannung Abgleich Anzahl:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(12, 86);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(156, 13);
            label18.TabIndex = 212;
            label18.Text = "Spannung Überprüfung Anzahl:";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(34, 34);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(134, 13);
            label19.TabIndex = 211;
            label19.Text = "Strom Überprüfung Anzahl:";
            // 
            // num_IN_Abgl_r_strom_anz
            // 
            num_IN_Abgl_r_strom_anz.Location = new System.Drawing.Point(174, 6);
            num_IN_Abgl_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_Abgl_r_strom_anz.Name = "num_IN_Abgl_r_strom_anz";
            num_IN_Abgl_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_Abgl_r_strom_anz.TabIndex = 210;
            num_IN_Abgl_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(52, 8);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(116, 13);
            label20.TabIndex = 209;
            label20.Text = "Strom Abgleich Anzahl:";
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage3);
            tabControl2.Controls.Add(tabPage4);
            tabControl2.Controls.Add(tabPage5);
            tabControl2.Controls.Add(tabPage6);
            tabControl2.Location = new System.Drawing.Point(12, 14);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(294, 466);
            tabControl2.TabIndex = 196;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tabControl1);
            tabPage3.Controls.Add(num_bootloader_spannung_2);
            tabPage3.Controls.Add(num_modul_strom);
            tabPage3.Controls.Add(num_sensor_last);
            tabPage3.Controls.Add(label1);
            tabPage3.Controls.Add(num_unterspanung);
            tabPage3.Controls.Add(label4);
            tabPage3.Controls.Add(label8);
            tabPage3.Controls.Add(num_modul_spannung);
            tabPage3.Controls.Add(num_bootloader_spannung_1);
            tabPage3.Controls.Add(label2);
            tabPage3.Controls.Add(label7);
            tabPage3.Controls.Add(num_ueberspanung);
            tabPage3.Controls.Add(label6);
            tabPage3.Controls.Add(label3);
            tabPage3.Controls.Add(num_sensor_gr_last);
            tabPage3.Controls.Add(label5);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(286, 440);
            tabPage3.TabIndex = 0;
            tabPage3.Text = "Standard";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(tabControl3);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(286, 440);
            tabPage4.TabIndex = 1;
            tabPage4.Text = "Singelwire";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            tabControl3.Controls.Add(tabPage7);
            tabControl3.Controls.Add(tabPage8);
            tabControl3.Location = new System.Drawing.Point(5, 243);
            tabControl3.Name = "tabControl3";
            tabControl3.SelectedIndex = 0;
            tabControl3.Size = new System.Drawing.Size(266, 194);
            tabControl3.TabIndex = 196;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(num_OUT_SW_r_spann_wait);
            tabPage7.Controls.Add(num_OUT_SW_r_strom_wait);
            tabPage7.Controls.Add(num_OUT_SW_Uebr_r_spann_anz);
            tabPage7.Controls.Add(num_OUT_SW_Abgl_r_spann_anz);
            tabPage7.Controls.Add(num_OUT_SW_Uebr_r_strom_anz);
            tabPage7.Controls.Add(label21);
            tabPage7.Controls.Add(label22);
            tabPage7.Controls.Add(label23);
            tabPage7.Controls.Add(label24);
            tabPage7.Controls.Add(label25);
            tabPage7.Controls.Add(num_OUT_SW_Abgl_r_strom_anz);
            tabPage7.Controls.Add(label26);
            tabPage7.Location = new System.Drawing.Point(4, 22);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new System.Windows.Forms.Padding(3);
            tabPage7.Size = new System.Drawing.Size(258, 168);
            tabPage7.TabIndex = 0;
            tabPage7.Text = "OUT";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // num_OUT_SW_r_spann_wait
            // 
            num_OUT_SW_r_spann_wait.Location = new System.Drawing.Point(174, 136);
            num_OUT_SW_r_spann_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_OUT_SW_r_spann_wait.Name = "num_OUT_SW_r_spann_wait";
            num_OUT_SW_r_spann_wait.Size = new System.Drawing.Size(77, 20);
            num_OUT_SW_r_spann_wait.TabIndex = 208;
            num_OUT_SW_r_spann_wait.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // num_OUT_SW_r_strom_wait
            // 
            num_OUT_SW_r_strom_wait.Location = new System.Drawing.Point(174, 110);
            num_OUT_SW_r_strom_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_OUT_SW_r_strom_wait.Name = "num_OUT_SW_r_strom_wait";
            num_OUT_SW_r_strom_wait.Size = new System.Drawing.Size(77, 20);
            num_OUT_SW_r_strom_wait.TabIndex = 207;
            num_OUT_SW_r_strom_wait.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // num_OUT_SW_Uebr_r_spann_anz
            // 
            num_OUT_SW_Uebr_r_spann_anz.Location = new System.Drawing.Point(174, 84);
            num_OUT_SW_Uebr_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_SW_Uebr_r_spann_anz.Name = "num_OUT_SW_Uebr_r_spann_anz";
            num_OUT_SW_Uebr_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_SW_Uebr_r_spann_anz.TabIndex = 206;
            num_OUT_SW_Uebr_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_OUT_SW_Abgl_r_spann_anz
            // 
            num_OUT_SW_Abgl_r_spann_anz.Location = new System.Drawing.Point(174, 58);
            num_OUT_SW_Abgl_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_SW_Abgl_r_spann_anz.Name = "num_OUT_SW_Abgl_r_spann_anz";
            num_OUT_SW_Abgl_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_SW_Abgl_r_spann_anz.TabIndex = 205;
            num_OUT_SW_Abgl_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_OUT_SW_Uebr_r_strom_anz
            // 
            num_OUT_SW_Uebr_r_strom_anz.Location = new System.Drawing.Point(174, 32);
            num_OUT_SW_Uebr_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_SW_Uebr_r_strom_anz.Name = "num_OUT_SW_Uebr_r_strom_anz";
            num_OUT_SW_Uebr_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_SW_Uebr_r_strom_anz.TabIndex = 204;
            num_OUT_SW_Uebr_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(41, 138);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(129, 13);
            label21.TabIndex = 203;
            label21.Text = "Wartezeit Spannung [ms]:";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(61, 112);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(107, 13);
            label22.TabIndex = 201;
            label22.Text = "Wartezeit Strom [ms]:";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(30, 60);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(138, 13);
            label23.TabIndex = 200;
            label23.Text = "Spannung Abgleich Anzahl:";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(12, 86);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(156, 13);
            label24.TabIndex = 198;
            label24.Text = "Spannung Überprüfung Anzahl:";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(34, 34);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(134, 13);
            label25.TabIndex = 197;
            label25.Text = "Strom Überprüfung Anzahl:";
            // 
            // num_OUT_SW_Abgl_r_strom_anz
            // 
            num_OUT_SW_Abgl_r_strom_anz.Location = new System.Drawing.Point(174, 6);
            num_OUT_SW_Abgl_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_OUT_SW_Abgl_r_strom_anz.Name = "num_OUT_SW_Abgl_r_strom_anz";
            num_OUT_SW_Abgl_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_OUT_SW_Abgl_r_strom_anz.TabIndex = 196;
            num_OUT_SW_Abgl_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(52, 8);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(116, 13);
            label26.TabIndex = 195;
            label26.Text = "Strom Abgleich Anzahl:";
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(num_IN_SW_r_spann_wait);
            tabPage8.Controls.Add(num_IN_SW_r_strom_wait);
            tabPage8.Controls.Add(num_IN_SW_Uebr_r_spann_anz);
            tabPage8.Controls.Add(num_IN_SW_Abgl_r_spann_anz);
            tabPage8.Controls.Add(num_IN_SW_Uebr_r_strom_anz);
            tabPage8.Controls.Add(label27);
            tabPage8.Controls.Add(label28);
            tabPage8.Controls.Add(label29);
            tabPage8.Controls.Add(label30);
            tabPage8.Controls.Add(label31);
            tabPage8.Controls.Add(num_IN_SW_Abgl_r_strom_anz);
            tabPage8.Controls.Add(label32);
            tabPage8.Location = new System.Drawing.Point(4, 22);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new System.Windows.Forms.Padding(3);
            tabPage8.Size = new System.Drawing.Size(258, 168);
            tabPage8.TabIndex = 1;
            tabPage8.Text = "IN";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // num_IN_SW_r_spann_wait
            // 
            num_IN_SW_r_spann_wait.Location = new System.Drawing.Point(174, 136);
            num_IN_SW_r_spann_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_IN_SW_r_spann_wait.Name = "num_IN_SW_r_spann_wait";
            num_IN_SW_r_spann_wait.Size = new System.Drawing.Size(77, 20);
            num_IN_SW_r_spann_wait.TabIndex = 220;
            num_IN_SW_r_spann_wait.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // num_IN_SW_r_strom_wait
            // 
            num_IN_SW_r_strom_wait.Location = new System.Drawing.Point(174, 110);
            num_IN_SW_r_strom_wait.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_IN_SW_r_strom_wait.Name = "num_IN_SW_r_strom_wait";
            num_IN_SW_r_strom_wait.Size = new System.Drawing.Size(77, 20);
            num_IN_SW_r_strom_wait.TabIndex = 219;
            num_IN_SW_r_strom_wait.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // num_IN_SW_Uebr_r_spann_anz
            // 
            num_IN_SW_Uebr_r_spann_anz.Location = new System.Drawing.Point(174, 84);
            num_IN_SW_Uebr_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_SW_Uebr_r_spann_anz.Name = "num_IN_SW_Uebr_r_spann_anz";
            num_IN_SW_Uebr_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_SW_Uebr_r_spann_anz.TabIndex = 218;
            num_IN_SW_Uebr_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_IN_SW_Abgl_r_spann_anz
            // 
            num_IN_SW_Abgl_r_spann_anz.Location = new System.Drawing.Point(174, 58);
            num_IN_SW_Abgl_r_spann_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_SW_Abgl_r_spann_anz.Name = "num_IN_SW_Abgl_r_spann_anz";
            num_IN_SW_Abgl_r_spann_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_SW_Abgl_r_spann_anz.TabIndex = 217;
            num_IN_SW_Abgl_r_spann_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_IN_SW_Uebr_r_strom_anz
            // 
            num_IN_SW_Uebr_r_strom_anz.Location = new System.Drawing.Point(174, 32);
            num_IN_SW_Uebr_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_SW_Uebr_r_strom_anz.Name = "num_IN_SW_Uebr_r_strom_anz";
            num_IN_SW_Uebr_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_SW_Uebr_r_strom_anz.TabIndex = 216;
            num_IN_SW_Uebr_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(41, 138);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(129, 13);
            label27.TabIndex = 215;
            label27.Text = "Wartezeit Spannung [ms]:";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(61, 112);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(107, 13);
            label28.TabIndex = 214;
            label28.Text = "Wartezeit Strom [ms]:";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(30, 60);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(138, 13);
            label29.TabIndex = 213;
            label29.Text = "Spannung Abgleich Anzahl:";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(12, 86);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(156, 13);
            label30.TabIndex = 212;
            label30.Text = "Spannung Überprüfung Anzahl:";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(34, 34);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(134, 13);
            label31.TabIndex = 211;
            label31.Text = "Strom Überprüfung Anzahl:";
            // 
            // num_IN_SW_Abgl_r_strom_anz
            // 
            num_IN_SW_Abgl_r_strom_anz.Location = new System.Drawing.Point(174, 6);
            num_IN_SW_Abgl_r_strom_anz.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            num_IN_SW_Abgl_r_strom_anz.Name = "num_IN_SW_Abgl_r_strom_anz";
            num_IN_SW_Abgl_r_strom_anz.Size = new System.Drawing.Size(77, 20);
            num_IN_SW_Abgl_r_strom_anz.TabIndex = 210;
            num_IN_SW_Abgl_r_strom_anz.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(52, 8);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(116, 13);
            label32.TabIndex = 209;
            label32.Text = "Strom Abgleich Anzahl:";
            // 
            // tabPage5
            // 
            tabPage5.AutoScroll = true;
            tabPage5.Controls.Add(label97);
            tabPage5.Controls.Add(chk_rd_abgleich_default);
            tabPage5.Controls.Add(num_RDT_gain_korrektur);
            tabPage5.Controls.Add(label96);
            tabPage5.Controls.Add(num_RDT_aux_mw_count);
            tabPage5.Controls.Add(label90);
            tabPage5.Controls.Add(label89);
            tabPage5.Controls.Add(num_RDT_aux_mw_time);
            tabPage5.Controls.Add(label88);
            tabPage5.Controls.Add(num_RDT_kali_prf_12);
            tabPage5.Controls.Add(label77);
            tabPage5.Controls.Add(num_RDT_kali_prf_11);
            tabPage5.Controls.Add(label78);
            tabPage5.Controls.Add(num_RDT_kali_prf_10);
            tabPage5.Controls.Add(label79);
            tabPage5.Controls.Add(num_RDT_kali_prf_09);
            tabPage5.Controls.Add(label80);
            tabPage5.Controls.Add(num_RDT_kali_prf_08);
            tabPage5.Controls.Add(label81);
            tabPage5.Controls.Add(num_RDT_kali_prf_07);
            tabPage5.Controls.Add(label82);
            tabPage5.Controls.Add(num_RDT_kali_prf_06);
            tabPage5.Controls.Add(label83);
            tabPage5.Controls.Add(num_RDT_kali_prf_05);
            tabPage5.Controls.Add(label84);
            tabPage5.Controls.Add(num_RDT_kali_prf_04);
            tabPage5.Controls.Add(label85);
            tabPage5.Controls.Add(num_RDT_kali_prf_03);
            tabPage5.Controls.Add(label86);
            tabPage5.Controls.Add(num_RDT_kali_prf_02);
            tabPage5.Controls.Add(label87);
            tabPage5.Controls.Add(num_RDT_kali_prf_01);
            tabPage5.Controls.Add(label76);
            tabPage5.Controls.Add(num_RTD_kali_aux_100);
            tabPage5.Controls.Add(label74);
            tabPage5.Controls.Add(num_RTD_kali_p100K_145);
            tabPage5.Controls.Add(label75);
            tabPage5.Controls.Add(num_RTD_kali_p100K_55);
            tabPage5.Controls.Add(label72);
            tabPage5.Controls.Add(num_RTD_kali_p100_380);
            tabPage5.Controls.Add(label73);
            tabPage5.Controls.Add(num_RTD_kali_p100_20);
            tabPage5.Controls.Add(label70);
            tabPage5.Controls.Add(num_RTD_kali_p200_760);
            tabPage5.Controls.Add(label71);
            tabPage5.Controls.Add(num_RTD_kali_p200_40);
            tabPage5.Controls.Add(label68);
            tabPage5.Controls.Add(num_RTD_kali_p500_1900);
            tabPage5.Controls.Add(label69);
            tabPage5.Controls.Add(num_RTD_kali_p500_100);
            tabPage5.Controls.Add(label66);
            tabPage5.Controls.Add(num_RTD_kali_p1000_3800);
            tabPage5.Controls.Add(label67);
            tabPage5.Controls.Add(num_RTD_kali_p1000_200);
            tabPage5.Controls.Add(num_RTD_spannung_Pin2_2);
            tabPage5.Controls.Add(label60);
            tabPage5.Controls.Add(num_RTD_spannung_Pin2_1);
            tabPage5.Controls.Add(label61);
            tabPage5.Controls.Add(label62);
            tabPage5.Controls.Add(num_RTD_spannung_29V);
            tabPage5.Controls.Add(label63);
            tabPage5.Controls.Add(num_RTD_spannung_31V);
            tabPage5.Controls.Add(label64);
            tabPage5.Controls.Add(num_RTD_spannung_19V);
            tabPage5.Controls.Add(label65);
            tabPage5.Controls.Add(num_RTD_spannung_17V);
            tabPage5.Controls.Add(label59);
            tabPage5.Controls.Add(num_RTD_pt100_50);
            tabPage5.Controls.Add(num_RTD_strom);
            tabPage5.Controls.Add(label56);
            tabPage5.Controls.Add(label57);
            tabPage5.Controls.Add(num_RTD_spannung);
            tabPage5.Controls.Add(label58);
            tabPage5.Controls.Add(num_RTD_unterspanung);
            tabPage5.Location = new System.Drawing.Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new System.Windows.Forms.Padding(3);
            tabPage5.Size = new System.Drawing.Size(286, 440);
            tabPage5.TabIndex = 2;
            tabPage5.Text = "RTD";
            tabPage5.UseVisualStyleBackColor = true;
            tabPage5.Click += tabPage5_Click;
            // 
            // num_RDT_aux_mw_count
            // 
            num_RDT_aux_mw_count.Location = new System.Drawing.Point(183, 930);
            num_RDT_aux_mw_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_RDT_aux_mw_count.Name = "num_RDT_aux_mw_count";
            num_RDT_aux_mw_count.Size = new System.Drawing.Size(77, 20);
            num_RDT_aux_mw_count.TabIndex = 265;
            num_RDT_aux_mw_count.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label90
            // 
            label90.AutoSize = true;
            label90.Location = new System.Drawing.Point(59, 932);
            label90.Name = "label90";
            label90.Size = new System.Drawing.Size(118, 13);
            label90.TabIndex = 264;
            label90.Text = "AUX_ADC MW Anzahl:";
            // 
            // label89
            // 
            label89.AutoSize = true;
            label89.Location = new System.Drawing.Point(24, 958);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(153, 13);
            label89.TabIndex = 262;
            label89.Text = "AUX_ADC MW Wartezeit [ms]:";
            // 
            // num_RDT_aux_mw_time
            // 
            num_RDT_aux_mw_time.Location = new System.Drawing.Point(183, 956);
            num_RDT_aux_mw_time.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RDT_aux_mw_time.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            num_RDT_aux_mw_time.Name = "num_RDT_aux_mw_time";
            num_RDT_aux_mw_time.Size = new System.Drawing.Size(77, 20);
            num_RDT_aux_mw_time.TabIndex = 263;
            num_RDT_aux_mw_time.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label88
            // 
            label88.AutoSize = true;
            label88.Location = new System.Drawing.Point(38, 894);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(139, 13);
            label88.TabIndex = 260;
            label88.Text = "Kalib prüfen 387,549 [Ohm]:";
            // 
            // num_RDT_kali_prf_12
            // 
            num_RDT_kali_prf_12.DecimalPlaces = 3;
            num_RDT_kali_prf_12.Location = new System.Drawing.Point(183, 892);
            num_RDT_kali_prf_12.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RDT_kali_prf_12.Name = "num_RDT_kali_prf_12";
            num_RDT_kali_prf_12.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_12.TabIndex = 261;
            num_RDT_kali_prf_12.Value = new decimal(new int[] { 387549, 0, 0, 196608 });
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.Location = new System.Drawing.Point(44, 868);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(133, 13);
            label77.TabIndex = 258;
            label77.Text = "Kalib prüfen 22,825 [Ohm]:";
            // 
            // num_RDT_kali_prf_11
            // 
            num_RDT_kali_prf_11.DecimalPlaces = 3;
            num_RDT_kali_prf_11.Location = new System.Drawing.Point(183, 866);
            num_RDT_kali_prf_11.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RDT_kali_prf_11.Name = "num_RDT_kali_prf_11";
            num_RDT_kali_prf_11.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_11.TabIndex = 259;
            num_RDT_kali_prf_11.Value = new decimal(new int[] { 22825, 0, 0, 196608 });
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Location = new System.Drawing.Point(38, 842);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(139, 13);
            label78.TabIndex = 256;
            label78.Text = "Kalib prüfen 146,068 [Ohm]:";
            // 
            // num_RDT_kali_prf_10
            // 
            num_RDT_kali_prf_10.DecimalPlaces = 3;
            num_RDT_kali_prf_10.Location = new System.Drawing.Point(183, 840);
            num_RDT_kali_prf_10.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RDT_kali_prf_10.Name = "num_RDT_kali_prf_10";
            num_RDT_kali_prf_10.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_10.TabIndex = 257;
            num_RDT_kali_prf_10.Value = new decimal(new int[] { 146068, 0, 0, 196608 });
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Location = new System.Drawing.Point(44, 816);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(133, 13);
            label79.TabIndex = 254;
            label79.Text = "Kalib prüfen 56,193 [Ohm]:";
            // 
            // num_RDT_kali_prf_09
            // 
            num_RDT_kali_prf_09.DecimalPlaces = 3;
            num_RDT_kali_prf_09.Location = new System.Drawing.Point(183, 814);
            num_RDT_kali_prf_09.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RDT_kali_prf_09.Name = "num_RDT_kali_prf_09";
            num_RDT_kali_prf_09.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_09.TabIndex = 255;
            num_RDT_kali_prf_09.Value = new decimal(new int[] { 56193, 0, 0, 196608 });
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Location = new System.Drawing.Point(38, 790);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(139, 13);
            label80.TabIndex = 252;
            label80.Text = "Kalib prüfen 387,549 [Ohm]:";
            // 
            // num_RDT_kali_prf_08
            // 
            num_RDT_kali_prf_08.DecimalPlaces = 3;
            num_RDT_kali_prf_08.Location = new System.Drawing.Point(183, 788);
            num_RDT_kali_prf_08.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RDT_kali_prf_08.Name = "num_RDT_kali_prf_08";
            num_RDT_kali_prf_08.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_08.TabIndex = 253;
            num_RDT_kali_prf_08.Value = new decimal(new int[] { 387549, 0, 0, 196608 });
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.Location = new System.Drawing.Point(44, 764);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(133, 13);
            label81.TabIndex = 250;
            label81.Text = "Kalib prüfen 22,825 [Ohm]:";
            // 
            // num_RDT_kali_prf_07
            // 
            num_RDT_kali_prf_07.DecimalPlaces = 3;
            num_RDT_kali_prf_07.Location = new System.Drawing.Point(183, 762);
            num_RDT_kali_prf_07.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RDT_kali_prf_07.Name = "num_RDT_kali_prf_07";
            num_RDT_kali_prf_07.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_07.TabIndex = 251;
            num_RDT_kali_prf_07.Value = new decimal(new int[] { 22825, 0, 0, 196608 });
            // 
            // label82
            // 
            label82.AutoSize = true;
            label82.Location = new System.Drawing.Point(44, 740);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(133, 13);
            label82.TabIndex = 248;
            label82.Text = "Kalib prüfen 775,10 [Ohm]:";
            // 
            // num_RDT_kali_prf_06
            // 
            num_RDT_kali_prf_06.DecimalPlaces = 3;
            num_RDT_kali_prf_06.Location = new System.Drawing.Point(183, 738);
            num_RDT_kali_prf_06.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RDT_kali_prf_06.Name = "num_RDT_kali_prf_06";
            num_RDT_kali_prf_06.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_06.TabIndex = 249;
            num_RDT_kali_prf_06.Value = new decimal(new int[] { 77510, 0, 0, 131072 });
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.Location = new System.Drawing.Point(50, 714);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(127, 13);
            label83.TabIndex = 246;
            label83.Text = "Kalib prüfen 45,65 [Ohm]:";
            // 
            // num_RDT_kali_prf_05
            // 
            num_RDT_kali_prf_05.DecimalPlaces = 3;
            num_RDT_kali_prf_05.Location = new System.Drawing.Point(183, 712);
            num_RDT_kali_prf_05.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RDT_kali_prf_05.Name = "num_RDT_kali_prf_05";
            num_RDT_kali_prf_05.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_05.TabIndex = 247;
            num_RDT_kali_prf_05.Value = new decimal(new int[] { 4565, 0, 0, 131072 });
            // 
            // label84
            // 
            label84.AutoSize = true;
            label84.Location = new System.Drawing.Point(38, 688);
            label84.Name = "label84";
            label84.Size = new System.Drawing.Size(139, 13);
            label84.TabIndex = 244;
            label84.Text = "Kalib prüfen 1937,75 [Ohm]:";
            // 
            // num_RDT_kali_prf_04
            // 
            num_RDT_kali_prf_04.DecimalPlaces = 3;
            num_RDT_kali_prf_04.Location = new System.Drawing.Point(183, 686);
            num_RDT_kali_prf_04.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            num_RDT_kali_prf_04.Name = "num_RDT_kali_prf_04";
            num_RDT_kali_prf_04.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_04.TabIndex = 245;
            num_RDT_kali_prf_04.Value = new decimal(new int[] { 193775, 0, 0, 131072 });
            // 
            // label85
            // 
            label85.AutoSize = true;
            label85.Location = new System.Drawing.Point(38, 662);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(139, 13);
            label85.TabIndex = 242;
            label85.Text = "Kalib prüfen 114,125 [Ohm]:";
            // 
            // num_RDT_kali_prf_03
            // 
            num_RDT_kali_prf_03.DecimalPlaces = 3;
            num_RDT_kali_prf_03.Location = new System.Drawing.Point(183, 660);
            num_RDT_kali_prf_03.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RDT_kali_prf_03.Name = "num_RDT_kali_prf_03";
            num_RDT_kali_prf_03.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_03.TabIndex = 243;
            num_RDT_kali_prf_03.Value = new decimal(new int[] { 114125, 0, 0, 196608 });
            // 
            // label86
            // 
            label86.AutoSize = true;
            label86.Location = new System.Drawing.Point(38, 636);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(139, 13);
            label86.TabIndex = 240;
            label86.Text = "Kalib prüfen 3875,49 [Ohm]:";
            // 
            // num_RDT_kali_prf_02
            // 
            num_RDT_kali_prf_02.DecimalPlaces = 3;
            num_RDT_kali_prf_02.Location = new System.Drawing.Point(183, 634);
            num_RDT_kali_prf_02.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            num_RDT_kali_prf_02.Name = "num_RDT_kali_prf_02";
            num_RDT_kali_prf_02.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_02.TabIndex = 241;
            num_RDT_kali_prf_02.Value = new decimal(new int[] { 387549, 0, 0, 131072 });
            // 
            // label87
            // 
            label87.AutoSize = true;
            label87.Location = new System.Drawing.Point(44, 610);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(133, 13);
            label87.TabIndex = 238;
            label87.Text = "Kalib prüfen 228,25 [Ohm]:";
            // 
            // num_RDT_kali_prf_01
            // 
            num_RDT_kali_prf_01.DecimalPlaces = 3;
            num_RDT_kali_prf_01.Location = new System.Drawing.Point(183, 608);
            num_RDT_kali_prf_01.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RDT_kali_prf_01.Name = "num_RDT_kali_prf_01";
            num_RDT_kali_prf_01.Size = new System.Drawing.Size(77, 20);
            num_RDT_kali_prf_01.TabIndex = 239;
            num_RDT_kali_prf_01.Value = new decimal(new int[] { 22825, 0, 0, 131072 });
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Location = new System.Drawing.Point(77, 574);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(100, 13);
            label76.TabIndex = 236;
            label76.Text = "Aux Kali 100 [Ohm]:";
            // 
            // num_RTD_kali_aux_100
            // 
            num_RTD_kali_aux_100.DecimalPlaces = 3;
            num_RTD_kali_aux_100.Location = new System.Drawing.Point(183, 572);
            num_RTD_kali_aux_100.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RTD_kali_aux_100.Name = "num_RTD_kali_aux_100";
            num_RTD_kali_aux_100.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_aux_100.TabIndex = 237;
            num_RTD_kali_aux_100.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.Location = new System.Drawing.Point(57, 548);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(120, 13);
            label74.TabIndex = 234;
            label74.Text = "P100K Kalib 145 [Ohm]:";
            // 
            // num_RTD_kali_p100K_145
            // 
            num_RTD_kali_p100K_145.DecimalPlaces = 3;
            num_RTD_kali_p100K_145.Location = new System.Drawing.Point(183, 546);
            num_RTD_kali_p100K_145.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RTD_kali_p100K_145.Name = "num_RTD_kali_p100K_145";
            num_RTD_kali_p100K_145.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p100K_145.TabIndex = 235;
            num_RTD_kali_p100K_145.Value = new decimal(new int[] { 145, 0, 0, 0 });
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(63, 522);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(114, 13);
            label75.TabIndex = 232;
            label75.Text = "P100K Kalib 55 [Ohm]:";
            // 
            // num_RTD_kali_p100K_55
            // 
            num_RTD_kali_p100K_55.DecimalPlaces = 3;
            num_RTD_kali_p100K_55.Location = new System.Drawing.Point(183, 520);
            num_RTD_kali_p100K_55.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RTD_kali_p100K_55.Name = "num_RTD_kali_p100K_55";
            num_RTD_kali_p100K_55.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p100K_55.TabIndex = 233;
            num_RTD_kali_p100K_55.Value = new decimal(new int[] { 55, 0, 0, 0 });
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Location = new System.Drawing.Point(64, 496);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(113, 13);
            label72.TabIndex = 230;
            label72.Text = "P100 Kalib 380 [Ohm]:";
            // 
            // num_RTD_kali_p100_380
            // 
            num_RTD_kali_p100_380.DecimalPlaces = 3;
            num_RTD_kali_p100_380.Location = new System.Drawing.Point(183, 494);
            num_RTD_kali_p100_380.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RTD_kali_p100_380.Name = "num_RTD_kali_p100_380";
            num_RTD_kali_p100_380.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p100_380.TabIndex = 231;
            num_RTD_kali_p100_380.Value = new decimal(new int[] { 380, 0, 0, 0 });
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.Location = new System.Drawing.Point(70, 470);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(107, 13);
            label73.TabIndex = 228;
            label73.Text = "P100 Kalib 20 [Ohm]:";
            // 
            // num_RTD_kali_p100_20
            // 
            num_RTD_kali_p100_20.DecimalPlaces = 3;
            num_RTD_kali_p100_20.Location = new System.Drawing.Point(183, 468);
            num_RTD_kali_p100_20.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RTD_kali_p100_20.Name = "num_RTD_kali_p100_20";
            num_RTD_kali_p100_20.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p100_20.TabIndex = 229;
            num_RTD_kali_p100_20.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(64, 446);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(113, 13);
            label70.TabIndex = 226;
            label70.Text = "P200 Kalib 760 [Ohm]:";
            // 
            // num_RTD_kali_p200_760
            // 
            num_RTD_kali_p200_760.DecimalPlaces = 3;
            num_RTD_kali_p200_760.Location = new System.Drawing.Point(183, 444);
            num_RTD_kali_p200_760.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_RTD_kali_p200_760.Name = "num_RTD_kali_p200_760";
            num_RTD_kali_p200_760.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p200_760.TabIndex = 227;
            num_RTD_kali_p200_760.Value = new decimal(new int[] { 760, 0, 0, 0 });
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(70, 420);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(107, 13);
            label71.TabIndex = 224;
            label71.Text = "P200 Kalib 40 [Ohm]:";
            // 
            // num_RTD_kali_p200_40
            // 
            num_RTD_kali_p200_40.DecimalPlaces = 3;
            num_RTD_kali_p200_40.Location = new System.Drawing.Point(183, 418);
            num_RTD_kali_p200_40.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RTD_kali_p200_40.Name = "num_RTD_kali_p200_40";
            num_RTD_kali_p200_40.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p200_40.TabIndex = 225;
            num_RTD_kali_p200_40.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(58, 394);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(119, 13);
            label68.TabIndex = 222;
            label68.Text = "P500 Kalib 1900 [Ohm]:";
            // 
            // num_RTD_kali_p500_1900
            // 
            num_RTD_kali_p500_1900.DecimalPlaces = 3;
            num_RTD_kali_p500_1900.Location = new System.Drawing.Point(183, 392);
            num_RTD_kali_p500_1900.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
            num_RTD_kali_p500_1900.Name = "num_RTD_kali_p500_1900";
            num_RTD_kali_p500_1900.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p500_1900.TabIndex = 223;
            num_RTD_kali_p500_1900.Value = new decimal(new int[] { 1900, 0, 0, 0 });
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(64, 368);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(113, 13);
            label69.TabIndex = 220;
            label69.Text = "P500 Kalib 100 [Ohm]:";
            // 
            // num_RTD_kali_p500_100
            // 
            num_RTD_kali_p500_100.DecimalPlaces = 3;
            num_RTD_kali_p500_100.Location = new System.Drawing.Point(183, 366);
            num_RTD_kali_p500_100.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RTD_kali_p500_100.Name = "num_RTD_kali_p500_100";
            num_RTD_kali_p500_100.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p500_100.TabIndex = 221;
            num_RTD_kali_p500_100.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(52, 342);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(125, 13);
            label66.TabIndex = 218;
            label66.Text = "P1000 Kalib 3800 [Ohm]:";
            // 
            // num_RTD_kali_p1000_3800
            // 
            num_RTD_kali_p1000_3800.DecimalPlaces = 3;
            num_RTD_kali_p1000_3800.Location = new System.Drawing.Point(183, 340);
            num_RTD_kali_p1000_3800.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            num_RTD_kali_p1000_3800.Name = "num_RTD_kali_p1000_3800";
            num_RTD_kali_p1000_3800.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p1000_3800.TabIndex = 219;
            num_RTD_kali_p1000_3800.Value = new decimal(new int[] { 3800, 0, 0, 0 });
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(58, 316);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(119, 13);
            label67.TabIndex = 216;
            label67.Text = "P1000 Kalib 200 [Ohm]:";
            // 
            // num_RTD_kali_p1000_200
            // 
            num_RTD_kali_p1000_200.DecimalPlaces = 3;
            num_RTD_kali_p1000_200.Location = new System.Drawing.Point(183, 314);
            num_RTD_kali_p1000_200.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RTD_kali_p1000_200.Name = "num_RTD_kali_p1000_200";
            num_RTD_kali_p1000_200.Size = new System.Drawing.Size(77, 20);
            num_RTD_kali_p1000_200.TabIndex = 217;
            num_RTD_kali_p1000_200.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // num_RTD_spannung_Pin2_2
            // 
            num_RTD_spannung_Pin2_2.DecimalPlaces = 3;
            num_RTD_spannung_Pin2_2.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_RTD_spannung_Pin2_2.Location = new System.Drawing.Point(183, 278);
            num_RTD_spannung_Pin2_2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            num_RTD_spannung_Pin2_2.Name = "num_RTD_spannung_Pin2_2";
            num_RTD_spannung_Pin2_2.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung_Pin2_2.TabIndex = 215;
            num_RTD_spannung_Pin2_2.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Enabled = false;
            label60.Location = new System.Drawing.Point(2, 280);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(175, 13);
            label60.TabIndex = 214;
            label60.Text = "Steuerspannung PIN2 Master 2 [V]:";
            // 
            // num_RTD_spannung_Pin2_1
            // 
            num_RTD_spannung_Pin2_1.DecimalPlaces = 3;
            num_RTD_spannung_Pin2_1.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_RTD_spannung_Pin2_1.Location = new System.Drawing.Point(183, 252);
            num_RTD_spannung_Pin2_1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            num_RTD_spannung_Pin2_1.Name = "num_RTD_spannung_Pin2_1";
            num_RTD_spannung_Pin2_1.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung_Pin2_1.TabIndex = 213;
            num_RTD_spannung_Pin2_1.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Enabled = false;
            label61.Location = new System.Drawing.Point(2, 254);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(175, 13);
            label61.TabIndex = 212;
            label61.Text = "Steuerspannung PIN2 Master 1 [V]:";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(29, 218);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(148, 13);
            label62.TabIndex = 210;
            label62.Text = "Modul Testspannung 29V [V]:";
            // 
            // num_RTD_spannung_29V
            // 
            num_RTD_spannung_29V.DecimalPlaces = 3;
            num_RTD_spannung_29V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_spannung_29V.Location = new System.Drawing.Point(183, 216);
            num_RTD_spannung_29V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_RTD_spannung_29V.Name = "num_RTD_spannung_29V";
            num_RTD_spannung_29V.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung_29V.TabIndex = 211;
            num_RTD_spannung_29V.Value = new decimal(new int[] { 29, 0, 0, 0 });
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(29, 192);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(148, 13);
            label63.TabIndex = 208;
            label63.Text = "Modul Testspannung 31V [V]:";
            // 
            // num_RTD_spannung_31V
            // 
            num_RTD_spannung_31V.DecimalPlaces = 3;
            num_RTD_spannung_31V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_spannung_31V.Location = new System.Drawing.Point(183, 190);
            num_RTD_spannung_31V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_RTD_spannung_31V.Name = "num_RTD_spannung_31V";
            num_RTD_spannung_31V.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung_31V.TabIndex = 209;
            num_RTD_spannung_31V.Value = new decimal(new int[] { 31, 0, 0, 0 });
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(29, 166);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(148, 13);
            label64.TabIndex = 206;
            label64.Text = "Modul Testspannung 19V [V]:";
            // 
            // num_RTD_spannung_19V
            // 
            num_RTD_spannung_19V.DecimalPlaces = 3;
            num_RTD_spannung_19V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_spannung_19V.Location = new System.Drawing.Point(183, 164);
            num_RTD_spannung_19V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_RTD_spannung_19V.Name = "num_RTD_spannung_19V";
            num_RTD_spannung_19V.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung_19V.TabIndex = 207;
            num_RTD_spannung_19V.Value = new decimal(new int[] { 19, 0, 0, 0 });
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(29, 140);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(148, 13);
            label65.TabIndex = 204;
            label65.Text = "Modul Testspannung 17V [V]:";
            // 
            // num_RTD_spannung_17V
            // 
            num_RTD_spannung_17V.DecimalPlaces = 3;
            num_RTD_spannung_17V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_spannung_17V.Location = new System.Drawing.Point(183, 138);
            num_RTD_spannung_17V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_RTD_spannung_17V.Name = "num_RTD_spannung_17V";
            num_RTD_spannung_17V.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung_17V.TabIndex = 205;
            num_RTD_spannung_17V.Value = new decimal(new int[] { 17, 0, 0, 0 });
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(85, 105);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(92, 13);
            label59.TabIndex = 194;
            label59.Text = "P100 50°C [Ohm]:";
            // 
            // num_RTD_pt100_50
            // 
            num_RTD_pt100_50.DecimalPlaces = 3;
            num_RTD_pt100_50.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_pt100_50.Location = new System.Drawing.Point(183, 103);
            num_RTD_pt100_50.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_RTD_pt100_50.Name = "num_RTD_pt100_50";
            num_RTD_pt100_50.Size = new System.Drawing.Size(77, 20);
            num_RTD_pt100_50.TabIndex = 195;
            num_RTD_pt100_50.Value = new decimal(new int[] { 119397, 0, 0, 196608 });
            // 
            // num_RTD_strom
            // 
            num_RTD_strom.DecimalPlaces = 3;
            num_RTD_strom.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_strom.Location = new System.Drawing.Point(183, 15);
            num_RTD_strom.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            num_RTD_strom.Name = "num_RTD_strom";
            num_RTD_strom.Size = new System.Drawing.Size(77, 20);
            num_RTD_strom.TabIndex = 189;
            num_RTD_strom.Value = new decimal(new int[] { 500, 0, 0, 196608 });
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(92, 17);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(85, 13);
            label56.TabIndex = 188;
            label56.Text = "Modul Strom [A]:";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(70, 43);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(107, 13);
            label57.TabIndex = 190;
            label57.Text = "Modul Spannung [V]:";
            // 
            // num_RTD_spannung
            // 
            num_RTD_spannung.DecimalPlaces = 3;
            num_RTD_spannung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_spannung.Location = new System.Drawing.Point(183, 41);
            num_RTD_spannung.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            num_RTD_spannung.Name = "num_RTD_spannung";
            num_RTD_spannung.Size = new System.Drawing.Size(77, 20);
            num_RTD_spannung.TabIndex = 191;
            num_RTD_spannung.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new System.Drawing.Point(46, 69);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(131, 13);
            label58.TabIndex = 192;
            label58.Text = "Modul Unterspannung [V]:";
            // 
            // num_RTD_unterspanung
            // 
            num_RTD_unterspanung.DecimalPlaces = 3;
            num_RTD_unterspanung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_RTD_unterspanung.Location = new System.Drawing.Point(183, 67);
            num_RTD_unterspanung.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_RTD_unterspanung.Name = "num_RTD_unterspanung";
            num_RTD_unterspanung.Size = new System.Drawing.Size(77, 20);
            num_RTD_unterspanung.TabIndex = 193;
            num_RTD_unterspanung.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_RDT_gain_korrektur
            // 
            num_RDT_gain_korrektur.DecimalPlaces = 8;
            num_RDT_gain_korrektur.Location = new System.Drawing.Point(183, 1021);
            num_RDT_gain_korrektur.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            num_RDT_gain_korrektur.Name = "num_RDT_gain_korrektur";
            num_RDT_gain_korrektur.Size = new System.Drawing.Size(77, 20);
            num_RDT_gain_korrektur.TabIndex = 267;
            // 
            // label96
            // 
            label96.AutoSize = true;
            label96.Location = new System.Drawing.Point(65, 1023);
            label96.Name = "label96";
            label96.Size = new System.Drawing.Size(109, 13);
            label96.TabIndex = 266;
            label96.Text = "GAIN_Korrekturfaktor";
            // 
            // chk_rd_abgleich_default
            // 
            chk_rd_abgleich_default.AutoSize = true;
            chk_rd_abgleich_default.Location = new System.Drawing.Point(183, 998);
            chk_rd_abgleich_default.Name = "chk_rd_abgleich_default";
            chk_rd_abgleich_default.Size = new System.Drawing.Size(15, 14);
            chk_rd_abgleich_default.TabIndex = 268;
            chk_rd_abgleich_default.UseVisualStyleBackColor = true;
            // 
            // label97
            // 
            label97.AutoSize = true;
            label97.Location = new System.Drawing.Point(38, 999);
            label97.Name = "label97";
            label97.Size = new System.Drawing.Size(136, 13);
            label97.TabIndex = 269;
            label97.Text = "Abgleich mit Default-Werte:";
            // 
            // tabPage6
            // 
            tabPage6.AutoScroll = true;
            tabPage6.Controls.Add(num_TH_aux_mw_count);
            tabPage6.Controls.Add(label91);
            tabPage6.Controls.Add(label92);
            tabPage6.Controls.Add(num_TH_aux_mw_time);
            tabPage6.Controls.Add(label50);
            tabPage6.Controls.Add(num_TH_kali_prf_06);
            tabPage6.Controls.Add(label51);
            tabPage6.Controls.Add(num_TH_kali_prf_05);
            tabPage6.Controls.Add(label52);
            tabPage6.Controls.Add(num_TH_kali_prf_04);
            tabPage6.Controls.Add(label53);
            tabPage6.Controls.Add(num_TH_kali_prf_02);
            tabPage6.Controls.Add(label54);
            tabPage6.Controls.Add(num_TH_kali_prf_03);
            tabPage6.Controls.Add(label55);
            tabPage6.Controls.Add(num_TH_kali_prf_01);
            tabPage6.Controls.Add(label49);
            tabPage6.Controls.Add(num_TH_kali_sp_4);
            tabPage6.Controls.Add(label48);
            tabPage6.Controls.Add(num_TH_kali_sp_3);
            tabPage6.Controls.Add(label47);
            tabPage6.Controls.Add(num_TH_kali_sp_2);
            tabPage6.Controls.Add(label46);
            tabPage6.Controls.Add(num_TH_kali_p1000_1300);
            tabPage6.Controls.Add(label43);
            tabPage6.Controls.Add(num_TH_kali_sp_1);
            tabPage6.Controls.Add(label45);
            tabPage6.Controls.Add(num_TH_kali_p1000_100);
            tabPage6.Controls.Add(num_TH_spannung_Pin2_2);
            tabPage6.Controls.Add(label41);
            tabPage6.Controls.Add(num_TH_spannung_Pin2_1);
            tabPage6.Controls.Add(label42);
            tabPage6.Controls.Add(label44);
            tabPage6.Controls.Add(num_TH_spannung_29V);
            tabPage6.Controls.Add(label40);
            tabPage6.Controls.Add(num_TH_spannung_31V);
            tabPage6.Controls.Add(label39);
            tabPage6.Controls.Add(num_TH_spannung_19V);
            tabPage6.Controls.Add(label38);
            tabPage6.Controls.Add(num_TH_spannung_17V);
            tabPage6.Controls.Add(label37);
            tabPage6.Controls.Add(num_TH_thermo_k500);
            tabPage6.Controls.Add(label36);
            tabPage6.Controls.Add(num_TH_pt100_50);
            tabPage6.Controls.Add(num_TH_strom);
            tabPage6.Controls.Add(label33);
            tabPage6.Controls.Add(label34);
            tabPage6.Controls.Add(num_TH_spannung);
            tabPage6.Controls.Add(label35);
            tabPage6.Controls.Add(num_TH_unterspanung);
            tabPage6.Location = new System.Drawing.Point(4, 22);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new System.Windows.Forms.Padding(3);
            tabPage6.Size = new System.Drawing.Size(286, 440);
            tabPage6.TabIndex = 3;
            tabPage6.Text = "TH";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // num_TH_aux_mw_count
            // 
            num_TH_aux_mw_count.Location = new System.Drawing.Point(187, 671);
            num_TH_aux_mw_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_TH_aux_mw_count.Name = "num_TH_aux_mw_count";
            num_TH_aux_mw_count.Size = new System.Drawing.Size(77, 20);
            num_TH_aux_mw_count.TabIndex = 269;
            num_TH_aux_mw_count.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label91
            // 
            label91.AutoSize = true;
            label91.Location = new System.Drawing.Point(63, 673);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(118, 13);
            label91.TabIndex = 268;
            label91.Text = "AUX_ADC MW Anzahl:";
            // 
            // label92
            // 
            label92.AutoSize = true;
            label92.Location = new System.Drawing.Point(28, 699);
            label92.Name = "label92";
            label92.Size = new System.Drawing.Size(153, 13);
            label92.TabIndex = 266;
            label92.Text = "AUX_ADC MW Wartezeit [ms]:";
            // 
            // num_TH_aux_mw_time
            // 
            num_TH_aux_mw_time.Location = new System.Drawing.Point(187, 697);
            num_TH_aux_mw_time.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_TH_aux_mw_time.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            num_TH_aux_mw_time.Name = "num_TH_aux_mw_time";
            num_TH_aux_mw_time.Size = new System.Drawing.Size(77, 20);
            num_TH_aux_mw_time.TabIndex = 267;
            num_TH_aux_mw_time.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(38, 638);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(143, 13);
            label50.TabIndex = 226;
            label50.Text = " Kalib prüfen 21,003mv [mV]:";
            // 
            // num_TH_kali_prf_06
            // 
            num_TH_kali_prf_06.DecimalPlaces = 3;
            num_TH_kali_prf_06.Location = new System.Drawing.Point(187, 636);
            num_TH_kali_prf_06.Name = "num_TH_kali_prf_06";
            num_TH_kali_prf_06.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_prf_06.TabIndex = 227;
            num_TH_kali_prf_06.Value = new decimal(new int[] { 21003, 0, 0, 196608 });
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(41, 612);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(140, 13);
            label51.TabIndex = 224;
            label51.Text = " Kalib prüfen -0,208mv [mV]:";
            // 
            // num_TH_kali_prf_05
            // 
            num_TH_kali_prf_05.DecimalPlaces = 3;
            num_TH_kali_prf_05.Location = new System.Drawing.Point(187, 610);
            num_TH_kali_prf_05.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            num_TH_kali_prf_05.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            num_TH_kali_prf_05.Name = "num_TH_kali_prf_05";
            num_TH_kali_prf_05.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_prf_05.TabIndex = 225;
            num_TH_kali_prf_05.Value = new decimal(new int[] { 208, 0, 0, -2147287040 });
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(38, 586);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(143, 13);
            label52.TabIndex = 222;
            label52.Text = " Kalib prüfen 75,621mv [mV]:";
            // 
            // num_TH_kali_prf_04
            // 
            num_TH_kali_prf_04.DecimalPlaces = 3;
            num_TH_kali_prf_04.Location = new System.Drawing.Point(187, 584);
            num_TH_kali_prf_04.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            num_TH_kali_prf_04.Name = "num_TH_kali_prf_04";
            num_TH_kali_prf_04.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_prf_04.TabIndex = 223;
            num_TH_kali_prf_04.Value = new decimal(new int[] { 75621, 0, 0, 196608 });
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(42, 534);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(139, 13);
            label53.TabIndex = 220;
            label53.Text = "Kalib prüfen 134,707 [Ohm]:";
            // 
            // num_TH_kali_prf_02
            // 
            num_TH_kali_prf_02.DecimalPlaces = 3;
            num_TH_kali_prf_02.Location = new System.Drawing.Point(187, 532);
            num_TH_kali_prf_02.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_TH_kali_prf_02.Name = "num_TH_kali_prf_02";
            num_TH_kali_prf_02.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_prf_02.TabIndex = 221;
            num_TH_kali_prf_02.Value = new decimal(new int[] { 134707, 0, 0, 196608 });
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(41, 560);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(140, 13);
            label54.TabIndex = 218;
            label54.Text = " Kalib prüfen -8,561mv [mV]:";
            // 
            // num_TH_kali_prf_03
            // 
            num_TH_kali_prf_03.DecimalPlaces = 3;
            num_TH_kali_prf_03.Location = new System.Drawing.Point(187, 558);
            num_TH_kali_prf_03.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            num_TH_kali_prf_03.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            num_TH_kali_prf_03.Name = "num_TH_kali_prf_03";
            num_TH_kali_prf_03.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_prf_03.TabIndex = 219;
            num_TH_kali_prf_03.Value = new decimal(new int[] { 8561, 0, 0, -2147287040 });
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(48, 508);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(133, 13);
            label55.TabIndex = 216;
            label55.Text = "Kalib prüfen 88,222 [Ohm]:";
            // 
            // num_TH_kali_prf_01
            // 
            num_TH_kali_prf_01.DecimalPlaces = 3;
            num_TH_kali_prf_01.Location = new System.Drawing.Point(187, 506);
            num_TH_kali_prf_01.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_TH_kali_prf_01.Name = "num_TH_kali_prf_01";
            num_TH_kali_prf_01.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_prf_01.TabIndex = 217;
            num_TH_kali_prf_01.Value = new decimal(new int[] { 88222, 0, 0, 196608 });
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(34, 473);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(147, 13);
            label49.TabIndex = 214;
            label49.Text = "Spannung 4 Kalib 20mv [mV]:";
            // 
            // num_TH_kali_sp_4
            // 
            num_TH_kali_sp_4.DecimalPlaces = 3;
            num_TH_kali_sp_4.Location = new System.Drawing.Point(187, 471);
            num_TH_kali_sp_4.Name = "num_TH_kali_sp_4";
            num_TH_kali_sp_4.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_sp_4.TabIndex = 215;
            num_TH_kali_sp_4.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(31, 447);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(150, 13);
            label48.TabIndex = 212;
            label48.Text = "Spannung 3 Kalib -20mv [mV]:";
            label48.Click += label48_Click;
            // 
            // num_TH_kali_sp_3
            // 
            num_TH_kali_sp_3.DecimalPlaces = 3;
            num_TH_kali_sp_3.Location = new System.Drawing.Point(187, 445);
            num_TH_kali_sp_3.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            num_TH_kali_sp_3.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            num_TH_kali_sp_3.Name = "num_TH_kali_sp_3";
            num_TH_kali_sp_3.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_sp_3.TabIndex = 213;
            num_TH_kali_sp_3.Value = new decimal(new int[] { 20, 0, 0, -2147483648 });
            num_TH_kali_sp_3.ValueChanged += numericUpDown3_ValueChanged;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(34, 421);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(147, 13);
            label47.TabIndex = 210;
            label47.Text = "Spannung 2 Kalib 75mv [mV]:";
            // 
            // num_TH_kali_sp_2
            // 
            num_TH_kali_sp_2.DecimalPlaces = 3;
            num_TH_kali_sp_2.Location = new System.Drawing.Point(187, 419);
            num_TH_kali_sp_2.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            num_TH_kali_sp_2.Name = "num_TH_kali_sp_2";
            num_TH_kali_sp_2.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_sp_2.TabIndex = 211;
            num_TH_kali_sp_2.Value = new decimal(new int[] { 75, 0, 0, 0 });
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(56, 369);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(125, 13);
            label46.TabIndex = 208;
            label46.Text = "P1000 Kalib 1300 [Ohm]:";
            // 
            // num_TH_kali_p1000_1300
            // 
            num_TH_kali_p1000_1300.DecimalPlaces = 3;
            num_TH_kali_p1000_1300.Location = new System.Drawing.Point(187, 367);
            num_TH_kali_p1000_1300.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            num_TH_kali_p1000_1300.Name = "num_TH_kali_p1000_1300";
            num_TH_kali_p1000_1300.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_p1000_1300.TabIndex = 209;
            num_TH_kali_p1000_1300.Value = new decimal(new int[] { 1300, 0, 0, 0 });
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(37, 395);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(144, 13);
            label43.TabIndex = 206;
            label43.Text = "Spannung 1 Kalib -8mv [mV]:";
            // 
            // num_TH_kali_sp_1
            // 
            num_TH_kali_sp_1.DecimalPlaces = 3;
            num_TH_kali_sp_1.Location = new System.Drawing.Point(187, 393);
            num_TH_kali_sp_1.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            num_TH_kali_sp_1.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            num_TH_kali_sp_1.Name = "num_TH_kali_sp_1";
            num_TH_kali_sp_1.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_sp_1.TabIndex = 207;
            num_TH_kali_sp_1.Value = new decimal(new int[] { 8, 0, 0, -2147483648 });
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(62, 343);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(119, 13);
            label45.TabIndex = 204;
            label45.Text = "P1000 Kalib 100 [Ohm]:";
            // 
            // num_TH_kali_p1000_100
            // 
            num_TH_kali_p1000_100.DecimalPlaces = 3;
            num_TH_kali_p1000_100.Location = new System.Drawing.Point(187, 341);
            num_TH_kali_p1000_100.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_TH_kali_p1000_100.Name = "num_TH_kali_p1000_100";
            num_TH_kali_p1000_100.Size = new System.Drawing.Size(77, 20);
            num_TH_kali_p1000_100.TabIndex = 205;
            num_TH_kali_p1000_100.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // num_TH_spannung_Pin2_2
            // 
            num_TH_spannung_Pin2_2.DecimalPlaces = 3;
            num_TH_spannung_Pin2_2.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_TH_spannung_Pin2_2.Location = new System.Drawing.Point(187, 303);
            num_TH_spannung_Pin2_2.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            num_TH_spannung_Pin2_2.Name = "num_TH_spannung_Pin2_2";
            num_TH_spannung_Pin2_2.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung_Pin2_2.TabIndex = 203;
            num_TH_spannung_Pin2_2.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Enabled = false;
            label41.Location = new System.Drawing.Point(6, 305);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(175, 13);
            label41.TabIndex = 202;
            label41.Text = "Steuerspannung PIN2 Master 2 [V]:";
            // 
            // num_TH_spannung_Pin2_1
            // 
            num_TH_spannung_Pin2_1.DecimalPlaces = 3;
            num_TH_spannung_Pin2_1.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_TH_spannung_Pin2_1.Location = new System.Drawing.Point(187, 277);
            num_TH_spannung_Pin2_1.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            num_TH_spannung_Pin2_1.Name = "num_TH_spannung_Pin2_1";
            num_TH_spannung_Pin2_1.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung_Pin2_1.TabIndex = 201;
            num_TH_spannung_Pin2_1.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Enabled = false;
            label42.Location = new System.Drawing.Point(6, 279);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(175, 13);
            label42.TabIndex = 200;
            label42.Text = "Steuerspannung PIN2 Master 1 [V]:";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(33, 243);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(148, 13);
            label44.TabIndex = 198;
            label44.Text = "Modul Testspannung 29V [V]:";
            // 
            // num_TH_spannung_29V
            // 
            num_TH_spannung_29V.DecimalPlaces = 3;
            num_TH_spannung_29V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_spannung_29V.Location = new System.Drawing.Point(187, 241);
            num_TH_spannung_29V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_TH_spannung_29V.Name = "num_TH_spannung_29V";
            num_TH_spannung_29V.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung_29V.TabIndex = 199;
            num_TH_spannung_29V.Value = new decimal(new int[] { 29, 0, 0, 0 });
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(33, 217);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(148, 13);
            label40.TabIndex = 196;
            label40.Text = "Modul Testspannung 31V [V]:";
            // 
            // num_TH_spannung_31V
            // 
            num_TH_spannung_31V.DecimalPlaces = 3;
            num_TH_spannung_31V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_spannung_31V.Location = new System.Drawing.Point(187, 215);
            num_TH_spannung_31V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_TH_spannung_31V.Name = "num_TH_spannung_31V";
            num_TH_spannung_31V.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung_31V.TabIndex = 197;
            num_TH_spannung_31V.Value = new decimal(new int[] { 31, 0, 0, 0 });
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(33, 191);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(148, 13);
            label39.TabIndex = 194;
            label39.Text = "Modul Testspannung 19V [V]:";
            // 
            // num_TH_spannung_19V
            // 
            num_TH_spannung_19V.DecimalPlaces = 3;
            num_TH_spannung_19V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_spannung_19V.Location = new System.Drawing.Point(187, 189);
            num_TH_spannung_19V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_TH_spannung_19V.Name = "num_TH_spannung_19V";
            num_TH_spannung_19V.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung_19V.TabIndex = 195;
            num_TH_spannung_19V.Value = new decimal(new int[] { 19, 0, 0, 0 });
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(33, 165);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(148, 13);
            label38.TabIndex = 192;
            label38.Text = "Modul Testspannung 17V [V]:";
            // 
            // num_TH_spannung_17V
            // 
            num_TH_spannung_17V.DecimalPlaces = 3;
            num_TH_spannung_17V.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_spannung_17V.Location = new System.Drawing.Point(187, 163);
            num_TH_spannung_17V.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_TH_spannung_17V.Name = "num_TH_spannung_17V";
            num_TH_spannung_17V.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung_17V.TabIndex = 193;
            num_TH_spannung_17V.Value = new decimal(new int[] { 17, 0, 0, 0 });
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(35, 130);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(146, 13);
            label37.TabIndex = 190;
            label37.Text = "Thermoelement K500°C [mV]:";
            // 
            // num_TH_thermo_k500
            // 
            num_TH_thermo_k500.DecimalPlaces = 3;
            num_TH_thermo_k500.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_thermo_k500.Location = new System.Drawing.Point(187, 128);
            num_TH_thermo_k500.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_TH_thermo_k500.Name = "num_TH_thermo_k500";
            num_TH_thermo_k500.Size = new System.Drawing.Size(77, 20);
            num_TH_thermo_k500.TabIndex = 191;
            num_TH_thermo_k500.Value = new decimal(new int[] { 20644, 0, 0, 196608 });
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(89, 104);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(92, 13);
            label36.TabIndex = 188;
            label36.Text = "P100 50°C [Ohm]:";
            // 
            // num_TH_pt100_50
            // 
            num_TH_pt100_50.DecimalPlaces = 3;
            num_TH_pt100_50.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_pt100_50.Location = new System.Drawing.Point(187, 102);
            num_TH_pt100_50.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_TH_pt100_50.Name = "num_TH_pt100_50";
            num_TH_pt100_50.Size = new System.Drawing.Size(77, 20);
            num_TH_pt100_50.TabIndex = 189;
            num_TH_pt100_50.Value = new decimal(new int[] { 119397, 0, 0, 196608 });
            // 
            // num_TH_strom
            // 
            num_TH_strom.DecimalPlaces = 3;
            num_TH_strom.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_strom.Location = new System.Drawing.Point(187, 15);
            num_TH_strom.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            num_TH_strom.Name = "num_TH_strom";
            num_TH_strom.Size = new System.Drawing.Size(77, 20);
            num_TH_strom.TabIndex = 183;
            num_TH_strom.Value = new decimal(new int[] { 500, 0, 0, 196608 });
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(96, 17);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(85, 13);
            label33.TabIndex = 182;
            label33.Text = "Modul Strom [A]:";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(74, 43);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(107, 13);
            label34.TabIndex = 184;
            label34.Text = "Modul Spannung [V]:";
            // 
            // num_TH_spannung
            // 
            num_TH_spannung.DecimalPlaces = 3;
            num_TH_spannung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_spannung.Location = new System.Drawing.Point(187, 41);
            num_TH_spannung.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            num_TH_spannung.Name = "num_TH_spannung";
            num_TH_spannung.Size = new System.Drawing.Size(77, 20);
            num_TH_spannung.TabIndex = 185;
            num_TH_spannung.Value = new decimal(new int[] { 24, 0, 0, 0 });
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(50, 69);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(131, 13);
            label35.TabIndex = 186;
            label35.Text = "Modul Unterspannung [V]:";
            // 
            // num_TH_unterspanung
            // 
            num_TH_unterspanung.DecimalPlaces = 3;
            num_TH_unterspanung.Increment = new decimal(new int[] { 50, 0, 0, 196608 });
            num_TH_unterspanung.Location = new System.Drawing.Point(187, 67);
            num_TH_unterspanung.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            num_TH_unterspanung.Name = "num_TH_unterspanung";
            num_TH_unterspanung.Size = new System.Drawing.Size(77, 20);
            num_TH_unterspanung.TabIndex = 187;
            num_TH_unterspanung.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label95);
            groupBox1.Controls.Add(num_wait_sofreset);
            groupBox1.Controls.Add(label94);
            groupBox1.Controls.Add(num_wait_bereitschaft);
            groupBox1.Controls.Add(label93);
            groupBox1.Controls.Add(num_wait_power_off_on);
            groupBox1.Location = new System.Drawing.Point(13, 487);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(289, 116);
            groupBox1.TabIndex = 197;
            groupBox1.TabStop = false;
            groupBox1.Text = "Reset Modul / Neustart";
            // 
            // label95
            // 
            label95.AutoSize = true;
            label95.Location = new System.Drawing.Point(9, 60);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(143, 13);
            label95.TabIndex = 272;
            label95.Text = "Wartzeit nach Softreset [ms]:";
            label95.Click += label95_Click;
            // 
            // num_wait_sofreset
            // 
            num_wait_sofreset.Location = new System.Drawing.Point(168, 58);
            num_wait_sofreset.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            num_wait_sofreset.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            num_wait_sofreset.Name = "num_wait_sofreset";
            num_wait_sofreset.Size = new System.Drawing.Size(77, 20);
            num_wait_sofreset.TabIndex = 273;
            num_wait_sofreset.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            // 
            // label94
            // 
            label94.AutoSize = true;
            label94.Location = new System.Drawing.Point(9, 86);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(132, 13);
            label94.TabIndex = 270;
            label94.Text = "Wartzeit Modul bereit [ms]:";
            // 
            // num_wait_bereitschaft
            // 
            num_wait_bereitschaft.Location = new System.Drawing.Point(168, 84);
            num_wait_bereitschaft.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            num_wait_bereitschaft.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            num_wait_bereitschaft.Name = "num_wait_bereitschaft";
            num_wait_bereitschaft.Size = new System.Drawing.Size(77, 20);
            num_wait_bereitschaft.TabIndex = 271;
            num_wait_bereitschaft.Value = new decimal(new int[] { 3000, 0, 0, 0 });
            // 
            // label93
            // 
            label93.AutoSize = true;
            label93.Location = new System.Drawing.Point(9, 34);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(152, 13);
            label93.TabIndex = 268;
            label93.Text = "Wartzeit Power Off -> ON [ms]:";
            // 
            // num_wait_power_off_on
            // 
            num_wait_power_off_on.Location = new System.Drawing.Point(168, 32);
            num_wait_power_off_on.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            num_wait_power_off_on.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            num_wait_power_off_on.Name = "num_wait_power_off_on";
            num_wait_power_off_on.Size = new System.Drawing.Size(77, 20);
            num_wait_power_off_on.TabIndex = 269;
            num_wait_power_off_on.Value = new decimal(new int[] { 500, 0, 0, 0 });
            // 
            // frm_edit_pruefkonstanten
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(318, 648);
            Controls.Add(groupBox1);
            Controls.Add(tabControl2);
            Controls.Add(btn_ok);
            Controls.Add(btn_abbrechen);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frm_edit_pruefkonstanten";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Prüfparameter";
            Load += frm_edit_pruefkonstanten_Load;
            ((System.ComponentModel.ISupportInitialize)num_modul_strom).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_modul_spannung).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_ueberspanung).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_sensor_gr_last).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_bootloader_spannung_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_unterspanung).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_sensor_last).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_bootloader_spannung_2).EndInit();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_OUT_r_spann_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_r_strom_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Uebr_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Abgl_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Uebr_r_strom_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_Abgl_r_strom_anz).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_IN_r_spann_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_r_strom_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Uebr_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Abgl_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Uebr_r_strom_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_Abgl_r_strom_anz).EndInit();
            tabControl2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabControl3.ResumeLayout(false);
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_r_spann_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_r_strom_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Uebr_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Abgl_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Uebr_r_strom_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_OUT_SW_Abgl_r_strom_anz).EndInit();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_r_spann_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_r_strom_wait).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Uebr_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Abgl_r_spann_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Uebr_r_strom_anz).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_IN_SW_Abgl_r_strom_anz).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_RDT_aux_mw_count).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_aux_mw_time).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_12).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_11).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_10).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_09).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_08).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_07).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_06).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_05).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_04).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_03).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_02).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_kali_prf_01).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_aux_100).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100K_145).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100K_55).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100_380).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p100_20).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p200_760).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p200_40).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p500_1900).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p500_100).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p1000_3800).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_kali_p1000_200).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_Pin2_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_Pin2_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_29V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_31V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_19V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung_17V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_pt100_50).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_strom).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_spannung).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RTD_unterspanung).EndInit();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_TH_aux_mw_count).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_aux_mw_time).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_06).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_05).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_04).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_02).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_03).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_prf_01).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_4).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_3).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_p1000_1300).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_sp_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_kali_p1000_100).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_Pin2_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_Pin2_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_29V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_31V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_19V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung_17V).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_thermo_k500).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_pt100_50).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_strom).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_spannung).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_TH_unterspanung).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_wait_sofreset).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_wait_bereitschaft).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_wait_power_off_on).EndInit();
            ((System.ComponentModel.ISupportInitialize)num_RDT_gain_korrektur).EndInit();
            ResumeLayout(false);
        }
    }
}
