/*
 * Stores test results in a PostgreSQL database through Npgsql. The constructor keeps the
 * connection settings and stamps the instance with a test id taken from the current tick count.
 * create_schemata creates the database over a server-level connection, and connect_to_DB opens the
 * shared connection that the table and insert methods use. create_produkttable and
 * create_ergebnis_table create the two tables and leave behind their column lists with the types
 * stripped, which add_product and add_ergebnis reuse as INSERT column lists. Each statement is
 * also appended as SQL text to a file in config_dir, and failures come back as false or are
 * swallowed.
 */
using Npgsql;
using System;
using System.IO;

//----------------------------------------------------------------------------------------------------------------------

namespace Pruefsystem.Global
{
    class datenbank
    {
        /// <summary>
        /// Shared connection, null until connect_to_DB runs. In the create and add methods a
        /// missing connection throws inside the try, so they just return false; disconnect_to_DB
        /// has no try around it.
        /// </summary>
        private NpgsqlConnection conn;

        private String server = "";
        private String user = "";
        private String passwd = "";
        private String database_name = "";
        private String config_dir = "";
        /// <summary>
        /// One id per instance: every produkt and ergebnis row written by this object carries it,
        /// and it is the produkt primary key.
        /// </summary>
        private String test_id = "";

        /// <summary>
        /// Column lists filled by the create methods and used afterwards as INSERT column lists.
        /// They start empty, so calling an add method first builds an INSERT that names no columns.
        /// </summary>
        private String spalten_erg = "";
        private String spalten_pro = "";

        public datenbank(String server, String user, String passwd, String database_name, String config_dir)
        {
            this.server = server;
            this.user = user;
            this.passwd = passwd;
            this.database_name = database_name;
            this.config_dir = config_dir;
            // Ticks of local time at construction, at most 19 digits, so the id fits the
            // VARCHAR(30) testid columns.
            this.test_id = DateTime.Now.Ticks.ToString();

            this.spalten_erg = "";
            this.spalten_pro = "";

        }
        //------------------------------------------------------------------------------------------------------------------
        public void create_schemata()                       // Erstellt ein Schemata in der Datenbank
        {
            // Any failure, including an existing database of that name, is swallowed, so the
            // caller cannot tell whether the database was created.
            try
            {
                // No database is named because the target database may not exist yet.
                String table_verbindung = String.Format("Server={0};User ID={1};Password={2};", server, user, passwd);

                using (NpgsqlConnection conn = new NpgsqlConnection(table_verbindung))
                {
                    conn.Open();

                    // The name is lowered and embedded double quotes are doubled, so it stays one
                    // quoted identifier; a name "Pruef" creates "pruef", matching the lowered name
                    // connect_to_DB uses.
                    NpgsqlCommand command = new NpgsqlCommand("CREATE DATABASE \"" + database_name.ToLower().Replace("\"", "\"\"") + "\"", conn);
                    command.ExecuteNonQuery();

                    conn.Close();
                }
            }
            catch
            {
            }
        }

        //------------------------------------------------------------------------------------------------------------------

        public bool connect_to_DB()                         // Verbinden zu einer DB
        {
            // The database name is lowered in the same way as in create_schemata, so both refer to
            // the same quoted lowercase database.
            String table_verbindung = String.Format("Server={0};Database={1};User ID={2};Password={3};", server, database_name.ToLower(), user, passwd);
            conn = new NpgsqlConnection(table_verbindung);
            // A failed Open throws out of this method instead of returning false.
            conn.Open();

            if (conn.State == System.Data.ConnectionState.Open)
                return true;
            else
                return false;
        }
        //------------------------------------------------------------------------------------------------------------------

