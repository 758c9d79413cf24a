/*
 * Builds one WinForms row panel per test step for editing tolerances: step number, description,
 * resolved parameter text, lower and upper limit, and a duration. The double-based constructor
 * shows the limits in NumericUpDown boxes; the string-based one shows them as text with every 8
 * displayed as x, and set_panel picks the variant by whether both text limits are empty.
 * get_parameter_value resolves a raw parameter string against lines of a parameter file in
 * config_dir. Callers position the panel, fill it with set_values and read it back with
 * get_values, which turns x back into 8; rows flagged empty yield null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

//----------------------------------------------------------------------------------------------------------------------

namespace Pruefsystem.Global
{
    class panel_tolleranz
    {
        /// <summary>
        /// One panel per instance, created in the constructor; set_panel only fills it.
        /// </summary>
        Panel panel;
        string pruefnr;
        string beschreibung;
        string raw_parameter;                       // =Parameter aber in angabe aus config_parameter 
        string text_parameter;                      // =Parameter wie er in der config angezeigt wird
        double min;
        double max;
        string min_wert;
        string max_wert;
        string time;
        /// <summary>
        /// True for placeholder rows and for rows whose set_panel failed; get_values then returns
        /// null.
        /// </summary>
        public bool empty = false;

        Label label_nr = new Label();               // zeigt Prüfschritt an
        Label lbl_beschreib = new Label();          // zeigt Beschreibtung an
        Label lbl_parameter = new Label();          // zeigt Parameter in config angabe an

        NumericUpDown num_min = new NumericUpDown();// untere Toleranzgrenze
        NumericUpDown num_max = new NumericUpDown();// obere Toleranzgrenze

        TextBox txt_min = new TextBox();            // untere variable Toleranzgrenze
        TextBox txt_max = new TextBox();            // obere variable Toleranzgrenze        

        NumericUpDown num_time = new NumericUpDown();// zeichnet die Dauer der Prüfung auf

        /// <summary>
        /// Constructors with arguments replace this. Paths are built by plain concatenation, so the
        /// value must end with a separator.
        /// </summary>
        string config_dir = "C:\\Users\\Pruef_config_P2\\";

        //------------------------------------------------------------------------------------------------------------------    
        // leerer Konstruktor - erstellt keinen Inhalt im Panel
        public panel_tolleranz() 
        {
            // Set before set_panel so that it only sizes the panel and returns, leaving a blank
            // 1130x23 row.
            empty = true;
            panel = new Panel();  
            set_panel();
        }
        // initialisirungskonstruktor - erstellt ein neues Panel
        public panel_tolleranz(string config_dir, string pruefnr, string beschreibung, double min, double max, string time, string raw_parameter)
        {
            empty = false;
            this.config_dir = config_dir;
            // Empty text limits make set_panel choose the numeric controls.
            this.min_wert = ""; 
            this.max_wert = ""; 
            this.beschreibung = beschreibung; 
            this.pruefnr = pruefnr; 
            this.min = min; 
            this.max = max; 
            this.time = time;
            this.raw_parameter = raw_parameter;
            // The parameter file is read here even for an empty raw parameter, so a missing file
            // throws out of the constructor.
            this.text_parameter = get_parameter_value(raw_parameter);
           
            panel = new Panel();
            set_panel();
        }
        // initialisirungskonstruktor - erstellt ein neues Panel
        public panel_tolleranz(string config_dir, string pruefnr, string beschreibung, string min_wert, string max_wert, string time, string raw_parameter)
        {
            empty = false;
            this.config_dir = config_dir;
            // Each 8 is shown as x, so "18" is displayed as "1x"; get_values reverses this. A null
            // limit throws here.
            this.min_wert = min_wert.Replace('8', 'x');     
            this.max_wert = max_wert.Replace('8', 'x');     
            this.beschreibung = beschreibung;            
            this.pruefnr = pruefnr;            
            this.time = time;
            this.raw_parameter = raw_parameter;
            this.text_parameter = get_parameter_value(raw_parameter);

            panel = new Panel();
            set_panel();
        }
        //------------------------------------------------------------------------------------------------------------------
        // Funktion ermittelt anzahl Kommastellen
        private static int GetDecimalPlaceCount(decimal value)
        {
            // Bits 16 to 23 of the fourth GetBits element hold the decimal scale; one is added, so
            // 0.25 (scale 2) gives 3 and 5 gives 1.
            int bits = (decimal.GetBits(value)[3] & 0x00ff0000) >> 0x10;
            bits += 1;
            return bits;
        }
        //------------------------------------------------------------------------------------------------------------------
        // get_parameter_value       
        private string get_parameter_value(string raw_parameter)        
        {            
            String[] paramter_liste = System.IO.File.ReadAllLines(config_dir + "pruef_config_parameter.shsw");
            
            if(raw_parameter == "")
                return "";
            else
            {
                String paramter = "";
                String[] parameter = raw_parameter.Split(':');
                for (int x = 0; x < parameter.Count(); x++)
                {
                    String[] para = parameter[x].Split('*');
                    if(para.Count()>2)
                    {
                        String[] spilt_liste = paramter_liste[Convert.ToInt16(para[1]) + 1].Split(';');
                        paramter = paramter + para[0] + spilt_liste[1] + para[2];
                    }else if (para.Count() > 1)
                    {
                        String[] spilt_liste = paramter_liste[Convert.ToInt16(para[1]) + 1].Split(';');
                        paramter = paramter + para[0] + spilt_liste[1];
                    }
                    else
                        paramter = paramter + para[0];
                }

                return paramter;
            }        
        }
        //------------------------------------------------------------------------------------------------------------------
        public void set_panel()
        {
            try
            {
                // Controls are recreated on each call, and get_values and set_values work on these
                // newest instances.
                label_nr = new Label();                     // zeigt Prüfschritt an
                lbl_beschreib = new Label();                // zeigt Beschreibtung an
                lbl_parameter = new Label();                // zeigt Parameter in config angabe an

                num_min = new NumericUpDown();              // untere Toleranzgrenze
                num_max = new NumericUpDown();              // obere Toleranzgrenze

                txt_min = new TextBox();                    // untere variable Toleranzgrenze
                txt_max = new TextBox();                    // obere variable Toleranzgrenze        

                num_time = new NumericUpDown();             // zeichnet die Dauer der Prüfung auf

                // Fixed row size; the controls sit in columns starting at x = 0, 75, 680, 940,
                // 1010 and 1080.
                panel.Size = new System.Drawing.Size(1130, 23);
                panel.BorderStyle = BorderStyle.None;
                if(empty)
                {
                    return;
                }
                label_nr.Text = pruefnr;
                label_nr.Size = new System.Drawing.Size(70, 16);
                label_nr.Location = new System.Drawing.Point(0, 3);
                lbl_beschreib.Text = beschreibung;
                lbl_beschreib.TextAlign = ContentAlignment.MiddleLeft;
                lbl_beschreib.Size = new System.Drawing.Size(600, 16);
                lbl_beschreib.Location = new System.Drawing.Point(75, 3);
                lbl_parameter.Text = text_parameter;
                lbl_parameter.TextAlign = ContentAlignment.MiddleLeft;
                lbl_parameter.Size = new System.Drawing.Size(250, 16);
                lbl_parameter.Location = new System.Drawing.Point(680, 3);
                panel.Controls.Add(label_nr);
                panel.Controls.Add(lbl_beschreib);
                panel.Controls.Add(lbl_parameter);
                // The string constructor with two empty limits also lands here, with min and max
                // still 0.
                if (max_wert == "" && min_wert == "")
                {
                    double min_wert;
                    // These locals hide the string fields of the same name inside this block and
                    // hold the absolute limits used for the ranges.
                    if (min < 0) min_wert = min * -1; else min_wert = min;

                    double max_wert;
                    if (max < 0) max_wert = max * -1; else max_wert = max;

                    //Bestimmte die Anzahl an Nachkommastelle ermitteln
                    int num_min_decs = GetDecimalPlaceCount(Convert.ToDecimal(min));
                    decimal min_increment = 1;
                    //Dezimalstellen rechnen
                    for (int i = 0; i < num_min_decs; i++)
                        min_increment /= 10;
                    // One more decimal place than the value itself has. For min = -2.5: two
                    // places, increment 0.01, range -250 to 250, value -2.5. A zero limit gets the
                    // range -100 to 100.
                    num_min.DecimalPlaces = num_min_decs;
                    if (min_wert == 0)
                        num_min.Minimum = Convert.ToDecimal(1) * -100;
                    else
                        num_min.Minimum = Convert.ToDecimal(min_wert) * -100;

                    if (min_wert == 0)
                        num_min.Maximum = Convert.ToDecimal(1) * 100;
                    else
                        num_min.Maximum = Convert.ToDecimal(min_wert) * 100;

                    num_min.Increment = min_increment;
                    // Value is set after Minimum and Maximum; the range is 100 times the absolute
                    // limit, so the limit itself always lies inside it.
                    num_min.Value = Convert.ToDecimal(min);
                    num_min.Size = new System.Drawing.Size(60, 13);
                    num_min.Location = new System.Drawing.Point(940, 1);

                    //Bestimmte die Anzahl an Nachkommastelle ermitteln
                    int num_max_decs = GetDecimalPlaceCount(Convert.ToDecimal(max));
                    decimal max_increment = 1;
                    //Dezimalstellen rechnen
                    for (int i = 0; i < num_max_decs; i++)
                        max_increment /= 10;
                    num_max.DecimalPlaces = num_max_decs;
                    if (max_wert == 0)
                        num_max.Minimum = Convert.ToDecimal(1) * -100;
                    else
                        num_max.Minimum = Convert.ToDecimal(max_wert) * -100;
                    
                    if (max_wert == 0)
                        num_max.Maximum = Convert.ToDecimal(1) * 100;
                    else
                        num_max.Maximum = Convert.ToDecimal(max_wert) * 100;

                    num_max.Increment = max_increment;
                    num_max.Value = Convert.ToDecimal(max);
                    num_max.Size = new System.Drawing.Size(60, 13);
                    num_max.Location = new System.Drawing.Point(1010, 1);

                    panel.Controls.Add(num_min);                                //fügt die Nummer in das Panel hinzu
                    panel.Controls.Add(num_max);                                //fügt die Nummer in das Panel hinzu
                }
                else
                {
                    // Text mode leaves num_min and num_max unplaced at their default 0, which
                    // get_values still reports.
                    txt_min.Text = min_wert;                                    
                    txt_min.Size = new System.Drawing.Size(60, 13);
                    txt_min.Location = new System.Drawing.Point(940, 1);
                    txt_min.TextAlign = HorizontalAlignment.Right;
                   
                    txt_max.Text = max_wert;                                    
                    txt_max.Size = new System.Drawing.Size(60, 13);
                    txt_max.Location = new System.Drawing.Point(1010, 1);
                    txt_max.TextAlign = HorizontalAlignment.Right;

                    panel.Controls.Add(txt_min);
                    panel.Controls.Add(txt_max);
                }

                // Whole numbers from 0 to 100000. time is parsed with the current culture, so a
                // non-numeric or out-of-range value ends in the catch below.
                num_time.DecimalPlaces = 0;                                     
                num_time.Minimum = 0;
                num_time.Maximum = 100000;
                num_time.Increment = 1;
                num_time.Value = Convert.ToDecimal(time);
                num_time.Size = new System.Drawing.Size(50, 13);
                num_time.Location = new System.Drawing.Point(1080, 1);
                panel.Controls.Add(num_time);                                   //fügt die Nummer in das Panel hinzu
            }
            catch
            {
                // Any failure leaves the row with only the controls added so far. The row then
                // counts as empty, so get_values gives null and the caller keeps the row's stored
                // values. The user only sees a generic message.
                empty = true;
                MessageBox.Show("Fehler");
            }
        }
        //------------------------------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------------------------------
        public void location(int x, int y)
        {
            // Places the panel inside its parent at (x, y).
            panel.Location = new System.Drawing.Point(x, y);
        }
        //------------------------------------------------------------------------------------------------------------------
        public void BackColor(Color Farbe)
        {
            panel.BackColor = Farbe;
        }
        //------------------------------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------------------------------
       
        //------------------------------------------------------------------------------------------------------------------
        public Tuple<string, string, double, double, string, string, string, Tuple<string,string>> 
                                get_values()
        {
            // Placeholder rows and rows set_panel could not build give null, so callers must check
            // for it before reading the tuple.
            if (empty)
                return null;
            else
            {
                // Reads the current control contents back into the fields, so edits are returned.
                // Numeric rows report empty text limits and text rows report min and max as 0, so
                // the empty pair shows which mode the row uses.
                pruefnr = label_nr.Text;
                beschreibung = lbl_beschreib.Text;
                min = Convert.ToDouble(num_min.Value);
                max = Convert.ToDouble(num_max.Value);
                // Lowercase and uppercase x both become 8, including any x the user typed.
                min_wert = txt_min.Text.Replace("x", "8").Replace("X", "8");
                max_wert = txt_max.Text.Replace("x", "8").Replace("X", "8");
                time = num_time.Value.ToString();
                // Tuple has seven direct slots, so the display text and raw parameter travel as a
                // nested tuple in the eighth.
                var parameter = Tuple.Create(text_parameter, raw_parameter);
                Tuple < string, string, double, double, string, string, string, Tuple<string, string > >
                return_list = new Tuple< string, string, double, double, string, string, string, Tuple<string, string>>
                                        (pruefnr, beschreibung, min, max, min_wert, max_wert, time, parameter);
                return return_list;
            }            
        }
        //------------------------------------------------------------------------------------------------------------------
        public void set_values(string nr, string beschreibung, string min, string max, string time, string parameter_txt, string raw_parameter)
        {
            // Numbers are parsed with the invariant culture, so a time that is not numeric throws
            // out of this method.
            label_nr.Text = nr;
            // An empty description keeps the current text.
            if (beschreibung != "") lbl_beschreib.Text = beschreibung.ToString(System.Globalization.CultureInfo.InvariantCulture);
            num_time.Value = Convert.ToDecimal(time, System.Globalization.CultureInfo.InvariantCulture);
            // The mode follows the current text boxes: both empty means a numeric row.
            if (txt_min.Text == "" && txt_max.Text == "")
            {
                Decimal test = Convert.ToDecimal(min, System.Globalization.CultureInfo.InvariantCulture);
                // A comma is turned into a dot before parsing, so "1,5" becomes 1.5. A value
                // outside the range set in set_panel throws, because NumericUpDown rejects it.
                num_min.Value = Convert.ToDecimal(min.Replace(',','.'), System.Globalization.CultureInfo.InvariantCulture);
                num_max.Value = Convert.ToDecimal(max.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // Same 8-to-x display mapping as the string constructor.
                min = min.Replace('8', 'x');
                max = max.Replace('8', 'x');
                txt_min.Text = min;
                txt_max.Text = max;
            }
            // A new raw parameter replaces the stored one, so get_values returns it, and the label
            // shows its resolved text.
            if(raw_parameter != "")
            {
                this.raw_parameter = raw_parameter;
                text_parameter = get_parameter_value(raw_parameter);
                lbl_parameter.Text = text_parameter;
            }

        }                
        //------------------------------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------------------------------
        public Panel get_panel()            //Funktion gibt der aufrufenden Funktion das erstellt Panel
        {
            // Always returns the single panel created in the constructor.
            try
            {
                return panel;
            }
            catch
            {
                return null;
            }
        }
        //------------------------------------------------------------------------------------------------------------------
    }
}
