/*
 * Dialog for editing a set of numeric test constants, each shown in a NumericUpDown control and
 * grouped across nested tab pages, with OK and cancel buttons. It is built from a reference to the
 * main window, which it keeps for later use. When the form loads, lade_konstanten runs to put the
 * constant values into the controls. The cancel path only closes the form and writes nothing back
 * from here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pruefsystem.Editorn
{
    public partial class frm_edit_pruefkonstanten : Form
    {
        /// <summary>
        /// Main window passed in by the creator. It is set in the constructor right after
        /// InitializeComponent, so code that runs once the form is constructed, such as the Load
        /// handler, can rely on it being assigned.
        /// </summary>
        private frm_pruefsystem hauptfenster;
        private Label label1;
        /// <summary>
        /// First of the general constants shown at the top level of the dialog; these controls sit
        /// alongside the OK and cancel buttons declared next.
        /// </summary>
        private NumericUpDown num_modul_strom;
        private Button btn_ok;
        private Button btn_abbrechen;
        private Label label4;
        private NumericUpDown num_modul_spannung;
        private NumericUpDown num_ueberspanung;
        private Label label2;
        private Label label3;
        private NumericUpDown num_sensor_gr_last;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Two separate bootloader voltage controls, numbered _1 and _2, each holding its own
        /// value.
        /// </summary>
        private NumericUpDown num_bootloader_spannung_1;
        private Label label7;
        private Label label8;
        private NumericUpDown num_unterspanung;
        private NumericUpDown num_sensor_last;
        private NumericUpDown num_bootloader_spannung_2;
        /// <summary>
        /// Tab controls and pages that split the many constants into groups; the nested tabControl2
        /// and tabControl3 group related sets of controls further.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        /// <summary>
        /// OUT set: counts (anz) and waits (wait) for current (strom) and voltage (spann). The IN,
        /// OUT_SW and IN_SW sets below repeat the same six-control pattern, so a change to one
        /// set's layout or meaning usually has to be made in all four.
        /// </summary>
        private NumericUpDown num_OUT_Abgl_r_strom_anz;
        private Label label14;
        private NumericUpDown num_OUT_r_spann_wait;
        private NumericUpDown num_OUT_r_strom_wait;
        private NumericUpDown num_OUT_Uebr_r_spann_anz;
        private NumericUpDown num_OUT_Abgl_r_spann_anz;
        private NumericUpDown num_OUT_Uebr_r_strom_anz;
        private NumericUpDown num_IN_r_spann_wait;
        private NumericUpDown num_IN_r_strom_wait;
        private NumericUpDown num_IN_Uebr_r_spann_anz;
        private NumericUpDown num_IN_Abgl_r_spann_anz;
        private NumericUpDown num_IN_Uebr_r_strom_anz;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private NumericUpDown num_IN_Abgl_r_strom_anz;
        private Label label20;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabControl tabControl3;
        private TabPage tabPage7;
        /// <summary>
        /// OUT_SW counterpart of the OUT set, with the same six count and wait controls.
        /// </summary>
        private NumericUpDown num_OUT_SW_r_spann_wait;
        private NumericUpDown num_OUT_SW_r_strom_wait;
        private NumericUpDown num_OUT_SW_Uebr_r_spann_anz;
        private NumericUpDown num_OUT_SW_Abgl_r_spann_anz;
        private NumericUpDown num_OUT_SW_Uebr_r_strom_anz;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private NumericUpDown num_OUT_SW_Abgl_r_strom_anz;
        private Label label26;
        private TabPage tabPage8;
        /// <summary>
        /// IN_SW counterpart, completing the four parallel sets.
        /// </summary>
        private NumericUpDown num_IN_SW_r_spann_wait;
        private NumericUpDown num_IN_SW_r_strom_wait;
        private NumericUpDown num_IN_SW_Uebr_r_spann_anz;
        private NumericUpDown num_IN_SW_Abgl_r_spann_anz;
        private NumericUpDown num_IN_SW_Uebr_r_strom_anz;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private NumericUpDown num_IN_SW_Abgl_r_strom_anz;
        private Label label32;
        /// <summary>
        /// TH group of controls: current, voltage and undervoltage, several fixed voltage points
        /// (17V, 19V, 29V, 31V) and two Pin2 values.
        /// </summary>
        private NumericUpDown num_TH_strom;
        private Label label33;
        private Label label34;
        private NumericUpDown num_TH_spannung;
        private Label label35;
        private NumericUpDown num_TH_unterspanung;
        private Label label37;
        private NumericUpDown num_TH_thermo_k500;
        private Label label36;
        private NumericUpDown num_TH_pt100_50;
        private Label label44;
        private NumericUpDown num_TH_spannung_29V;
        private Label label40;
        private NumericUpDown num_TH_spannung_31V;
        private Label label39;
        private NumericUpDown num_TH_spannung_19V;
        private Label label38;
        private NumericUpDown num_TH_spannung_17V;
        private NumericUpDown num_TH_spannung_Pin2_2;
        private Label label41;
        private NumericUpDown num_TH_spannung_Pin2_1;
        private Label label42;
        private Label label46;
        /// <summary>
        /// TH calibration values: kali_p1000 points, kali_sp_1 to _4 and kali_prf_01 to _06.
        /// </summary>
        private NumericUpDown num_TH_kali_p1000_1300;
        private Label label43;
        private NumericUpDown num_TH_kali_sp_1;
        private Label label45;
        private NumericUpDown num_TH_kali_p1000_100;
        private Label label48;
        private NumericUpDown num_TH_kali_sp_3;
        private Label label47;
        private NumericUpDown num_TH_kali_sp_2;
        private Label label49;
        private NumericUpDown num_TH_kali_sp_4;
        private Label label50;
        private NumericUpDown num_TH_kali_prf_06;
        private Label label51;
        private NumericUpDown num_TH_kali_prf_05;
        private Label label52;
        private NumericUpDown num_TH_kali_prf_04;
        private Label label53;
        private NumericUpDown num_TH_kali_prf_02;
        private Label label54;
        private NumericUpDown num_TH_kali_prf_03;
        private Label label55;
        private NumericUpDown num_TH_kali_prf_01;
        /// <summary>
        /// RTD group, mirroring the TH fields above with its own current, voltage, undervoltage,
        /// voltage points and Pin2 values.
        /// </summary>
        private NumericUpDown num_RTD_spannung_Pin2_2;
        private Label label60;
        private NumericUpDown num_RTD_spannung_Pin2_1;
        private Label label61;
        private Label label62;
        private NumericUpDown num_RTD_spannung_29V;
        private Label label63;
        private NumericUpDown num_RTD_spannung_31V;
        private Label label64;
        private NumericUpDown num_RTD_spannung_19V;
        private Label label65;
        private NumericUpDown num_RTD_spannung_17V;
        private Label label59;
        private NumericUpDown num_RTD_pt100_50;
        private NumericUpDown num_RTD_strom;
        private Label label56;
        private Label label57;
        private NumericUpDown num_RTD_spannung;
        private Label label58;
        private NumericUpDown num_RTD_unterspanung;
        private Label label70;
        /// <summary>
        /// RTD calibration points, paired as low and high values per prefix, for example p200_40
        /// with p200_760 and p1000_200 with p1000_3800.
        /// </summary>
        private NumericUpDown num_RTD_kali_p200_760;
        private Label label71;
        private NumericUpDown num_RTD_kali_p200_40;
        private Label label68;
        private NumericUpDown num_RTD_kali_p500_1900;
        private Label label69;
        private NumericUpDown num_RTD_kali_p500_100;
        private Label label66;
        private NumericUpDown num_RTD_kali_p1000_3800;
        private Label label67;
        private NumericUpDown num_RTD_kali_p1000_200;
        private Label label74;
        private NumericUpDown num_RTD_kali_p100K_145;
        private Label label75;
        private NumericUpDown num_RTD_kali_p100K_55;
        private Label label72;
        private NumericUpDown num_RTD_kali_p100_380;
        private Label label73;
        private NumericUpDown num_RTD_kali_p100_20;
        private Label label76;
        private NumericUpDown num_RTD_kali_aux_100;
        private Label label88;
        /// <summary>
        /// Twelve calibration controls spelled RDT rather than RTD; the spelling must be matched
        /// exactly wherever these fields are referenced.
        /// </summary>
        private NumericUpDown num_RDT_kali_prf_12;
        private Label label77;
        private NumericUpDown num_RDT_kali_prf_11;
        private Label label78;
        private NumericUpDown num_RDT_kali_prf_10;
        private Label label79;
        private NumericUpDown num_RDT_kali_prf_09;
        private Label label80;
        private NumericUpDown num_RDT_kali_prf_08;
        private Label label81;
        private NumericUpDown num_RDT_kali_prf_07;
        private Label label82;
        private NumericUpDown num_RDT_kali_prf_06;
        private Label label83;
        private NumericUpDown num_RDT_kali_prf_05;
        private Label label84;
        private NumericUpDown num_RDT_kali_prf_04;
        private Label label85;
        private NumericUpDown num_RDT_kali_prf_03;
        private Label label86;
        private NumericUpDown num_RDT_kali_prf_02;
        private Label label87;
        private NumericUpDown num_RDT_kali_prf_01;
        /// <summary>
        /// Count and time controls for aux measurement, one pair for RDT and one pair for TH below.
        /// </summary>
        private NumericUpDown num_RDT_aux_mw_count;
        private Label label90;
        private Label label89;
        private NumericUpDown num_RDT_aux_mw_time;
        private NumericUpDown num_TH_aux_mw_count;
        private Label label91;
        private Label label92;
        private NumericUpDown num_TH_aux_mw_time;
        /// <summary>
        /// Group box holding the three wait times (bereitschaft, power_off_on and sofreset).
        /// </summary>
        private GroupBox groupBox1;
        private Label label94;
        private NumericUpDown num_wait_bereitschaft;
        private Label label93;
        private NumericUpDown num_wait_power_off_on;
        private Label label95;
        private NumericUpDown num_wait_sofreset;
        private Label label97;
        /// <summary>
        /// Checkbox for rd_abgleich_default. It is the only boolean setting among the controls;
        /// every other constant is numeric.
        /// </summary>
        private CheckBox chk_rd_abgleich_default;
        /// <summary>
        /// RDT gain correction value, a numeric constant like the rest.
        /// </summary>
        private NumericUpDown num_RDT_gain_korrektur;
        private Label label96;
        /// <summary>
        /// Container field for components, initialised to null here.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Takes the main window so that it stays reachable from this dialog.
        /// </summary>
        public frm_edit_pruefkonstanten(frm_pruefsystem hauptfenster)
        {
            // Called first so that every control field exists before anything else touches the
            // form.
            InitializeComponent();
            this.hauptfenster = hauptfenster;
        }

        /// <summary>
        /// Cancel handler: it closes the dialog and stores nothing, so values edited in the
        /// controls are not saved by this path.
        /// </summary>
        private void btn_abbrechen_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When used as the form's Load handler, this runs once after construction and before the
        /// form is first shown, so the controls are filled before the user sees them.
        /// </summary>
        private void frm_edit_pruefkonstanten_Load(object sender, EventArgs e)
        {            
            // Relies on both the controls created by InitializeComponent and the hauptfenster
            // reference set in the constructor, both of which are in place by the time Load fires.
            lade_konstanten();            
        }
    }
}