        public bool disconnect_to_DB()                      // Verbindung zu Datenbank trennen
        {            
            conn.Close();
            // True means the connection is no longer open after Close.
            if (conn.State == System.Data.ConnectionState.Open)
            {                               
                return false;
            }
            else
            {                
                return true;
            }
        }
        //------------------------------------------------------------------------------------------------------------------
        public bool create_produkttable()                   // erstellt die Haupttabelle
        {
            try
            {
                // Each call appends to spalten_pro without resetting it, so a second call on the
                // same instance adds a second column set after the stripped first one. The order
                // of these 15 columns must match the 15 VALUES placeholders in add_product.
                spalten_pro += "\"Date_Time\" TIMESTAMP,";
                spalten_pro += "\"Datum\" VARCHAR(20),";
                spalten_pro += "\"Uhrzeit\" VARCHAR(20),";
                
                spalten_pro += "\"Gut_geprüft\" VARCHAR(10),";
                spalten_pro += "\"Serial\" TEXT,";
                spalten_pro += "\"Auftragsnummer\" TEXT,";
                spalten_pro += "\"Artikelnummer\" TEXT,";
                spalten_pro += "\"Modulbezeichnung\" TEXT,";

                spalten_pro += "\"Anz_Pruefung\" INT,";
                spalten_pro += "\"Dauer\" INT,";
                spalten_pro += "\"Pruefverlauf\" TEXT,";

                spalten_pro += "\"SoftwareVersion\" VARCHAR(30),";

                spalten_pro += "\"HardwareVersion\" VARCHAR(30),";
                spalten_pro += "\"FirmewareVersion\" VARCHAR(30),";
                spalten_pro += "\"testid\" VARCHAR(30)";
                // The unquoted constraint column testid folds to lowercase and so matches the
                // quoted "testid" column.
                String text = "CREATE TABLE IF NOT EXISTS produkt (" + spalten_pro +
                                                ", CONSTRAINT Testid PRIMARY KEY (testid));";
                // Sql Kommando in Datei schreiben
                File.AppendAllText(config_dir + "tet_create_Tabel_Produkt_cmd.sql", text);

                // Tabelle Produkt ----------------------------------------------------

                NpgsqlCommand command = conn.CreateCommand();
                // The SQL file is written before the statement runs, so a logged statement does
                // not prove it succeeded; a file error also lands in the catch.
                command.CommandText = text;
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;

                // Strips the type words so only quoted names and commas remain, for example
                // "\"Dauer\" INT," becomes "\"Dauer\" ,". Replace is case-sensitive and would also
                // cut these words out of any column name that contains them in upper case.
                spalten_pro = spalten_pro.Replace("TIMESTAMP", "");
                spalten_pro = spalten_pro.Replace("VARCHAR(255)", "");
                spalten_pro = spalten_pro.Replace("VARCHAR(100)", "");
                spalten_pro = spalten_pro.Replace("VARCHAR(30)", "");
                spalten_pro = spalten_pro.Replace("VARCHAR(20)", "");
                spalten_pro = spalten_pro.Replace("VARCHAR(10)", "");
                spalten_pro = spalten_pro.Replace("TEXT", "");
                spalten_pro = spalten_pro.Replace("INT", "");

                return true;
            }
            catch
            {
                return false;
            }
        }
        //------------------------------------------------------------------------------------------------------------------
        public bool create_ergebnis_table()                 // erstelle Tabelle in der DB Ergebnisse
        {
            try
            {
                // Like spalten_pro, each call appends, so this table method must not run twice on
                // one instance.
                spalten_erg += "\"ergbnis_index\" serial NOT NULL,";
                spalten_erg += "\"Testid\" VARCHAR(30),";
                spalten_erg += "\"Beschreibung\" TEXT,";
                spalten_erg += "\"Min\" VARCHAR(200),";
                spalten_erg += "\"Max\" VARCHAR(200),";
                spalten_erg += "\"IST\" VARCHAR(200),";
                spalten_erg += "\"GUT\" VARCHAR(30)";
                string text = "CREATE TABLE IF NOT EXISTS ergebnis (" + spalten_erg + 
                                        ", CONSTRAINT ergbnis_index PRIMARY KEY (ergbnis_index));";

                // Sql Kommando in Datei schreiben
                File.AppendAllText(config_dir + "tet_create_Tabel_ergbnis_cmd.sql", text);

                NpgsqlCommand command = conn.CreateCommand();
                command.CommandText = text;
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;

                // Drops the serial column entirely so the database numbers ergebnis rows itself,
                // leaving six columns for the six parameters in add_ergebnis.
                spalten_erg = spalten_erg.Replace("\"ergbnis_index\" serial NOT NULL,", "");
                spalten_erg = spalten_erg.Replace("VARCHAR(30)", "");
                spalten_erg = spalten_erg.Replace("VARCHAR(200)", "");
                spalten_erg = spalten_erg.Replace("TEXT", "");
                spalten_erg = spalten_erg.Replace("INT", "");

                return true;
            }
            catch
            {
                return false;
            }
        }
        //------------------------------------------------------------------------------------------------------------------
        public bool add_product(bool geprueft_ok, String serial, String Auftragsnummer, String Artikelnummer,
                                    String Modul_bez, int anzahl_pruef, int dauer, String veraluf_pruef,
                                            String prog_version, String HardwareVersion, String FirmewareVersion, 
                                                                DateTime StartDateTime)
        {
        
            // This literal-inlined value list only goes into the SQL log file; the statement
            // actually executed uses the parameters below.
            String value = "";

            // "s" gives the sortable pattern yyyy-MM-ddTHH:mm:ss; "d" and "T" below follow the
            // current culture's short date and long time.
            value = value + "'" + String.Format($"{StartDateTime:s}") + "',";
            value = value + "'" + String.Format("{0:d}", StartDateTime) + "',";
            value = value + "'" + String.Format("{0:T}", StartDateTime) + "',";
        
            value = value + "'" + geprueft_ok.ToString() + "',";
            value = value + "'" + serial + "',";
            value = value + "'" + Auftragsnummer + "',";
            value = value + "'" + Artikelnummer + "',";
            // The null-conditional only affects the logged text; at the @modul parameter a null
            // Modul_bez throws and the method returns false.
            value = value + "'" + Modul_bez?.ToLower() + "',";

            value = value + "'" + anzahl_pruef.ToString() + "',";
            value = value + "'" + dauer.ToString() + "',";
            value = value + "'" + veraluf_pruef + "',";

            value = value + "'" + prog_version + "',";

            value = value + "'" + HardwareVersion + "',";
            value = value + "'" + FirmewareVersion + "',";
            value = value + "'" + this.test_id + "'";
            try
            {
                string text = "INSERT INTO produkt(" + spalten_pro + ") VALUES (" + value + ");";

                // Sql Kommando in Datei schreiben
                File.AppendAllText(config_dir + "tet_insert_produkt_value_cmd.sql", text + "\n");

                NpgsqlCommand command = conn.CreateCommand();
                command.CommandText = "INSERT INTO produkt(" + spalten_pro + ") VALUES (@date_time, @datum, @uhrzeit, @gut, @serial, " +
                                        "@auftrag, @artikel, @modul, @anzahl, @dauer, @verlauf, @software, @hardware, @firmware, @testid);";
                // Removes the sub-second part, so a start at 12:00:00.750 is stored as 12:00:00.
                command.Parameters.AddWithValue("@date_time", StartDateTime.AddTicks(-(StartDateTime.Ticks % TimeSpan.TicksPerSecond)));
                command.Parameters.AddWithValue("@datum", String.Format("{0:d}", StartDateTime));
                command.Parameters.AddWithValue("@uhrzeit", String.Format("{0:T}", StartDateTime));
                command.Parameters.AddWithValue("@gut", geprueft_ok.ToString());
                // Calling ToString on a null serial, order number or article number throws, so
                // these must not be null; the optional text fields below map null to an empty
                // string.
                command.Parameters.AddWithValue("@serial", serial.ToString());
                command.Parameters.AddWithValue("@auftrag", Auftragsnummer.ToString());
                command.Parameters.AddWithValue("@artikel", Artikelnummer.ToString());
                command.Parameters.AddWithValue("@modul", Modul_bez.ToString().ToLower());
                command.Parameters.AddWithValue("@anzahl", anzahl_pruef);
                command.Parameters.AddWithValue("@dauer", dauer);
                command.Parameters.AddWithValue("@verlauf", veraluf_pruef ?? "");
                command.Parameters.AddWithValue("@software", prog_version ?? "");
                command.Parameters.AddWithValue("@hardware", HardwareVersion ?? "");
                command.Parameters.AddWithValue("@firmware", FirmewareVersion ?? "");
                // Reuses the instance id as primary key, so a second add_product on the same
                // instance hits the key and returns false.
                command.Parameters.AddWithValue("@testid", this.test_id);
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;
                return true;
            }
            catch (Exception e)
            {
                String message = e.Message.ToString();

                return false;
            }


        }
        //------------------------------------------------------------------------------------------------------------------

