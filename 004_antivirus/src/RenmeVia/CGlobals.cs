/*
 * Shared constants used across the program: numeric application type codes, product and display
 * name strings grouped by the same suffixes, two lab name strings, and bit masks for the log
 * levels.
 */
using System;

namespace renmevia
{
    class CGlobals
    {
        /// <summary>
        /// Each APPTYPE constant shares its suffix with a PRODUCTNAME constant, which pairs a type
        /// code with a name.
        /// </summary>
        public const int APPTYPE_VU = 4097;
        public const int APPTYPE_MSAV = 4100;
        public const int APPTYPE_SIMAV = 4101;
        public const int APPTYPE_VIMAV = 4102;
        public const int APPTYPE_FL1AV = 4103;
        public const int APPTYPE_WELLETOR = 4104;
        public const int APPTYPE_DORLERIA = 4098;

        public const String PRODUCTNAME_VU = "virus.utilities";
        public const String PRODUCTNAME_MSAV = "NORVARIO Internet Security";
        public const String PRODUCTNAME_SIMAV = "INTERNETNA ZAŠČITA";
        public const String PRODUCTNAME_VIMAV = "Lumo internet zaštita";
        public const String PRODUCTNAME_FL1AV = "TORRIRIX Internet Security";
        public const String PRODUCTNAME_WELLETOR = "WelleTor AntiVirus";
        public const String PRODUCTNAME_DORLERIA = "brixInternetSchutz";

        public const String ANALYSELAB_RALTANO = "RALTANO";
        public const String ANALYSELAB_WELLETOR = "WelleTor";

        public const String MOBILENET_MSAV = "NORVARIO";
        public const String MOBILENET_SIMAV = "QUALALIA";
        public const String MOBILENET_VIMAV = "LUMO";
        public const String MOBILENET_FL1AV = "TORRIRIX";

        /// <summary>
        /// Each log level takes its own four-bit nibble, so levels can be combined with bitwise OR
        /// and tested with AND without overlapping.
        /// </summary>
        public const int LOG_ALERT = 0x000f;
        public const int LOG_WARN  = 0x00f0;
        public const int LOG_INFO  = 0x0F00;
        public const int LOG_DBG   = 0xF000;

    }
}
