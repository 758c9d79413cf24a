/*
 * Keeps an in-memory list of article records and mirrors it to the semicolon-separated file
 * artikel_daten.shsw in the main window's config directory. Each record holds an article number, a
 * module type and identification data such as vendor, product and device IDs. The constructor
 * tries load_artikel first and, if that fails or yields no rows, builds a fixed set of default
 * entries. A successful add, delete or edit rewrites the whole file at once through save_artikel,
 * which first tries to copy the previous file to a timestamped backup. Entries are addressed by
 * kennung, a random 20-character key assigned on each load or add and never written to the file,
 * so a key is only valid within the current instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pruefsystem.Editoren
{
    /// <summary>
    /// Outside code reaches lst_Artikel only through the public methods. load_artikel appends rows,
    /// and add_artikel, del_artikel and edit_artikel each call save_artikel after they change the
    /// list.
    /// </summary>
    public class artikel
    {
        /// <summary>
        /// A value type, so get_artikel hands back a copy, and changing its fields alters the list
        /// only after it is passed to edit_artikel. The byte arrays inside are references, though,
        /// and stay shared with the list entry.
        /// </summary>
        public struct str_artikel
        {
            /// <summary>
            /// Random key from RandomString, set by load_artikel and add_artikel. save_artikel does
            /// not write it, so it changes whenever the file is loaded again.
            /// </summary>
            public string kennung;
            public string artikelnummer;
            /// <summary>
            /// An enum_dev_type value stored as an int, written to and read from column 1 as a
            /// decimal number.
            /// </summary>
            public int modul_type;
            public string modul_typ_beschreibung;
            /// <summary>
            /// Byte arrays such as this one go to the file through BitConverter.ToString, so {
            /// 0x01, 0x2F } becomes "01-2F", and they come back through StringToByteArray.
            /// </summary>
            public byte[] modul_DeviceType;
            public string modul_VendorName;
            public string modul_VendorText;
            public byte[] modul_VendorID;
            /// <summary>
            /// Stored in column 13 as "True" or "False". A row that has no such column loads as
            /// false.
            /// </summary>
            public bool modul_wrt_VendorID;
            public string modul_ProduktName;
            public string modul_ProduktText;
            public string modul_ProduktID;
            public byte[] modul_DeviceID;
            /// <summary>
            /// Columns 10 and 11 of the file hold this field and modul_SpecificTag.
            /// </summary>
            public string modul_HardwareRevision;
            public string modul_SpecificTag;
        }

        /// <summary>
        /// Entries in file order, followed by anything appended since. These are the indexes
        /// del_artikel(int) expects, and edit_artikel keeps an entry at its index.
        /// </summary>
        List<str_artikel> lst_Artikel;
        /// <summary>
        /// Supplies add_debug_log, config_dir, version() and get_version_zeit(). It must be
        /// non-null, because load_artikel logs through it before doing anything else, including in
        /// its catch block.
        /// </summary>
        private frm_pruefsystem hauptfenster;

        /// <summary>
        /// Tries the file first. The defaults are built only when load_artikel returns false or
        /// reads no rows, which also covers a file that holds just the header line.
        /// </summary>
        public artikel(frm_pruefsystem hauptfenster)
        {
            this.hauptfenster = hauptfenster;

            lst_Artikel = new List<str_artikel>();
            // The || short-circuits, so a failed load goes straight to the defaults. Because the
            // defaults are added through add_artikel, which saves, the next start finds a file.
            if (!load_artikel() || lst_Artikel.Count == 0) { load_default_artikel(); }
        }

        /// <summary>
        /// Builds 22 fixed entries in the order listed. Each goes through add_artikel, so each gets
        /// a new kennung and each call rewrites the whole file: 22 writes in all, each with a
        /// backup attempt.
        /// </summary>
        private void load_default_artikel()
        {
            // A load_artikel that throws part-way leaves the rows it had already read in the list.
            // Clearing drops them before the defaults go in.
            lst_Artikel.Clear();
            gen_default_artikel_hft_ain_multi();
            gen_default_artikel_hft_aout_multi();

            gen_default_artikel_ft_aout_multi();

            gen_default_artikel_ft_aout_1();
            gen_default_artikel_ft_aout_2();
            gen_default_artikel_ft_aout_3();
            gen_default_artikel_ft_aout_4();
            gen_default_artikel_ft_ain_multi();

            gen_default_artikel_ft_ain_1();
            gen_default_artikel_ft_ain_2();
            gen_default_artikel_ft_ain_3();
            gen_default_artikel_ft_ain_4();

            gen_default_artikel_ft_aout_multi_scil();
            gen_default_artikel_ft_ain_multi_scil();
            gen_default_artikel_ft_ain_multi_sw();

            gen_default_artikel_hft_aout_multi_scil();
            gen_default_artikel_hft_ain_multi_scil();
            gen_default_artikel_hft_ain_multi_sw();

            // The two RTD entries share one article number, as do the two TH entries below. They
            // differ in modul_type and description, and only kennung tells them apart in
            // get_artikel, edit_artikel and del_artikel.
            gen_default_artikel_HFT_rtd();
            gen_default_artikel_FT_rtd();

            gen_default_artikel_HFT_th();
            gen_default_artikel_FT_th();
        }

        /// <summary>
        /// Each default builder sets every field except kennung, modul_HardwareRevision and
        /// modul_SpecificTag. kennung comes from add_artikel, which also makes the other two empty
        /// strings where they are null. modul_ProduktID copies the article number unless a
        /// separate ID is given.
        /// </summary>
        private void gen_default_artikel_hft_ain_multi()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "10156210";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_AIN_Multi_STR;
            artikel.modul_typ_beschreibung = "HFT Output AIN";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            // Every default entry uses this same two-byte VendorID with modul_wrt_VendorID set to
            // false.
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-U/I-STR-MULT-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x05 };
            // hft_ain_multi and ft_ain_multi carry the same DeviceType and DeviceID. add_artikel
            // does not compare DeviceIDs between entries.
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x03, 0xC0 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_hft_aout_multi()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "10156211";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_AOUT_Multi_STR;
            artikel.modul_typ_beschreibung = "HFT Output AOUT";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AO-MULT-STR-U/I-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x0A };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x07, 0xC0 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_aout_multi()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-2300001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AOUT_Multi;
            artikel.modul_typ_beschreibung = "FT Output Multi";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AO-MULT-STR-U/I-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x0A };
            // Same DeviceType and DeviceID as the HFT AOUT multi entry, with a different article
            // number and modul_type.
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x07, 0xC0 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_aout_1()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-2200000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AOUT_0_10V;
            artikel.modul_typ_beschreibung = "FT Output 0..10V";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AO-U-STR-10V-UNI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO 0..10V 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x06 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x04, 0x80 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_aout_2()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-2210000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AOUT_BIP_10V;
            artikel.modul_typ_beschreibung = "FT Output -10..10V";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AO-U-STR-10V-BIP";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO -10V..10V 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x07 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x04, 0x40 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_aout_3()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-2100000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AOUT_0_20mA;
            artikel.modul_typ_beschreibung = "FT Output 0..20mA";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AO-I-STR-0..20mA-UNI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO 0..20mA 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x08 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x06, 0x00 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_aout_4()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-2110000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AOUT_4_20mA;
            artikel.modul_typ_beschreibung = "FT Output 4..20mA";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AO-I-STR-4..20mA-UNI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO 4..20mA 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x09 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x05, 0x00 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_multi()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1300001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_Multi;
            artikel.modul_typ_beschreibung = "FT Input Multi";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-MULT-STR-U/I-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x05 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x03, 0xC0 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_1()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1200000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_0_10V;
            artikel.modul_typ_beschreibung = "FT Input 0..10V";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-I-STR-10V-UNI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI 0..10V 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x01 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x00, 0x80 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_2()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1210000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_BIP_10V;
            artikel.modul_typ_beschreibung = "FT Input -10..10V";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-I-STR-10V-BIP";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI -10V..10V 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x02 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x00, 0x40 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_3()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1100000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_0_20mA;
            artikel.modul_typ_beschreibung = "FT Input 0..20mA";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-I-STR-0..20mA-UNI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI 0..20mA 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x03 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x02, 0x00 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_4()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1110000";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_4_20mA;
            artikel.modul_typ_beschreibung = "FT Input 4..20mA";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-I-STR-4..20mA-UNI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI 4..20mA 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x04 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x01, 0x00 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_aout_multi_scil()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5200-01501-2300001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AOUT_MULTI_SW;
            artikel.modul_typ_beschreibung = "FT Output Multi SW (Brarivik)";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "SCIL-G1-1AO-VI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO MULTI U/I 16Bit IOL V1.12";
            // Each of the four SCIL entries has a modul_ProduktID separate from its article
            // number. This one, ft_ain_multi_scil and hft_ain_multi_scil use "100001151", while
            // hft_aout_multi_scil uses "100001152".
            artikel.modul_ProduktID = "100001151";
            artikel.modul_DeviceType = new byte[] { 0x0A };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x20, 0x00, 0x01 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_multi_scil()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5200-01501-1300001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_MULTI_SCIL;
            artikel.modul_typ_beschreibung = "FT Input Multi SW (VALDALIO)";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "SCIL-G1-1AI-VI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = "100001151";
            artikel.modul_DeviceType = new byte[] { 0x05 };
            // ft_ain_multi_scil, ft_ain_multi_sw, hft_aout_multi_scil and hft_ain_multi_scil all
            // carry this DeviceType and DeviceID.
            artikel.modul_DeviceID = new byte[] { 0x00, 0x1F, 0x00, 0x01 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_ft_ain_multi_sw()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-01501-1300001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_AIN_MULTI_SW;
            // Same description text as ft_ain_multi_scil, so in get_artikelnummern these two rows
            // differ only by article number and kennung.
            artikel.modul_typ_beschreibung = "FT Input Multi SW (VALDALIO)";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-U/I-STR-MULT-PAR-S/W";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI U/I 16Bit IOL V1.12 S/W";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x05 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x1F, 0x00, 0x01 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_hft_aout_multi_scil()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "10156214";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_AOUT_MULTI_SW;
            artikel.modul_typ_beschreibung = "HFT Output Multi SW (Brarivik)";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "SCIL-G1-1AO-VI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AO MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = "100001152";
            artikel.modul_DeviceType = new byte[] { 0x05 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x1F, 0x00, 0x01 };   // Idendent zu AIN !!!!!

            add_artikel(artikel);
        }

        private void gen_default_artikel_hft_ain_multi_scil()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "10156213";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_AIN_MULTI_SCIL;
            artikel.modul_typ_beschreibung = "HFT Input Multi SW (Brarivik)";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "SCIL-G1-1AI-VI";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI U/I 16Bit IOL V1.12";
            artikel.modul_ProduktID = "100001151";
            artikel.modul_DeviceType = new byte[] { 0x05 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x1F, 0x00, 0x01 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_hft_ain_multi_sw()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "10156215";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_AIN_MULTI_SW;
            artikel.modul_typ_beschreibung = "HFT Input Multi SW (VALDALIO)";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-U/I-STR-MULT-PAR-S/W";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI U/I 16Bit IOL V1.12 S/W";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x05 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x04, 0x80 };

            add_artikel(artikel);
        }


        private void gen_default_artikel_HFT_rtd()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1500001";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_RTD;
            artikel.modul_typ_beschreibung = "HFT RTD";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-RTD-STR-MULT-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI RTD 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            // RTD entries use DeviceType 0x1B and TH entries 0x12, which are written to the file
            // as "1B" and "12".
            artikel.modul_DeviceType = new byte[] { 0x1B };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x00, 0x01 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_FT_rtd()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1500001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_RTD;
            artikel.modul_typ_beschreibung = "FT RTD";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-RTD-STR-MULT-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI RTD 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x1B };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x00, 0x01 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_HFT_th()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1400001";
            artikel.modul_type = (int)gl.enum_dev_type.HFT_TH;
            artikel.modul_typ_beschreibung = "HFT TH";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-TH-STR-MULT-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI TH 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x12 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x00, 0x08 };

            add_artikel(artikel);
        }

        private void gen_default_artikel_FT_th()
        {
            str_artikel artikel = new str_artikel();
            artikel.artikelnummer = "5000-00501-1400001";
            artikel.modul_type = (int)gl.enum_dev_type.FT_TH;
            artikel.modul_typ_beschreibung = "FT TH";
            artikel.modul_VendorName = "Valvinix GmbH";
            artikel.modul_VendorText = "Stay connected";
            artikel.modul_VendorID = new byte[] { 0x01, 0x2F };
            artikel.modul_wrt_VendorID = false;
            artikel.modul_ProduktName = "IOL AI-TH-STR-MULT-PAR";
            artikel.modul_ProduktText = "IOL Analog Conv. straight M12 AI MULTI TH 16Bit IOL V1.12";
            artikel.modul_ProduktID = artikel.artikelnummer;
            artikel.modul_DeviceType = new byte[] { 0x12 };
            artikel.modul_DeviceID = new byte[] { 0x00, 0x04, 0x00, 0x08 };

            add_artikel(artikel);
        }

        /// <summary>
        /// Turns a hex string, with or without '-' separators, into bytes. After removing dashes it
        /// walks the even indexes and reads each two-character pair in base 16. For example,
        /// "01-2F" becomes "012F", and indexes 0 and 2 give 0x01 and 0x2F. An empty string gives an
        /// empty array. An odd digit count makes the last Substring run past the end and throw, and
        /// a non-hex pair throws FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            // Strips the dashes that BitConverter.ToString puts between bytes in save_artikel, so
            // saved values parse back to the same bytes.
            hex = hex.Replace("-", string.Empty);
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// One generator shared by every RandomString call, so successive keys come from a single
        /// sequence.
        /// </summary>
        private static Random random = new Random();
        /// <summary>
        /// Builds a string of the given length from the 36 upper-case letters and digits.
        /// Enumerable.Repeat yields the alphabet length times, and each copy contributes one random
        /// character. A length of 0 gives an empty string, and a negative length throws in Repeat.
        /// </summary>
        public static string RandomString(int length)
        {
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Appends one entry per data row to lst_Artikel without clearing the list first, so a
        /// second call adds the rows again. It returns true only if every row parsed. Any exception
        /// (missing file, short row, non-numeric type or bad hex) is logged and gives false, and
        /// rows read before the failure stay in the list.
        /// </summary>
        public bool load_artikel()
        {
            try
            {
                hauptfenster.add_debug_log("Laden von Artikeldaten");

                // config_dir is joined by plain string concatenation, so it has to end with a path
                // separator.
                string[] alle_daten = System.IO.File.ReadAllLines(hauptfenster.config_dir + "artikel_daten.shsw", Encoding.Default);
                // Starts at 1 because the first line is the header that save_artikel writes, and
                // its content is never parsed.
                for (int i = 1; i < alle_daten.Length; i++)
                {
                    // A row needs at least 13 columns, indexes 0 to 12. With fewer, an index
                    // throws and ends the whole load, and a blank line among the rows fails the
                    // same way.
                    string[] artikel_daten = alle_daten[i].Split(';');
                    str_artikel artikel = new str_artikel();
                    artikel.artikelnummer = artikel_daten[0];
                    // Convert.ToInt32 throws FormatException for a non-number, which also ends the
                    // load.
                    artikel.modul_type = Convert.ToInt32(artikel_daten[1]);
                    artikel.modul_typ_beschreibung = artikel_daten[2];
                    artikel.modul_VendorName = artikel_daten[3];
                    artikel.modul_VendorText = artikel_daten[4];
                    artikel.modul_VendorID = StringToByteArray(artikel_daten[5]);
                    artikel.modul_ProduktName = artikel_daten[6];
                    artikel.modul_ProduktText = artikel_daten[7];
                    artikel.modul_ProduktID = artikel_daten[8];
                    artikel.modul_DeviceID = StringToByteArray(artikel_daten[9]);
                    artikel.modul_HardwareRevision = artikel_daten[10];
                    artikel.modul_SpecificTag = artikel_daten[11];
                    artikel.modul_DeviceType = StringToByteArray(artikel_daten[12]);
                    artikel.modul_wrt_VendorID = false;
                    // Column 13 is optional: if the row has no such element, the index throws, the
                    // empty catch swallows it and the flag stays false. Any letter case of "true"
                    // sets the flag, including the "True" that save_artikel writes.
                    try { if (artikel_daten[13].ToLower() == "true") { artikel.modul_wrt_VendorID = true; } } catch { }

                    // A fresh key is made per row on every load, so keys from an earlier load are
                    // not found after a reload.
                    artikel.kennung = RandomString(20);

                    lst_Artikel.Add(artikel);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Returning false makes the constructor build the defaults instead.
                hauptfenster.add_debug_log("Laden von Artikeldaten Fehler: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The file is written in full from the list, with one header line followed by one line per
        /// entry, in the same column order that load_artikel reads. Every field ends with ';', so a
        /// row split on ';' has one extra empty element at the end. add_artikel and edit_artikel
        /// refuse text that itself contains ';', which would shift the columns.
        /// </summary>
        public bool save_artikel()
        {
            try
            {
                hauptfenster.add_debug_log("Speichern Artikeldaten");
                // One slot for the header plus one per entry, so the file gets Count + 1 lines.
                string[] data = new string[lst_Artikel.Count + 1];

                // The header carries the version and the current time for reading only.
                // load_artikel skips it unread, so its text can change without affecting loading.
                data[0] = "(File:pruef_config_parameter.shsw, Version:" + hauptfenster.version() + ", Datum: " + DateTime.Now.ToString() + ")";
                data[0] += "Artikelnummer; modul_type; Daten;";

                // A failure in one entry is logged under its article number and does not stop the
                // others.
                for (int i = 0; i < lst_Artikel.Count; i++)
                {
                    try
                    {
                        data[i + 1] = "";
                        data[i + 1] += lst_Artikel[i].artikelnummer + ";";
                        data[i + 1] += lst_Artikel[i].modul_type.ToString() + ";";
                        data[i + 1] += lst_Artikel[i].modul_typ_beschreibung + ";";
                        data[i + 1] += lst_Artikel[i].modul_VendorName + ";";
                        data[i + 1] += lst_Artikel[i].modul_VendorText + ";";
                        // BitConverter.ToString throws on a null array. The entry is then logged,
                        // and continue moves on, leaving this line with only the columns appended
                        // before the failing one.
                        try { data[i + 1] += BitConverter.ToString(lst_Artikel[i].modul_VendorID) + ";"; } catch (Exception ex) { hauptfenster.add_debug_log(lst_Artikel[i].artikelnummer + "\nmodul_VendorID konnte nicht richtig verarbeitet werden! \nFehler: \n" + ex.Message); continue; };
                        data[i + 1] += lst_Artikel[i].modul_ProduktName + ";";
                        data[i + 1] += lst_Artikel[i].modul_ProduktText + ";";
                        data[i + 1] += lst_Artikel[i].modul_ProduktID + ";";
                        try { data[i + 1] += BitConverter.ToString(lst_Artikel[i].modul_DeviceID) + ";"; } catch (Exception ex) { hauptfenster.add_debug_log(lst_Artikel[i].artikelnummer + "\n modul_DeviceID konnte nicht richtig verarbeitet werden! \nFehler: \n" + ex.Message); continue; }
                        data[i + 1] += lst_Artikel[i].modul_HardwareRevision + ";";
                        data[i + 1] += lst_Artikel[i].modul_SpecificTag + ";";
                        try { data[i + 1] += BitConverter.ToString(lst_Artikel[i].modul_DeviceType) + ";"; } catch (Exception ex) { hauptfenster.add_debug_log(lst_Artikel[i].artikelnummer + "\n modul_DeviceType konnte nicht richtig verarbeitet werden! \nFehler: \n" + ex.Message); continue; }
                        // bool.ToString gives "True" or "False", which load_artikel compares after
                        // ToLower.
                        try { data[i + 1] += lst_Artikel[i].modul_wrt_VendorID.ToString() + ";"; } catch (Exception ex) { hauptfenster.add_debug_log(lst_Artikel[i].artikelnummer + "\n modul_wrt_VendorID konnte nicht richtig verarbeitet werden! \nFehler: \n" + ex.Message); continue; }
                    }
                    catch (Exception ex)
                    {
                        hauptfenster.add_debug_log(lst_Artikel[i].artikelnummer + "\n Daten konnten nicht richtig verarbeitet werden! \nFehler: \n" + ex.Message);
                    }
                }
                try
                {
                    // Before the write, the current file is copied to a name prefixed with
                    // get_version_zeit() and the original is deleted. If the file does not exist
                    // yet, or the backup name is already taken, Copy throws, the empty catch skips
                    // both steps, and the write below still overwrites the file.
                    System.IO.File.Copy(hauptfenster.config_dir + "artikel_daten.shsw", hauptfenster.config_dir + hauptfenster.get_version_zeit() + "artikel_daten.shsw");
                    System.IO.File.Delete(hauptfenster.config_dir + "artikel_daten.shsw");
                }
                catch { }

                // Encoding.Default is the system ANSI code page; load_artikel reads the file back in
                // the same encoding, so umlauts keep their form.
                System.IO.File.WriteAllLines(hauptfenster.config_dir + "artikel_daten.shsw", data, Encoding.Default);
                hauptfenster.add_debug_log("Speichern Artikeldaten erfolgreich");
                return true;
            }
            catch (Exception ex)
            {
                hauptfenster.add_debug_log("Speichern Artikeldaten Fehler: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ';' separates the columns of artikel_daten.shsw, so a text field that holds it is refused
        /// with an ArgumentException before the list changes.
        /// </summary>
        private static void pruefe_trennzeichen(str_artikel artikel)
        {
            // Every string field except kennung is checked. kennung comes from RandomString, whose
            // alphabet has no ';'.
            string[] texte = { artikel.artikelnummer, artikel.modul_typ_beschreibung, artikel.modul_VendorName, artikel.modul_VendorText, artikel.modul_ProduktName,
                               artikel.modul_ProduktText, artikel.modul_ProduktID, artikel.modul_HardwareRevision, artikel.modul_SpecificTag };
            // Null fields pass, since they are written as empty columns.
            if (texte.Any(t => t != null && t.Contains(";")))
                throw new ArgumentException("Artikeldaten dürfen kein ';' enthalten.");
        }

        public void add_artikel(str_artikel artikel)
        {
            // The ArgumentException from the check is not caught here and reaches the caller.
            pruefe_trennzeichen(artikel);
            // Any kennung the caller set is replaced. Since the struct is passed by value, the
            // caller learns the new key only by reading the list again, for example through
            // get_artikelnummern.
            artikel.kennung = RandomString(20);
            // Null becomes "" so these columns are written as empty text.
            artikel.modul_HardwareRevision = artikel.modul_HardwareRevision ?? ""; artikel.modul_SpecificTag = artikel.modul_SpecificTag ?? "";

            // An entry without a description is stored with no_module, whatever modul_type was
            // passed.
            if (artikel.modul_typ_beschreibung == "" || artikel.modul_typ_beschreibung == null) artikel.modul_type = (int)gl.enum_dev_type.no_module;
            lst_Artikel.Add(artikel);
            // Each add rewrites the whole file. The bool result is not checked, so the entry stays
            // in the list even if writing failed.
            save_artikel();
        }
        public void del_artikel(int index)
        {
            // RemoveAt throws ArgumentOutOfRangeException for an index outside 0..Count-1, before
            // anything is saved.
            lst_Artikel.RemoveAt(index);
            save_artikel();
        }
        public void del_artikel(string kennung)
        {
            // Removes only the first entry with this key and saves only when one was found. An
            // unknown key changes nothing and writes nothing.
            for (int i = 0; i < lst_Artikel.Count; i++)
            {
                if (lst_Artikel[i].kennung == kennung)
                {
                    lst_Artikel.RemoveAt(i);
                    save_artikel();
                    break;
                }
            }
        }
        /// <summary>
        /// Replaces the entry whose kennung matches and takes the passed key as it is. When no
        /// entry has that key, nothing changes and nothing is saved.
        /// </summary>
        public void edit_artikel(str_artikel artikel)
        {
            // After this check, neither the no_module rule nor the null-to-empty step of
            // add_artikel is applied, so the entry is stored as passed.
            pruefe_trennzeichen(artikel);
            for (int i = 0; i < lst_Artikel.Count; i++)
            {
                if (lst_Artikel[i].kennung == artikel.kennung)
                {
                    lst_Artikel.RemoveAt(i);
                    // RemoveAt followed by Insert at the same i replaces the struct in place, so
                    // indexes used with del_artikel(int) keep pointing at the same entries.
                    lst_Artikel.Insert(i, artikel);
                    save_artikel();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns one entry per article in the form "number;description;kennung", for example
        /// "10156210;HFT Output AIN;&lt;20 chars&gt;".
        /// </summary>
        public string[] get_artikelnummern()
        {
            // The array has one element per list entry, so an empty list gives an empty array.
            string[] data = new string[lst_Artikel.Count];

            for (int i = 0; i < lst_Artikel.Count; i++)
            {
                // Fields cannot hold ';' when they come from add_artikel, edit_artikel or the
                // file, which is itself split on ';'. Splitting a row on ';' therefore gives
                // exactly three parts, and a null description shows as an empty middle part.
                data[i] = lst_Artikel[i].artikelnummer + ";" + lst_Artikel[i].modul_typ_beschreibung + ";" + lst_Artikel[i].kennung;
            }

            return data;
        }
        /// <summary>
        /// Linear search by kennung that returns a copy of the first match.
        /// </summary>
        public str_artikel get_artikel(string kennung)
        {
            for (int i = 0; i < lst_Artikel.Count; i++)
            {
                if (lst_Artikel[i].kennung == kennung)
                {
                    return lst_Artikel[i];
                }
            }

            // When nothing matches, this returns default(str_artikel): null strings and arrays,
            // modul_type 0 and the flag false. Every stored entry has a non-null kennung, so a
            // null kennung in the result tells the caller the key was not found.
            return new str_artikel();
        }
    }
}