        public bool add_ergebnis(bool geprueft_ok, String beschreibung, String min, String max, String ist)
        {
            String value = "";

            value = value + "'" + this.test_id + "',";
            value = value + "'" + beschreibung + "',";
            value = value + "'" + min + "',";
            value = value + "'" + max + "',";
            value = value + "'" + ist + "',";
            value = value + "'" + geprueft_ok.ToString() + "'";

            try
            {
                // Unlike add_product, no newline is appended, so successive logged inserts run
                // together on one line.
                string text = "INSERT INTO ergebnis(" + spalten_erg + ") VALUES (" + value + ");";

                // Sql Kommando in Datei schreiben
                File.AppendAllText(config_dir + "tet_insert_ergebnis_value_cmd.sql", text);

                NpgsqlCommand command = conn.CreateCommand();
                // The six placeholders follow the remaining column order Testid, Beschreibung,
                // Min, Max, IST, GUT.
                command.CommandText = "INSERT INTO ergebnis(" + spalten_erg + ") VALUES (@testid, @beschreibung, @min, @max, @ist, @gut);";
                command.Parameters.AddWithValue("@testid", this.test_id);
                command.Parameters.AddWithValue("@beschreibung", beschreibung ?? "");
                command.Parameters.AddWithValue("@min", min ?? "");
                command.Parameters.AddWithValue("@max", max ?? "");
                command.Parameters.AddWithValue("@ist", ist ?? "");
                // bool.ToString gives "True" or "False", which fits the VARCHAR(30) column.
                command.Parameters.AddWithValue("@gut", geprueft_ok.ToString());
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
