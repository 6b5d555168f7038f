using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using solnelio.AmaElements;
using solnelio.SNMPManager;

namespace solnelio.AMAManagement
{
    /// <summary>
    /// Class for AMA Tuning Memory management ( File and table ) 
    /// </summary>
    class TuningMemory
    {
        /// <summary>
        /// Number of mandatory elements in a row for FM EMI
        /// </summary>
        private const int REQUIREDDATAFMEMI = 4;
        /// <summary>
        /// Number of mandatory elements in a row for RCMODEOFF
        /// </summary>
        private const int REQUIREDDATARCMODOFF = 5;
        /// <summary>
        /// Number of mandatory elements in a row for RC
        /// </summary>
        private const int REQUIREDDATARC = 7;
        /// <summary>
        /// Number of mandatory elements in a row for DAB
        /// </summary>
        private const int REQUIREDDATADAB = 4;
        /// <summary>
        /// Number of mandatory elements in a row for TV ANA
        /// </summary>
        private const int REQUIREDDATATVA = 6;
        /// <summary>
        /// Number of mandatory elements in a row for DVBT
        /// </summary>
        private const int REQUIREDDATADVBT = 7;
        /// <summary>
        /// Number of mandatory elements in a row for DVBC
        /// </summary>
        private const int REQUIREDDATADVBC = 9;
        /// <summary>
        /// Number of mandatory elements in a row for DOCSIS
        /// </summary>
        private const int REQUIREDDATADOCSIS = 10;
        /// <summary>
        /// Number of mandatory elements in a row for DOCSIS_3_1 Downstream
        /// </summary>
        private const int REQUIREDDATADOCSIS31 = 12;
        /// <summary>
        /// Number of mandatory elements in a row for SAT diseqc off
        /// </summary>
        private const int REQUIREDDATASATDISOFF = 8;
        /// <summary>
        /// Number of mandatory elements in a row for SAT diseqc 1.0/1.2/diseqc Burst
        /// </summary>
        private const int REQUIREDDATASATDIS101220 = 9;
        /// <summary>
        /// Number of mandatory elements in a row for SAT diseqc 1.1
        /// </summary>
        private const int REQUIREDDATASATDIS11 = 11;
        /// <summary>
        /// Number of mandatory elements in a row for SAT Unicable Standard
        /// </summary>
        private const int REQUIREDDATASATUNISTD = 12;
        /// <summary>
        /// Number of mandatory elements in a row for SAT Unicable WDB
        /// </summary>
        private const int REQUIREDDATASATUNIWDB = 13;

        public const int USERCHATAB = 5;

        /// <summary>
        /// Size of the chanel table
        /// </summary>
        public const int MAXSTATIONS = 200;
        /// <summary>
        /// Each code marks one bit field of a 20-byte location: Get and Set take the high nibble of
        /// its Start and End values as a byte index and the low nibble as the bit within that byte.
        /// Several codes are built from the same character pair, for example __LNBLAY and
        /// __REMOTESUP, or __DVBSTD and __TVNORM. Such codes cover the same bits, and the range of
        /// the location decides which meaning is read or written.
        /// </summary>
        private static TuningMemoryCode __LNBREPEATS = new TuningMemoryCode('\u0082', '\u0081');
        private static TuningMemoryCode __UNICABLEFLO1 = new TuningMemoryCode('\u0092', '\u0090');
        private static TuningMemoryCode __SCRADR = new TuningMemoryCode('\u0087', '\u0085');
        private static TuningMemoryCode __SCRADRBANK = new TuningMemoryCode('\u0084', '\u0084');
        private static TuningMemoryCode __UNICABLEFLO = new TuningMemoryCode('\u0083', '\u0082');
        private static TuningMemoryCode __UNICABLEMODE = new TuningMemoryCode('\u0081', '\u0081');
        private static TuningMemoryCode __VDISEQC = new TuningMemoryCode('\u0080', 'v');
        private static TuningMemoryCode __LNBPOS = new TuningMemoryCode('u', 's');
        private static TuningMemoryCode __UPSTREAM = new TuningMemoryCode('s', 's');
        private static TuningMemoryCode __LNBLAY = new TuningMemoryCode('r', 'p');
        private static TuningMemoryCode __REMOTESUP = new TuningMemoryCode('r', 'p');
        private static TuningMemoryCode __SR = new TuningMemoryCode('g', 'P');
        private static TuningMemoryCode __DOC31DIPL = new TuningMemoryCode('`', '`');
        private static TuningMemoryCode __DOC31BW = new TuningMemoryCode('W', 'P');
        private static TuningMemoryCode __DOC31PLC = new TuningMemoryCode('ô', 'Ð');
        private static TuningMemoryCode __SC = new TuningMemoryCode('d', 'P');
        private static TuningMemoryCode __MODULATION = new TuningMemoryCode('G', 'D');
        private static TuningMemoryCode __DVBTBW = new TuningMemoryCode('E', 'D');
        private static TuningMemoryCode __COLORSTD = new TuningMemoryCode('F', 'E');
        private static TuningMemoryCode __VIDEOINVERS = new TuningMemoryCode('D', 'D');
        private static TuningMemoryCode __DVBSTD = new TuningMemoryCode('C', 'A');
        private static TuningMemoryCode __TVNORM = new TuningMemoryCode('C', 'A');
        private static TuningMemoryCode __MODE = new TuningMemoryCode('@', '@');
        private static TuningMemoryCode __FRQMODE = new TuningMemoryCode('7', '7');
        private static TuningMemoryCode __PLSCODE = new TuningMemoryCode('÷', 'Ó');
        private static TuningMemoryCode __PLSTYPE = new TuningMemoryCode('Ò', 'Ò');
        private static TuningMemoryCode __PLS = new TuningMemoryCode('Ñ', 'Ñ');
        private static TuningMemoryCode __MISFILTER = new TuningMemoryCode('Ð', 'Ð');
        private static TuningMemoryCode __MISSTREAMID = new TuningMemoryCode('Ç', 'À');
        private static TuningMemoryCode __FRQ = new TuningMemoryCode('6', '\u0010');
        private static TuningMemoryCode __RANGE = new TuningMemoryCode('\u0006', '\u0004');
        private static TuningMemoryCode __LOALIGN = new TuningMemoryCode('\u0003', '\u0002');
        private static TuningMemoryCode __NOTPROT = new TuningMemoryCode('\u0001', '\u0001');
        /// <summary>
        /// ConvertTuningMemoryToArray reads this code first for every location; a value of 1 means
        /// the location holds nothing but the not-protected flag.
        /// </summary>
        private static TuningMemoryCode __EMPTY = new TuningMemoryCode('\0', '\0');
        private static TuningMemoryCode __LAMBDA = new TuningMemoryCode('·', '¶');
        private static TuningMemoryCode __INPUTSOURCE = new TuningMemoryCode('µ', 'µ');
        private static TuningMemoryCode __SCRADR1 = new TuningMemoryCode('³', '²');
        private static TuningMemoryCode __SCRADRBANK1 = new TuningMemoryCode('±', '°');
        private static TuningMemoryCode __RECDFEQU = new TuningMemoryCode('¤', '¤');
        private static TuningMemoryCode __RECFFEQU = new TuningMemoryCode('£', '£');
        private static TuningMemoryCode __RECUKWFLT = new TuningMemoryCode('¢', '¢');
        private static TuningMemoryCode __RECCARRECLOOP = new TuningMemoryCode('¡', '\u00A0');
        private static TuningMemoryCode __RECAGC = new TuningMemoryCode('\u0097', '\u0096');
        private static TuningMemoryCode __CHATABLE = new TuningMemoryCode('\u0093', '\u0090');
        private static TuningMemoryCode __LNBGOTOPOSITION = new TuningMemoryCode('\u0087', '\u0081');
        private static TuningMemoryCode __LNBUNCOMSW = new TuningMemoryCode('\u0086', '\u0083');

        /// <summary>
        /// Max number of display columns
        /// </summary>
        public const int MAXCOLUMNSCOUNT = (20 - 1);

        /// <summary>
        /// Signature of automation file header.
        /// </summary>
        /// <remarks>
        /// These 6 corresponding ASCII characds will be saved
        /// in an the header area of the file.
        /// </remarks>
        public static char[] FILEHEADERC = { 'A', 'M', 'A', '3', '1', '0' };
        /// <summary>
        /// Global memory buffer to hold all stations
        /// </summary>
        private static byte[] tuningMemBuffer = null;
        /// <summary>
        /// Returns the shared static image itself rather than a copy, so it shows the last file
        /// load, the zero buffer from the default constructor, or the last
        /// ConvertTuningMemoryToStream. It is null until a constructor has run.
        /// </summary>
        public static byte[] TuningMemBuffer { get { return tuningMemBuffer; } }
        /// <summary>
        /// Discrete Hash for every station in the station list.
        /// </summary>
        private static TuningMemList<solnelio.AmaElements.IAmaElement>[] tuningMem = new TuningMemList<solnelio.AmaElements.IAmaElement>[MAXSTATIONS];
        
        /// <summary>
        /// Size of ID field (inside of header), in tuning memory
        /// </summary>
        private const int IDENTIFIERBYTES = 6;
        /// <summary>
        /// Number of bytes of the tuning memory buffer
        /// </summary>
        private const int MEMBYTES = 4602;
        /// <summary>
        /// Number of bytes in a location of the complete tuning memory ( 4KB )
        /// </summary>
        public const int MEMBYTESTOTAL = 4608;

        /// <summary>
        /// Memory base map address  
        /// </summary>
        private const int MEMBASE = 506;

        /// <summary>
        /// Number of bytes for each channel in memory
        /// </summary>
        public const int BYTESPERLOCATION = 20;

        /// <summary>
        /// Number of bytes between one channel and another
        /// </summary>
        public const int USEDBYTESPERLOCATION = 10;
        /// <summary>
        /// Where to copy data from memory
        /// </summary>
        private byte[] ramcopy = new byte[BYTESPERLOCATION];

        /// <summary>
        /// The empty constructor - inits the memory buffer
        /// </summary>
        public TuningMemory()
        {
            // Starts from an all-zero image of MEMBYTES bytes; the six header bytes plus these
            // 4602 make MEMBYTESTOTAL, 4608. Because the image and the row lists are static,
            // creating any instance discards whatever earlier instances loaded.
            tuningMemBuffer = new byte[MEMBYTES];

            // Gives each of the MAXSTATIONS rows an empty list. SetElement skips null rows, but
            // the conversion and check methods index these lists directly, so no row may stay
            // null.
            for (int i = 0; i < MAXSTATIONS; i++)
            {
                //Init the Dictionary
                tuningMem[i] = new TuningMemList<IAmaElement>();
            }
        }

        /// <summary>
        /// Reads from automation file the ASCII characters.
        /// </summary>
        public TuningMemory(FileInfo fileInfo)
        {
            // Reads the six-byte header and then the image. Both early exits close the reader and
            // the stream before throwing, and the row lists are only touched after both checks
            // have passed.
            FileStream fStream = fileInfo.OpenRead();
            BinaryReader b = new BinaryReader(fStream);

            //Check Header of Tuning memory
            byte[] magic = new byte[IDENTIFIERBYTES];
            // This replaces the array allocated just above. On a file shorter than six bytes
            // ReadBytes returns fewer bytes, and the comparison below then fails.
            magic = b.ReadBytes(IDENTIFIERBYTES);
            System.Text.ASCIIEncoding aEncoding = new System.Text.ASCIIEncoding();
            string tuningMemoryIdentifier = aEncoding.GetString(magic);

            // The signature must equal AMA310, the same characters as FILEHEADERC. On a mismatch
            // the localized Error_NoMemFile text is thrown, and the previous image and rows stay
            // as they were.
            if (string.Compare(tuningMemoryIdentifier, "AMA310") != 0)
            {
                b.Close();
                fStream.Close();

                throw (new Exception(frmMain.m_ResourceManager.GetString("Error_NoMemFile")));
            }

            // Takes up to MEMBYTES bytes after the header; a file that ends early gives a shorter
            // array.
            tuningMemBuffer = b.ReadBytes(MEMBYTES);
            // A length of MEMBASE (506) bytes or less means the file ends before the first 20-byte
            // location. The image is then replaced by a zero buffer before Error_DefectiveFile is
            // thrown, while the row lists keep their previous content.
            if (tuningMemBuffer.Length <= MEMBASE)
            {
                b.Close();
                fStream.Close();

                tuningMemBuffer = new byte[MEMBYTES];
                throw (new Exception(frmMain.m_ResourceManager.GetString("Error_DefectiveFile")));
            }

            // Rows are created when missing and emptied otherwise. ConvertTuningMemoryToArray only
            // appends, so without Clear a second load would stack a new set of cells after the old
            // ones in every row.
            for (int i = 0; i < MAXSTATIONS; i++)
            {
                if (tuningMem[i] == null)
                {
                    tuningMem[i] = new TuningMemList<IAmaElement>();
                }
                else
                {
                    tuningMem[i].Clear();
                }
            }

            // Decodes all 200 locations of the freshly read image into the emptied row lists.
            ConvertTuningMemoryToArray();

            b.Close();
            fStream.Close();
        }
        /// <summary>
        /// Allows to modify a cell with a different value
        /// </summary>
        /// <param name="row">Target Channel</param>
        /// <param name="col">Column</param>
        public static void SetElement(int row, int col, IAmaElement element)
        {
            // Replaces the cell of the same element type in the row, or appends the element when
            // there is none. A row outside 0 to 199 throws from the array access, and a null row
            // is silently ignored. A replaced cell is removed and added again, so it moves to the
            // end of the row. GetDisplayString formats some cells by cells that came before them
            // (range, HF/IF mode, DiSEqC version), so this move can change how the row is
            // displayed.
            if (tuningMem[row] != null)
            {
                // A result other than -1 is used as the index of the matching cell in the row.
                int temp = tuningMem[row].ContainsType(element);
                if (temp != -1)
                {
                    tuningMem[row].RemoveAt(temp);
                    tuningMem[row].Add(element);
                }
                else
                {
                    // Wrapping the single element in a list and calling AddRange appends it at the
                    // end, the same place Add puts it in the other branch.
                    List<IAmaElement> temp2 = new List<IAmaElement>();
                    temp2.Add(element);
                    tuningMem[row].AddRange(temp2);
                }
            }
        }

        /// <summary>
        /// The automation / tunning memory editor allows the user
        /// clear all the cells in the complete range
        /// </summary>
        /// <remarks>
        /// The memory buffer/image are reset (filled with 0 bytes)
        /// and the data grid view is also reset.
        /// There is no way back from doing this a complete path should be followed.
        /// A new cell count representation (applies to channel range and 
        /// cell tuning memory width) is an option.
        /// </remarks>
        public static void ClearAll()
        {
            // Swaps in a new array of empty rows but leaves the byte image alone.
            // GetTuningMemFromTable therefore returns the old bytes until
            // ConvertTuningMemoryToStream runs, and that call writes every location as empty
            // because each row then has fewer than two cells.
            tuningMem = null;
            tuningMem = new TuningMemList<IAmaElement>[MAXSTATIONS];
            for (int i = 0; i < MAXSTATIONS; i++)
            {
                //Init the Dictionary
                tuningMem[i] = new TuningMemList<IAmaElement>();
            }
        }

        /// <summary>
        /// Copies to the working ram copy a tuning memory element
        /// </summary>
        private void CopyFromMem(ushort id)
        {
            // Location id starts at 506 + id * 20; id 199 starts at 4486 and ends at byte 4505,
            // inside the 4602-byte image. Get reads only ramcopy, so this copy must come before
            // any Get for a location.
            int address = MEMBASE + (id * BYTESPERLOCATION);
            for (int i = 0; i < BYTESPERLOCATION; i++)
            {
                ramcopy[i] = tuningMemBuffer[address++];
            }
        }

        /// <summary>
        /// Sets a tempcopy element in the memory buffer
        /// </summary>
        private void CopyToMem(ushort id)
        {
            // Inverse of CopyFromMem at the same address. Fields written by Set reach the image
            // only through this copy.
            int address = MEMBASE + id * BYTESPERLOCATION;
            for (int i = 0; i < BYTESPERLOCATION; i++)
            {
                tuningMemBuffer[address++] = ramcopy[i];
            }
        }

        /// <summary>
        /// Set an empty tempcopy element in the memory buffer
        /// </summary>
        private void SetEmptyMemBuffer()
        {
            for (int i = 0; i < BYTESPERLOCATION; i++)
            {
                // Every location is encoded starting from all-ones bytes, so any bit field the
                // encoder never sets reads back as all ones. The decoder depends on this for its
                // complemented fields: an unset __UNICABLEFLO1 holds 7, and ~7 & 0x7 gives an
                // extension of 0.
                ramcopy[i] = 0xFF;
            }
        }

        /// <summary>
        /// Gets a portion of a tempcopy element
        /// </summary>
        private int Get(TuningMemoryCode code)
        {
            int end = code.End;
            int start = code.Start;

            // Turns each nibble pair into an absolute bit number within the 20-byte location: high
            // nibble times 8 plus low nibble. With Start 0x12 and End 0x15 this gives start_bit 10
            // and end_bit 13, a four-bit field.
            int end_bit = ((end >> 4) * 8) + (end & 0x0f);
            int start_bit = ((start >> 4) * 8) + (start & 0x0f);

            int bit;

            int number_of_bits = end_bit - start_bit + 1;
            int mask = 0;

            int result = 0;
            int temp = 0;

            // index is the byte that holds the field's first bit, and both bit numbers are then
            // made relative to it. In the example index is 1, start_bit becomes 2 and end_bit
            // becomes 5.
            int index = start_bit / 8;

            end_bit -= index * 8;
            start_bit -= index * 8;

            temp = 0;
            // The window runs from byte index to byte index + 7. It is clipped at MAXCOLUMNSCOUNT,
            // 19, the last byte of the location, so a field that starts at byte 15 reads only
            // bytes 15 to 19.
            bit = 7 + index;
            if (bit >= BYTESPERLOCATION)
            {
                bit = MAXCOLUMNSCOUNT;
            }
            // Bytes are read highest first, so ramcopy[index] ends up in the lowest eight bits.
            // Because temp is a 32-bit int, earlier bytes shift out of the top and only
            // ramcopy[index] to ramcopy[index+3] remain, so a field must lie within those four
            // bytes for Get to return it.
            for (; bit >= index; bit--)
            {
                temp <<= 8;
                temp |= ramcopy[bit];
            }

            // Builds a mask of number_of_bits ones; the four-bit example gives 0xF.
            for (bit = end_bit; bit >= start_bit; bit--)
            {
                mask <<= 1;
                mask |= 1;
            }

            // end_bit + 1 - number_of_bits equals the relative start bit, so the field is shifted
            // down to bit 0 and then masked. If byte 1 holds 0xE7, the example yields (0xE7 >> 2)
            // & 0xF = 9.
            temp = temp >> (end_bit + 1 - number_of_bits);
            result = temp & mask;

            return result;
        }

        /// <summary>
        /// Sets a portion of the tempcopy element
        /// </summary>
        private void Set(TuningMemoryCode code, int value)
        {
            // Decodes the nibbles and relative bit numbers as Get does, but keeps the window in a
            // 64-bit ulong, so all eight bytes read from index survive the read-modify-write.
            int end = code.End;
            int start = code.Start;

            int end_bit = ((end >> 4) * 8) + (end & 0x0f);
            int start_bit = ((start >> 4) * 8) + (start & 0x0f);

            int bit;
            int number_of_bits = end_bit - start_bit + 1;
            ulong mask = 0;
            ulong tmp = (ulong)value;
            ulong result = 0;

            int index = start_bit / 8;

            end_bit -= index * 8;
            start_bit -= index * 8;

            //create element
            for (bit = end_bit; bit >= start_bit; bit--)
            {
                mask <<= 1;
                mask |= 1;
            }

            // The mask and the value are both moved up to the field's relative start bit. The
            // value itself is not masked, so callers must pass a value that fits the field. A
            // negative int widens to a ulong with every high bit set, which is why callers mask
            // complemented values first, as in ~modulation & 0x3.
            mask <<= (end_bit + 1 - number_of_bits);
            tmp <<= (end_bit + 1 - number_of_bits);

            // Reads the same clipped, little-endian window as Get.
            bit = 7 + index;
            if (bit >= BYTESPERLOCATION)
            {
                bit = MAXCOLUMNSCOUNT;
            }
            for (; bit >= index; bit--)
            {
                result <<= 8;
                result |= ramcopy[bit];
            }

            // Clears the field and ORs in the new value, leaving the neighbouring bits of the
            // window as they were. Continuing the example, value 9 over a byte of 0xFF uses mask
            // 0x3C and shifted value 0x24: (0xFF & ~0x3C) | 0x24 = 0xE7, which Get reads back as
            // 9.
            result &= ~mask;
            result |= tmp;

            int nBytes;

            // Writes back as many bytes as were read: eight normally, or 20 - index when the
            // window was clipped, for example 5 bytes for a field starting at byte 15, so nothing
            // is written past the end of ramcopy.
            if (7 + index >= BYTESPERLOCATION)
            {
                nBytes = BYTESPERLOCATION - index;
            }
            else
            {
                nBytes = 8;
            }


            // Stores the lowest byte at ramcopy[index] and shifts down, the reverse of the read
            // loop.
            for (bit = 0; bit < nBytes; bit++)
            {
                ramcopy[bit + index] = (byte)result;
                result >>= 8;
            }

        }

        /// <summary>
        /// Reads the memory buffer and converts it in the array for
        /// tuning memory handling
        /// </summary>
        private void ConvertTuningMemoryToArray()
        {
            // Decodes every location of the image into its row list. For each id it copies the
            // location into ramcopy, reads the empty and not-protected flags, then the range and
            // input source, and then the fields chosen by range and mode. It builds the row's
            // cells in a fixed order that GetDisplayString relies on and in the counts that
            // CheckDataCompleteRow expects. It only appends, so callers empty the rows first.
            List<IAmaElement> tempStation = new List<IAmaElement>();

            UInt16 id;

            int empty, notprot, range;

            int inputsource;

            int mode;
            int frqMode = 0;
            int loAlign = 0;
            int frq, lambda;

            int lnbVersion, lnbLayer, lnbpos, lnbUncommSw, repeats, lnbGotoPositionAA;
            int scrAdd, scrAddBank, unicableBank, unicableMode, unicableLO;

            int symRate = 0, dvbStd = 0;
            int chTable,chNorm = 0;
            int channelNumber = -1;

            int sc;

            int remSupVolt;
            int indxStd;
            int tuningState;

            int plsType = 0, plsCode = 0, misFilter = 0, misId = 0;

            int videoInv;

            int docsisUpstreamAnalysis, docsis31Bandwidth, docisPLCfrq, docsis31Dip;

            for (id = 0; id < MAXSTATIONS; id++)
            {
                // tempStation collects the cells of one location, which are then appended to that
                // location's row with a single AddRange.
                tempStation.Clear();

                CopyFromMem(id);
                // An empty location becomes a row with only the not-protected cell.
                // ConvertTuningMemoryToStream writes any row of at most one cell in exactly this
                // way, so such rows survive a round trip.
                empty = Get(__EMPTY);
                notprot = Get(__NOTPROT);

                //Indicates a completely empty location
                if (empty == 1)
                {
                    tuningMem[id].Add(new AmaMemCellNotProtected(notprot));
                    continue;
                }

                //Gets tuning memory info
                range = Get(__RANGE);
                // mode 0 builds analogue cells and 1 digital ones; ranges 2 and 4 have it forced
                // to 0 below.
                mode = Get(__MODE);

                //Offline input switch gets from CopyFromMem
                inputsource = Get(__INPUTSOURCE);

                //If optical input
                if (inputsource == 0)
                {
                    // Input source 0 is the only case that has an optical wavelength cell, which
                    // is why CheckDataCompleteRow adds one required cell for it.
                    lambda = Get(__LAMBDA);
                    // Every non-empty row starts with the not-protected, range and input-source
                    // cells, so GetDisplayString sees the range before any standard, sound-carrier
                    // or frequency cell whose text depends on it.
                    tempStation.AddRange(new IAmaElement[] { new AmaMemCellNotProtected(notprot),
                        new AmaRange(range),
                        new AmaInputSource(inputsource),
                        new AmaOpticalLambda(lambda) });
                }
                else
                {
                    tempStation.AddRange(new IAmaElement[] { new AmaMemCellNotProtected(notprot),
                        new AmaRange(range),
                        new AmaInputSource(inputsource) });
                }

                // FM (2) and FM EMI (4) rows are treated as analogue whatever the stored mode bits
                // hold; their branches add no analogue/digital cell.
                if ((range == 2) || (range == 4))
                {
                    mode = 0;
                }

                // frq is the raw stored value. Only the satellite branch converts it; the other
                // ranges show it as stored, apart from the channel lookups.
                frq = Get(__FRQ);

                switch (range)
                {
                    case 0:
                        // For satellite, frqMode 1 means the stored frequency is relative to an LO
                        // and is converted back to an absolute value below; frqMode 0 leaves it as
                        // stored.
                        frqMode = Get(__FRQMODE);

                        // loAlign selects the LO used when frqMode is 1 and the row is not
                        // wideband Unicable.
                        loAlign = Get(__LOALIGN);

                        // //////////////////////////////////////////
                        // Satellite range
                        // //////////////////////////////////////////

                        // Get DiSEqC version
                        lnbVersion = Get(__VDISEQC);
                        unicableMode = Get(__UNICABLEMODE);
                        int universalLo;

                        if (frqMode == 1)
                        {
                            // Wideband Unicable takes its LO from the Unicable LO table instead of
                            // from the LO alignment.
                            if (lnbVersion == 5 && unicableMode == 1)	// WIDEBAND
                            {
                                unicableLO = Get(__UNICABLEFLO);
                                int unicablefloExt;
                                // The LO code is split into two bits in __UNICABLEFLO plus a
                                // complemented three-bit extension in __UNICABLEFLO1 worth 4 per
                                // step. An all-ones extension field, as left by SetEmptyMemBuffer,
                                // decodes to 0.
                                unicablefloExt = (~(Get(__UNICABLEFLO1))) & 0x7;
                                unicablefloExt *= 4;
                                unicableLO += unicablefloExt;
                                // Maps the combined code to an index in amaLNBUnicableLOs: 0 to 0,
                                // 1 to 1, 2 to 3, 3 to 4, 4 to 2, and anything else to 1.
                                // ConvertTuningMemoryToStream uses the reverse table (0 to 0, 1 to
                                // 1, 2 to 4, 3 to 2, 4 to 3), so the index round-trips.
                                switch (unicableLO)
                                {
                                    case 0:
                                        {
                                            universalLo = AmaLNBUnicableLO.amaLNBUnicableLOs[0];
                                            break;
                                        }
                                    case 1:
                                        {
                                            universalLo = AmaLNBUnicableLO.amaLNBUnicableLOs[1];
                                            break;
                                        }
                                    case 2:
                                        {
                                            universalLo = AmaLNBUnicableLO.amaLNBUnicableLOs[3];
                                            break;
                                        }
                                    case 3:
                                        {
                                            universalLo = AmaLNBUnicableLO.amaLNBUnicableLOs[4];
                                            break;
                                        }
                                    case 4:
                                        {
                                            universalLo = AmaLNBUnicableLO.amaLNBUnicableLOs[2];
                                            break;
                                        }
                                    default:
                                        {
                                            universalLo = AmaLNBUnicableLO.amaLNBUnicableLOs[1];
                                            break;
                                        }
                                }
                                // The stored value is subtracted from an LO above
                                // amaLNBUnicableLOs[2] and added to any other LO. The encoder uses
                                // the same comparison with the inverse arithmetic.
                                if (universalLo > AmaLNBUnicableLO.amaLNBUnicableLOs[2])
                                {
                                    frq = universalLo - frq;
                                }
                                else
                                {
                                    frq = frq + universalLo;
                                }
                            }
                            else
                            {
                                // The layer decides which LO the Low alignment uses.
                                lnbLayer = AmaLNBLayer.GetIndxFromTuningMemEnum(Get(__LNBLAY));
                                switch (loAlign)
                                {
                                    // Low
                                    case 0:
                                        // Low alignment uses 10600000 for the two high layers and
                                        // 9750000 for all others. A stored 1950000 on a low layer
                                        // becomes 9750000 + 1950000 = 11700000, and the encoder
                                        // subtracts the same LO again.
                                        if (lnbLayer == (int)AmaLNBLayer.amaLayers.VHi || (lnbLayer == (int)AmaLNBLayer.amaLayers.HHi))
                                        {
                                            universalLo = 10600000;
                                        }
                                        else
                                        {
                                            universalLo = 9750000;
                                        }
                                        frq += universalLo;
                                        break;
                                    // High
                                    case 1:
                                        universalLo = 9750000;
                                        frq += universalLo;
                                        break;
                                    // Ultra
                                    case 2:
                                        universalLo = 10600000;
                                        frq += universalLo;
                                        break;
                                    // Custom
                                    case 3:
                                        // Custom alignment inverts instead of offsetting: frq =
                                        // 5150000 - stored. The formula is its own inverse, so the
                                        // encoder applies it unchanged.
                                        universalLo = 5150000;
                                        frq = universalLo - frq;
                                        break;
                                    default:
                                        universalLo = 9750000;
                                        frq += universalLo;
                                        break;
                                }
                            }
                        }

                        // Digital satellite reads the standard and symbol rate, and analogue
                        // satellite reads video polarity and sound carrier. In both cases the LO
                        // alignment cell is added only when frqMode is 1.
                        if (mode == 1)
                        {
                            dvbStd = Get(__DVBSTD);
                            symRate = Get(__SR);
                            if (frqMode == 1)
                            {
                                tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                    new AmaHfIf(frqMode),
                                    new AmaLOAlignment(loAlign),
                                    new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                    new AmaDVBStandard(dvbStd),
                                    new AmaSymbolRate(symRate.ToString()),
                                    new AmaLNBDiseqcVersion(lnbVersion) });
                            }
                            else
                            {
                                tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                    new AmaHfIf(frqMode),
                                    new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                    new AmaDVBStandard(dvbStd),
                                    new AmaSymbolRate(symRate.ToString()),
                                    new AmaLNBDiseqcVersion(lnbVersion) });
                            }
                            // PLS and MIS fields are decoded only when the stored standard is 1,
                            // the same condition the encoder uses when writing them.
                            if (dvbStd == 1)
                            {
                                // A PLS flag of 0 means a type and code were stored. Stored type 0
                                // becomes 1, type 1 becomes 2 and any other type 0, matching the
                                // encoder's cases 1 and 2.
                                if (Get(__PLS) == 0)
                                {
                                    if (Get(__PLSTYPE) == 0)
                                    {
                                        plsType = 1;
                                    }
                                    else if (Get(__PLSTYPE) == 1)
                                    {
                                        plsType = 2;
                                    }
                                    else
                                    {
                                        plsType = 0;
                                    }
                                    plsCode = Get(__PLSCODE);
                                }
                                // MIS filter 0 carries a stream id. Filter 1 reports id 0 here,
                                // while the encoder writes 255 into the id bits in that case.
                                if (Get(__MISFILTER) == 0)
                                {
                                    misFilter = 0;
                                    misId = Get(__MISSTREAMID);
                                }
                                else
                                {
                                    misFilter = 1;
                                    misId = 0;
                                }
                            }
                        }
                        else
                        {
                            videoInv = Get(__VIDEOINVERS);
                            sc = Get(__SC);
                            if (frqMode == 1)
                            {
                                tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                    new AmaHfIf(frqMode),
                                    new AmaLOAlignment(loAlign),
                                    new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                    new AmaSoundCarrierSAT(sc),
                                    new AmaVideoPolarity(videoInv),
                                    new AmaLNBDiseqcVersion(lnbVersion) });
                            }
                            else
                            {
                                tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                    new AmaHfIf(frqMode),
                                    new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                    new AmaSoundCarrierSAT(sc),
                                    new AmaVideoPolarity(videoInv),
                                    new AmaLNBDiseqcVersion(lnbVersion) });
                            }
                        }

                        // For Low alignment in IF mode, the layer lookup is also told whether the
                        // now absolute frq lies in the high band.
                        if (frqMode == 1 && loAlign == 0)
                        {
                            lnbLayer = AmaLNBLayer.GetIndxFromTuningMemEnum(Get(__LNBLAY), AmaFrequency.IsHighBand(frq));
                        }
                        else
                        {
                            lnbLayer = AmaLNBLayer.GetIndxFromTuningMemEnum(Get(__LNBLAY));
                        }

                        // Adds the LNB cells for the DiSEqC version. Versions 0 to 6 all end with
                        // the same four PLS/MIS cells, while other versions add none. The version
                        // cell was added above, so it comes before the layer cell that
                        // GetDisplayString formats by version.
                        switch (lnbVersion)
                        {
                            //DiSEqcOff
                            case 0:
                                tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                    new AmaLNBPls(plsType),
                                    new AmaLNBPlsCode(plsCode.ToString()),
                                    new AmaLNBMis(misFilter),
                                    new AmaLNBMisId(misId.ToString()) });
                                break;
                            //DiSEqc1.2
                            case 1:
                            case 4:
                                // Versions 1 and 4 add a position cell.
                                lnbpos = Get(__LNBPOS);
                                tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                    new AmaLNBDiseqcPosition(lnbpos),
                                    new AmaLNBPls(plsType),
                                    new AmaLNBPlsCode(plsCode.ToString()),
                                    new AmaLNBMis(misFilter),
                                    new AmaLNBMisId(misId.ToString()) });
                                unicableMode = 0;
                                unicableLO = 0;

                                break;

                            //DiSEqc1.
                            case 2:
                                // Version 2 adds position, uncommitted-switch and repeat cells.
                                lnbpos = Get(__LNBPOS);
                                lnbUncommSw = Get(__LNBUNCOMSW);
                                repeats = Get(__LNBREPEATS);
                                tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                    new AmaLNBDiseqcPosition(lnbpos),
                                    new AmaLNBDiseqcUncommSwitchCombined(lnbUncommSw),
                                    new AmaLNBDiseqcRepeats(repeats),
                                    new AmaLNBPls(plsType),
                                    new AmaLNBPlsCode(plsCode.ToString()),
                                    new AmaLNBMis(misFilter),
                                    new AmaLNBMisId(misId.ToString()) });
                                unicableMode = 0;
                                unicableLO = 0;

                                break;

                            //DiSEqc11
                            case 3:
                                // Version 3 adds a recall position read from __LNBGOTOPOSITION
                                // instead of a position cell.
                                lnbGotoPositionAA = Get(__LNBGOTOPOSITION);
                                tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                    new AmaLNBDiseqcRecall(lnbGotoPositionAA),
                                    new AmaLNBPls(plsType),
                                    new AmaLNBPlsCode(plsCode.ToString()),
                                    new AmaLNBMis(misFilter),
                                    new AmaLNBMisId(misId.ToString()) });
                                unicableMode = 0;
                                unicableLO = 0;

                                break;
                            //Unicable.STd
                            case 5:
                                lnbpos = Get(__LNBPOS);
                                scrAdd = Get(__SCRADR);
                                scrAddBank = Get(__SCRADRBANK);
                                unicableBank = Get(__SCRADRBANK1);

                                // The bank is split into one bit in __SCRADRBANK and a
                                // complemented two-bit field worth 2 per step. Bank 5 is written
                                // as low bit 1 and ~2 & 0x3 = 1; here ~1 & 0x3 = 2, 2 * 2 = 4, and
                                // 4 + 1 = 5.
                                unicableBank = ~unicableBank & 0x3;
                                if (unicableBank != 0)
                                {
                                    scrAddBank += (unicableBank * 2); //coded in 1 bit given 0 or 2
                                }

                                // Uses the same code decoding and index mapping as the wideband
                                // frequency path, but keeps the result as an LO index for the cell
                                // instead of applying it to frq.
                                unicableLO = Get(__UNICABLEFLO);
                                int unicablefloExt2;
                                unicablefloExt2 = (~(Get(__UNICABLEFLO1))) & 0x7;
                                unicablefloExt2 *= 4;
                                unicablefloExt2 += unicableLO;
                                switch (unicablefloExt2)
                                {
                                    case 0:
                                        unicableLO = 0;
                                        break;
                                    case 1:
                                        unicableLO = 1;
                                        break;
                                    case 2:
                                        unicableLO = 3;
                                        break;
                                    case 3:
                                        unicableLO = 4;
                                        break;
                                    case 4:
                                        unicableLO = 2;
                                        break;
                                    default:
                                        unicableLO = 1;
                                        break;
                                }
                                // Mode 1 adds the LO cell, one more cell than mode 0, and
                                // CheckDataCompleteRow reflects this with two different required
                                // counts.
                                unicableMode = Get(__UNICABLEMODE);
                                if (unicableMode == 1)
                                {
                                    tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                        new AmaLNBDiseqcPosition(lnbpos),
                                        new AmaLNBUnicableBank(scrAddBank),
                                        new AmaLNBUnicableSCRAdd(scrAdd),
                                        new AmaLNBUnicableMode(unicableMode),
                                        new AmaLNBUnicableLO(unicableLO),
                                        new AmaLNBPls(plsType),
                                        new AmaLNBPlsCode(plsCode.ToString()),
                                        new AmaLNBMis(misFilter),
                                        new AmaLNBMisId(misId.ToString()) });
                                }
                                else
                                {
                                    tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                        new AmaLNBDiseqcPosition(lnbpos),
                                        new AmaLNBUnicableBank(scrAddBank),
                                        new AmaLNBUnicableSCRAdd(scrAdd),
                                        new AmaLNBUnicableMode(unicableMode),
                                        new AmaLNBPls(plsType),
                                        new AmaLNBPlsCode(plsCode.ToString()),
                                        new AmaLNBMis(misFilter),
                                        new AmaLNBMisId(misId.ToString()) });
                                }

                                break;
                            //Unicable.WDB
                            case 6:
                                lnbpos = Get(__LNBPOS);
                                scrAdd = Get(__SCRADR);
                                // The Jess bank is the SCR address plus a complemented two-bit
                                // extension worth 8 per step. Bank 13 is written as 5 and ~1 & 0x3
                                // = 2; here ~2 & 0x3 = 1, and 1 * 8 + 5 = 13.
                                unicableBank = ~(Get(__SCRADR1)) & 0x3;
                                unicableBank *= 8;
                                unicableBank += scrAdd;
                                // Decodes the LO code and maps it to an index with the same table
                                // as version 5.
                                unicableLO = Get(__UNICABLEFLO);
                                int unicablefloExt3;
                                unicablefloExt3 = ~(Get(__UNICABLEFLO1)) & 0x7;
                                unicablefloExt3 *= 4;
                                unicablefloExt3 += unicableLO;
                                switch (unicablefloExt3)
                                {
                                    case 0:
                                        unicableLO = 0;
                                        break;
                                    case 1:
                                        unicableLO = 1;
                                        break;
                                    case 2:
                                        unicableLO = 3;
                                        break;
                                    case 3:
                                        unicableLO = 4;
                                        break;
                                    case 4:
                                        unicableLO = 2;
                                        break;
                                    default:
                                        unicableLO = 1;
                                        break;
                                }

                                unicableMode = Get(__UNICABLEMODE);
                                // As for standard Unicable, mode 1 adds the LO cell. The Jess bank
                                // cell takes the place of the separate bank and SCR address cells.
                                if (unicableMode == 1)
                                {
                                    tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                        new AmaLNBDiseqcPosition(lnbpos),
                                        new AmaLNBJessBank(unicableBank),
                                        new AmaLNBUnicableMode(unicableMode),
                                        new AmaLNBUnicableLO(unicableLO),
                                        new AmaLNBPls(plsType),
                                        new AmaLNBPlsCode(plsCode.ToString()),
                                        new AmaLNBMis(misFilter),
                                        new AmaLNBMisId(misId.ToString()) });
                                }
                                else
                                {
                                    tempStation.AddRange(new IAmaElement[] { new AmaLNBLayer(lnbLayer),
                                        new AmaLNBDiseqcPosition(lnbpos),
                                        new AmaLNBJessBank(unicableBank),
                                        new AmaLNBUnicableMode(unicableMode),
                                        new AmaLNBPls(plsType),
                                        new AmaLNBPlsCode(plsCode.ToString()),
                                        new AmaLNBMis(misFilter),
                                        new AmaLNBMisId(misId.ToString()) });
                                }

                                break;

                            // Versions outside 0 to 6 get no layer, position or PLS/MIS cells.
                            default:
                                lnbLayer = 0;
                                unicableMode = 0;
                                unicableLO = 0;

                                break;
                        }
                        break;
                    // //////////////////////////////////////////
                    // TV range Analogue or digital
                    // //////////////////////////////////////////
                    case 1:
                        // The same __CHATABLE bits are read twice, once as the norm and once as
                        // the channel table, because the encoder stores the norm there when the
                        // table index is 0.
                        frqMode = Get(__FRQMODE);
                        chNorm = Get(__CHATABLE);

                        //Is table 
                        chTable = Get(__CHATABLE);
                        // Values above 5 are not used as a table: analogue rows take the table
                        // from the __TVNORM bits and digital rows fall back to 0. For example, a
                        // stored 7 on a digital row gives chTable 0 and, below, chNorm 0.
                        if (chTable > 5)
                        {
                            if (mode == 0)
                            {
                                chTable = Get(__TVNORM);
                            }
                            else
                            {
                                chTable = 0;
                            }
                        }

                        int indx = AmaChannelTable.GetIndxFromTuningMemEnum(chTable);
                  

                        // Norms above 4 are shown as 0.
                        if (chNorm > 4)
                        {
                            chNorm = 0;
                        }
                        // In channel mode (frqMode 0) the channel is looked up from frq / 10 with
                        // integer division, so 4742500 is passed as 474250. In frequency mode the
                        // channel is -1.
                        if(frqMode == 0)
                        {
                            channelNumber = ChannelTables.GetChannel(mode, chNorm, indx, (int)(frq / 10));
                        }
                        else
                        {
                            channelNumber = -1;
                        }


                        // Remote supply voltage is stored as an enum code and mapped to a display
                        // index.
                        remSupVolt = AmaRemoteSupplyVoltage.GetIndxFromTuningMemEnum(Get(__REMOTESUP));
   

                        if (mode == 1)
                        {
                            dvbStd = Get(__DVBSTD);

                            // Stored standard 1 is shown as 10; the encoder maps 10 back to 1.
                            if(dvbStd == 1)
                            {
                                dvbStd = 10;
                            }
                            // Chooses cells by standard: 3 and 6 get a channel bandwidth; 2 gets
                            // modulation, symbol rate and CRL or AGC; 10 gets the DOCSIS 3.1
                            // cells; any other value gets the DOCSIS/DVB-C set, which is the
                            // standard 2 set plus an upstream-analysis cell.
                            switch (dvbStd)
                            {
                                case 3:
                                case 6:
                                    int indxBw = AmaDVBTChannelBandwidth.GetIndxFromTuningMemEnum(Get(__DVBTBW));
                                    //DVBT
                                    tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                        new AmaNorm(chNorm),
                                        new AmaChannelTable(indx),
                                        new AmaChannel(channelNumber),
                                        new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                        new AmaDVBStandard(dvbStd),
                                        new AmaDVBTChannelBandwidth(indxBw),
                                        new AmaRemoteSupplyVoltage(remSupVolt) });
                                    
                                    break;
                                case 2:
                                    symRate = Get(__SR);
                                    indxStd = AmaModulation.GetIndxFromTuningMemEnum(Get(__MODULATION));
                                    tuningState = AmaCRL.GetIndxFromTuningMemEnum(Get(__RECCARRECLOOP));
                                    // The CRL index decides which loop cell is shown. Index 1 adds
                                    // a CRL cell; any other value reads the AGC bits and adds an
                                    // AGC cell instead, so the row gets one of the two.
                                    if (tuningState == 1) //CRL
                                    {
                                        tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                            new AmaNorm(chNorm),
                                            new AmaChannelTable(indx),
                                            new AmaChannel(channelNumber),
                                            new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                            new AmaDVBStandard(dvbStd),
                                            new AmaModulation(indxStd),
                                            new AmaSymbolRate(symRate.ToString()),
                                            new AmaRemoteSupplyVoltage(remSupVolt),
                                            new AmaCRL(tuningState) });
                                    }
                                    else
                                    {
                                        tuningState = AmaAGC.GetIndxFromTuningMemEnum(Get(__RECAGC));
                                        tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                            new AmaNorm(chNorm),
                                            new AmaChannelTable(indx),
                                            new AmaChannel(channelNumber),
                                            new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                            new AmaDVBStandard(dvbStd),
                                            new AmaModulation(indxStd),
                                            new AmaSymbolRate(symRate.ToString()),
                                            new AmaRemoteSupplyVoltage(remSupVolt),
                                            new AmaAGC(tuningState) });
                                    }

                                    break;

                                case 10:
                                    tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                        new AmaNorm(chNorm),
                                        new AmaChannelTable(indx),
                                        new AmaChannel(channelNumber),
                                        new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                        new AmaDVBStandard(dvbStd) });

                                    //Upstream analysis
                                    docsisUpstreamAnalysis = Get(__UPSTREAM);
                                    tempStation.Add(new AmaDocsisUSAnalysis(docsisUpstreamAnalysis));

                                    //Bandwidth
                                    docsis31Bandwidth = Get(__DOC31BW);
                                    // The stored bandwidth is shown 24 lower, so a stored 30
                                    // appears as 6.
                                    docsis31Bandwidth -= 24;
                                    tempStation.Add(new AmaDocsis31Bandwidth(docsis31Bandwidth));

                                    //PLC frequency
                                    docisPLCfrq = Get(__DOC31PLC);
                                    tempStation.Add(new AmaPLCFrequency(docisPLCfrq, AmaPLCFrequency.FreqUnits[0]));

                                    //Diplexer inverted
                                    docsis31Dip = Get(__DOC31DIPL);
                                    // The stored diplexer bit is inverted for display: 1 shows as
                                    // 0 and any other value as 1. The encoder applies the same
                                    // inversion.
                                    if(docsis31Dip == 1)
                                    {
                                        docsis31Dip = 0;
                                    }
                                    else
                                    {
                                        docsis31Dip = 1;
                                    }
                                    tempStation.Add(new AmaDocsis31Diplexer(docsis31Dip));

                                    break;


                                default:

                                    //DOCSIS/DVB-C
                                    symRate = Get(__SR);
                                    // Covers standards 4, 5 and any other value not handled above.
                                    // The cell order differs from standard 2: upstream analysis
                                    // follows the standard, and symbol rate comes last.
                                    docsisUpstreamAnalysis = Get(__UPSTREAM);
                                    indxStd = AmaModulation.GetIndxFromTuningMemEnum(Get(__MODULATION));
                                    tuningState = AmaCRL.GetIndxFromTuningMemEnum(Get(__RECCARRECLOOP));
                                    if (tuningState == 1) //CRL
                                    {
                                        tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                            new AmaNorm(chNorm),
                                            new AmaChannelTable(indx),
                                            new AmaChannel(channelNumber),
                                            new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                            new AmaDVBStandard(dvbStd),
                                            new AmaDocsisUSAnalysis(docsisUpstreamAnalysis),
                                            new AmaModulation(indxStd),
                                            new AmaRemoteSupplyVoltage(remSupVolt),
                                            new AmaCRL(tuningState),
                                            new AmaSymbolRate(symRate.ToString()) });
                                    }
                                    else
                                    {
                                        tuningState = AmaAGC.GetIndxFromTuningMemEnum(Get(__RECAGC));
                                        tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                            new AmaNorm(chNorm),
                                            new AmaChannelTable(indx),
                                            new AmaChannel(channelNumber),
                                            new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                            new AmaDVBStandard(dvbStd),
                                            new AmaDocsisUSAnalysis(docsisUpstreamAnalysis),
                                            new AmaModulation(indxStd),
                                            new AmaRemoteSupplyVoltage(remSupVolt),
                                            new AmaAGC(tuningState),
                                            new AmaSymbolRate(symRate.ToString()) });
                                    }
                                    break;

                            }
                        }
                        else
                        {
                            // Analogue TV replaces chNorm with the __TVNORM bits for the norm
                            // cell; the channel lookup above still used the clamped __CHATABLE
                            // value.
                            chNorm = Get(__TVNORM);
                            sc = Get(__SC);
                            tempStation.AddRange(new IAmaElement[] { new AmaAnaDig(mode),
                                new AmaNorm(chNorm),
                                new AmaChannelTable(indx),
                                new AmaChannel(channelNumber),
                                new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                new AmaSoundCarrierTV(sc),
                                new AmaRemoteSupplyVoltage(remSupVolt) });
                        }

                        break;
                    //DAB range
                    case 5:
                        frqMode = Get(__FRQMODE);
                        if (frqMode == 0)
                        {
                            // DAB uses its own channel lookup on frq / 10 in channel mode, and -1
                            // in frequency mode.
                            channelNumber = ChannelTables.GetDABChannel((int)(frq / 10));
                        }
                        else
                        {
                            channelNumber = -1;
                        }

                        remSupVolt = AmaRemoteSupplyVoltage.GetIndxFromTuningMemEnum(Get(__REMOTESUP));
                        tempStation.AddRange(new IAmaElement[] { new AmaChannel(channelNumber),
                            new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                            new AmaRemoteSupplyVoltage(remSupVolt) });

                        break;
                    //FM range
                    case 2:
                        // FM and FM EMI rows carry only the frequency and remote supply voltage
                        // cells.
                        remSupVolt = AmaRemoteSupplyVoltage.GetIndxFromTuningMemEnum(Get(__REMOTESUP));

                        tempStation.AddRange(new IAmaElement[] { new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                            new AmaRemoteSupplyVoltage(remSupVolt) });

                        break;
                    //FM EMI range
                    case 4:
                        remSupVolt = AmaRemoteSupplyVoltage.GetIndxFromTuningMemEnum(Get(__REMOTESUP));

                        tempStation.AddRange(new IAmaElement[] { new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                            new AmaRemoteSupplyVoltage(remSupVolt) });

                        break;
                    case 3:
                        dvbStd = Get(__DVBSTD);
                        // Return channel: stored 1 shows as 10. An analogue mode row always shows
                        // as 9 (RC mode off), and other digital values of 7 or more show as 8.
                        if (dvbStd == 1)
                        {
                            dvbStd = 10;
                        }
                        //if rc and analog then rc mode off
                        if (mode == 0)
                        {
                            dvbStd = 9;
                        }

                        else if (dvbStd >= 7 && dvbStd != 10)
                        {
                            dvbStd = 8;
                        }

                        remSupVolt = AmaRemoteSupplyVoltage.GetIndxFromTuningMemEnum(Get(__REMOTESUP));
                        // Voltage indices above 14 are shown as 0.
                        if (remSupVolt > 14)
                        {
                            remSupVolt = 0;
                        }

                        // Rows with standard 8 get only the standard, frequency and voltage cells,
                        // three fewer than the others: no modulation, symbol rate or CRL/AGC.
                        if (dvbStd != 8)
                        {
                            indxStd = AmaModulation.GetIndxFromTuningMemEnum(Get(__MODULATION));
                            symRate = Get(__SR);
                            tuningState = AmaCRL.GetIndxFromTuningMemEnum(Get(__RECCARRECLOOP));
                            

                            if (tuningState == 1) //CRL
                            {
                                tempStation.AddRange(new IAmaElement[] { new AmaDVBStandard(dvbStd),
                                    new AmaModulation(indxStd),
                                    new AmaSymbolRate(symRate.ToString()),
                                    new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                    new AmaRemoteSupplyVoltage(remSupVolt),
                                    new AmaCRL(tuningState) });
                            }
                            else 
                            {
                                tuningState = AmaAGC.GetIndxFromTuningMemEnum(Get(__RECAGC));
                                tempStation.AddRange(new IAmaElement[] { new AmaDVBStandard(dvbStd),
                                    new AmaModulation(indxStd),
                                    new AmaSymbolRate(symRate.ToString()),
                                    new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                    new AmaRemoteSupplyVoltage(remSupVolt),
                                    new AmaAGC(tuningState) });
                            }
                        }
 
                        else
                        {
                            tempStation.AddRange(new IAmaElement[] { new AmaDVBStandard(dvbStd),
                                new AmaFrequency(frq, AmaFrequency.FreqUnits[0]),
                                new AmaRemoteSupplyVoltage(remSupVolt) });
                        }
                        break;
                }

                // Appends the collected cells, so the row must be empty beforehand; the file
                // constructor clears it.
                tuningMem[id].AddRange(tempStation);
            }
        }

        /// <summary>
        /// The automation / tunning memory editor allows the user
        /// import or load an automation file.
        /// </summary>
        /// <remarks>
        /// The tempcopy tunning memory elements values are all debrided
        /// and tooked to the memory buffer/image. The memory buffer/image
        /// are debrided and converted to tuning mem elements dictionary.
        /// A new cell count representation (applies to channel range and
        /// cell tuning memory width) is an option.
        /// </remarks>
        public string[] GetTuningMemFromFile(int id)
        {
            // Returns the display strings of row id's cells in row order, skipping cells whose
            // string is empty. It returns null for a missing or empty row and on any exception.
            string[] station = null;

            int i = 0;
            try
            {
           
                if (tuningMem[id] != null && tuningMem[id].Count != 0)
                {
                    station = new string[tuningMem[id].Count];
                    // Resets the DiSEqC state so this row's LNB layer is not formatted by the
                    // previous row's version. The range and frequency-mode state are updated when
                    // this row's range and HF/IF cells are displayed.
                    amadiseqcversiondisplayed = "";
                    i = 0;
                    // i advances only past non-empty strings, so an empty string is overwritten by
                    // the next cell. Cells A, empty, B give [A, B, null]: trailing slots stay
                    // null, or hold an empty string when the last cell was empty.
                    for (int j = 0; j < tuningMem[id].Count; j++)
                    {
                        station[i] = GetDisplayString(tuningMem[id][j]);
                        if (!station[i].Equals(""))
                        {
                            i++;
                        }
                    }
                    return station;
                }


                return null;
            }
            catch (Exception e)
            {
                // Any exception, including one from an id outside 0 to 199, shows a warning box
                // and yields null.
                MessageBox.Show("GetTuningMemFromFile(int id): " + id.ToString() + " " + station + " " + e.Message, "Error During Import", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

       }
        /// <summary>
        /// Copies the tuning memory location for channel into array
        /// </summary>
        /// <param name="id">Channel id</param>
        /// <return>An array containing the tuning memory channels data.</return>
        public byte[] GetTuningMemFromTable(int id)
        {
            byte[] station ;
            
            // Returns a new copy of location id's 20 raw bytes from the image at 506 + id * 20, or
            // null before any constructor has created the image. Table edits appear here only
            // after ConvertTuningMemoryToStream.
            int currentMemAddress = MEMBASE + (id * BYTESPERLOCATION);
            if (tuningMemBuffer != null)
            {
                station = new byte[BYTESPERLOCATION];
                for (int i = 0; i < BYTESPERLOCATION; i++)
                {
                    station[i] = tuningMemBuffer[currentMemAddress + i];
                }
                return station;
            }
            return null;
        }

        /// <summary>
        /// Formats one cell for the table by the name of its MIB node, using each element class's
        /// TableElement. The result depends on earlier calls: range, HF/IF and DiSEqC version cells
        /// store their values in static fields, and frequency, DVB standard, sound carrier and LNB
        /// layer cells are formatted by those stored values. Cells must therefore be passed in row
        /// order.
        /// </summary>
        public static string GetDisplayString(IAmaElement amaelement)
        {
            // A null ToAmaString gives "not readable". Node names not listed give an empty string,
            // which GetTuningMemFromFile drops.
            if (amaelement.ToAmaString() != null)
            {
                // Node names are matched exactly, and their casing is mixed, e.g. AmaHfIf next to
                // amaFrequency.
                switch (amaelement.MibNodeEl.ToString())
                {
                    case "AmaMemCellNotProtected":
                        return solnelio.AmaElements.AmaMemCellNotProtected.TableElement(amaelement.ToAmaString());
                    case "amaInputSource":
                        return solnelio.AmaElements.AmaInputSource.TableElement(amaelement.ToAmaString());
                    case "amaRecall":
                        return solnelio.AmaElements.AmaRecall.TableElement(amaelement.ToAmaString());
                    case "amaRange":
                        string temp = solnelio.AmaElements.AmaRange.TableElement(amaelement.ToAmaString());
                        amarangedisplayed = amaelement.ToAmaString();
                        // Any range other than AmaRange.Values[0] clears the frequency mode, so a
                        // later frequency cell in that row uses TableElement.
                        if (!amarangedisplayed.Equals(solnelio.AmaElements.AmaRange.Values[0]))
                        {
                            amasatfrqmode = "";
                        }

                        return temp;
                    case "amaAnaDig":
                        return solnelio.AmaElements.AmaAnaDig.TableElement(amaelement.ToAmaString());
                    case "amaNorm":
                        return solnelio.AmaElements.DefaultAmaEnum.TableElement(amaelement.ToAmaString());
                    case "AmaHfIf":
                        // Stored so that the following frequency cell knows how the satellite
                        // frequency was entered.
                        amasatfrqmode = amaelement.ToAmaString();
                        return solnelio.AmaElements.AmaHfIf.TableElement(amaelement.ToAmaString());
                    case "AmaLOAlignment":
                        return solnelio.AmaElements.AmaLOAlignment.TableElement(amaelement.ToAmaString());
                    case "amaFrequency":
                        // No stored mode, or AmaHfIf.Values[0], gives the normal frequency text;
                        // any other mode uses GetGhzString.
                        if (amasatfrqmode == "" || amasatfrqmode.Equals(AmaHfIf.Values[0]))
                        {
                            return solnelio.AmaElements.AmaFrequency.TableElement(amaelement.ToAmaString());
                        }
                        else
                        {
                            return solnelio.AmaElements.AmaFrequency.GetGhzString(amaelement.ToAmaString());
                        }
                    case "AmaChannelTable":
                        return solnelio.AmaElements.AmaChannelTable.TableElement(amaelement.ToAmaString());
                    case "amaChannel":
                        return solnelio.AmaElements.AmaChannel.TableElement(amaelement.ToAmaString());
                    case "amaDVBStandard":
                        // Rows whose range text equals AmaRange.Values[3] show the standard
                        // through RCUSDOCEquivalent.
                        if (!amarangedisplayed.Equals(solnelio.AmaElements.AmaRange.Values[3]))
                        {
                            return solnelio.AmaElements.AmaDVBStandard.TableElement(amaelement.ToAmaString());
                        }
                        else
                        {
                            return solnelio.AmaElements.AmaDVBStandard.RCUSDOCEquivalent(solnelio.AmaElements.AmaDVBStandard.TableElement(amaelement.ToAmaString()));
                        }
                    case "amaModulation":
                        return solnelio.AmaElements.DefaultAmaEnum.TableElement(amaelement.ToAmaString());
                    case "amaSymbolRate":
                        return solnelio.AmaElements.AmaSymbolRate.TableElement(amaelement.ToAmaString());
                    case "amaSoundCarrier":
                        // The sound carrier is formatted as TV when the range text equals
                        // AmaRange.Values[1], and as satellite otherwise.
                        if (!amarangedisplayed.Equals(solnelio.AmaElements.AmaRange.Values[1]))
                        {
                            return solnelio.AmaElements.AmaSoundCarrierSAT.TableElement(amaelement.ToAmaString());
                        }
                        else
                        {
                            return solnelio.AmaElements.AmaSoundCarrierTV.TableElement(amaelement.ToAmaString());
                        }
                    case "amaDVBTChannelBW":
                        return solnelio.AmaElements.AmaDVBTChannelBandwidth.TableElement(amaelement.ToAmaString());
                    case "amaRemoteSupplyVoltage":
                        return solnelio.AmaElements.AmaRemoteSupplyVoltage.TableElement(amaelement.ToAmaString());
                    case "amaVideoPolarity":
                        return solnelio.AmaElements.AmaVideoPolarity.TableElement(amaelement.ToAmaString());
                    case "amaLNBLayer":
                        // When the stored DiSEqC version is AmaLNBDiseqcVersion.Values[0], the
                        // layer text is passed through DiseqcOffEquivalent.
                        if (!amadiseqcversiondisplayed.Equals(AmaLNBDiseqcVersion.Values[0]))
                        {
                            return solnelio.AmaElements.AmaLNBLayer.TableElement(amaelement.ToAmaString());
                        }
                        else
                        {
                            return solnelio.AmaElements.AmaLNBLayer.DiseqcOffEquivalent(solnelio.AmaElements.AmaLNBLayer.TableElement(amaelement.ToAmaString()));
                        }
                    case "amaLNBDiseqcVersion":
                        amadiseqcversiondisplayed = amaelement.ToAmaString();
                        return solnelio.AmaElements.AmaLNBDiseqcVersion.TableElement(amaelement.ToAmaString());
                    case "amaLNBDiseqcPosition":
                        return solnelio.AmaElements.AmaLNBDiseqcPosition.TableElement(amaelement.ToAmaString());
                    case "amaLNBDiseqcUncommSwitch":
                        return solnelio.AmaElements.AmaLNBDiseqcUncommSwitchCombined.TableElement(amaelement.ToAmaString());
                    case "amaLNBDiseqcRecall":
                        return solnelio.AmaElements.AmaLNBDiseqcRecall.TableElement(amaelement.ToAmaString());
                    case "amaLNBDiseqcRepeats":
                        return solnelio.AmaElements.AmaLNBDiseqcRepeats.TableElement(amaelement.ToAmaString());
                    case "amaLNBUnicableMode":
                        return solnelio.AmaElements.AmaLNBUnicableMode.TableElement(amaelement.ToAmaString());
                    case "amaLNBUnicableSCRAddress":
                        return solnelio.AmaElements.AmaLNBUnicableSCRAdd.TableElement(amaelement.ToAmaString());
                    case "amaLNBUnicableBank":
                        return solnelio.AmaElements.AmaLNBUnicableBank.TableElement(amaelement.ToAmaString());
                    case "amaLNBUnicableLO":
                        return solnelio.AmaElements.AmaLNBUnicableLO.TableElement(amaelement.ToAmaString());
                    case "AmaLNBJessBank":
                        return solnelio.AmaElements.AmaLNBJessBank.TableElement(amaelement.ToAmaString());
                    case "AmaDocsisUSAnalysis":
                        return solnelio.AmaElements.AmaDocsisUSAnalysis.TableElement(amaelement.ToAmaString());
                    case "AmaDocsis31Bandwidth":
                        return solnelio.AmaElements.AmaDocsis31Bandwidth.TableElement(amaelement.ToAmaString());
                    case "AmaDocsis31Diplexer":
                        return solnelio.AmaElements.AmaDocsis31Diplexer.TableElement(amaelement.ToAmaString());
                    case "amaPLCFrequency":
                        return solnelio.AmaElements.AmaPLCFrequency.TableElement(amaelement.ToAmaString());
                    case "amaCRL":
                        return solnelio.AmaElements.AmaCRL.TableElement(amaelement.ToAmaString());
                    case "amaAGC":
                        return solnelio.AmaElements.AmaAGC.TableElement(amaelement.ToAmaString());
                    case "amaOpticalLambda":
                        return solnelio.AmaElements.AmaOpticalLambda.TableElement(amaelement.ToAmaString());

                    case "AmaLNBPls":
                        return solnelio.AmaElements.AmaLNBPls.TableElement(amaelement.ToAmaString());
                    case "AmaLNBPlsCode":
                        return solnelio.AmaElements.AmaLNBPlsCode.TableElement(amaelement.ToAmaString());
                    case "AmaLNBMis":
                        return solnelio.AmaElements.AmaLNBMis.TableElement(amaelement.ToAmaString());
                    case "AmaLNBMisId":
                        return solnelio.AmaElements.AmaLNBMisId.TableElement(amaelement.ToAmaString());
                    default:
                        return "";
                }
            }
            return "not readable";
        }

        /// <summary>
        /// Encodes every row list back into the image one location at a time. Each location starts
        /// as all-ones bytes in ramcopy; fields are then set from the row's cells through
        /// GetTuningMemValFromTableContent, which gives 0 for a missing cell and 3 for a missing
        /// CRL or AGC; CopyToMem writes the 20 bytes back. The transforms undo those of
        /// ConvertTuningMemoryToArray: LO offsets, complemented fields, remapped indices, and
        /// standard 10 back to 1.
        /// </summary>
        public void ConvertTuningMemoryToStream()
        {
            ushort id = 0;

            int range, tempint, modulation;

            for (id = 0; id < MAXSTATIONS; id++)
            {
                //Is cell empty?
                if (tuningMem[id].Count <= 1)
                {
                    // A row with at most one cell, such as the lone not-protected cell of an empty
                    // location or a row left by ClearAll, is written as empty with only the
                    // not-protected flag; all its other fields stay all ones.
                    SetEmptyMemBuffer();
                    Set(__EMPTY, 1);

                    tempint = GetTuningMemValFromTableContent(id, new AmaMemCellNotProtected());

                    Set(__NOTPROT, tempint);

                    CopyToMem(id);
                    continue;
                }

                SetEmptyMemBuffer();
                Set(__EMPTY, 0);

                tempint = GetTuningMemValFromTableContent(id, new AmaMemCellNotProtected());

                Set(__NOTPROT, tempint);

                // A row without a range cell gets 0 and is encoded as satellite.
                range = GetTuningMemValFromTableContent(id, new AmaRange());
                Set(__RANGE, range);

                int indx;


                // mode first holds the input source and is then reused for the analogue/digital
                // flag.
                int mode = GetTuningMemValFromTableContent(id, new AmaInputSource());
                Set(__INPUTSOURCE, mode);
                //If input from optical switch set the optical lambda   
                if (mode == 0)
                {
                    int l = GetTuningMemValFromTableContent(id, new AmaOpticalLambda());
                    Set(__LAMBDA, l);
                }


                //Modulation,Symbol rate and VSBFLAG
                mode = GetTuningMemValFromTableContent(id, new AmaAnaDig());
                // Rows without an analogue/digital cell, such as FM rows, write mode 0. The RC
                // branch writes the mode again, derived from its standard.
                Set(__MODE, mode);

                // Satellite converts this value back to an LO offset; the other ranges read the
                // frequency cell again and store it unchanged.
                int frq = GetTuningMemValFromTableContent(id, new AmaFrequency());

                switch (range)
                {
                    // //////////////////////////////////////////
                    // SAT
                    // //////////////////////////////////////////

                    case 0:
                        int loAlign, frqMode, temptrunc;
                        int uniLO;

                        int lnbVersion = GetTuningMemValFromTableContent(id, new AmaLNBDiseqcVersion());
                        int lnbUncommSw;
                        int lnbRepeats;

                        // The Unicable mode and LO index are read for every satellite row, but
                        // only matter for versions 5 and 6 and for the wideband frequency path.
                        int unicableMode = GetTuningMemValFromTableContent(id, new AmaLNBUnicableMode());

                        frqMode = GetTuningMemValFromTableContent(id, new AmaHfIf());
                        loAlign = GetTuningMemValFromTableContent(id, new AmaLOAlignment());
                        int fr = GetTuningMemValFromTableContent(id, new AmaLNBUnicableLO());

                        int plsType, plsCode, misFilter, misId;

                        if (frqMode == 1)
                        {
                            if (lnbVersion == 5 && unicableMode == 1)	// WIDEBAND
                            {
                                // Uses the LO chosen by the LO index and reverses the decoder's
                                // addition or subtraction. A missing LO cell gives index 0.
                                temptrunc = AmaLNBUnicableLO.amaLNBUnicableLOs[fr];

                                if (temptrunc > AmaLNBUnicableLO.amaLNBUnicableLOs[2])
                                {
                                    frq = temptrunc - frq;
                                }
                                else
                                {
                                    frq -= temptrunc;
                                }
                            }
                            else
                            {
                                // The layer decides the Low-alignment LO, as in the decoder.
                                int lnblayer = AmaLNBLayer.GetIndxFromTuningMemEnum(GetTuningMemValFromTableContent(id, new AmaLNBLayer()));

                                // Each case undoes the decoder's transform; for High alignment,
                                // 10750000 - 9750000 = 1000000 is stored.
                                switch (loAlign)
                                {
                                    // Low
                                    case 0:
                                        if ((lnblayer == (int)AmaLNBLayer.amaLayers.VHi || (lnblayer == (int)AmaLNBLayer.amaLayers.HHi)))
                                        {
                                            temptrunc = 10600000;
                                        }
                                        else
                                        {
                                            temptrunc = 9750000;
                                        }

                                        frq -= temptrunc;
                                        break;
                                    // High
                                    case 1:
                                        temptrunc = 9750000;
                                        frq -= temptrunc;
                                        break;
                                    // Ultra
                                    case 2:
                                        temptrunc = 10600000;
                                        frq -= temptrunc;
                                        break;
                                    // Custom
                                    case 3:
                                        temptrunc = 5150000;
                                        frq = temptrunc - frq;
                                        break;
                                    default:
                                        temptrunc = 9750000;
                                        frq -= temptrunc;
                                        break;
                                }
                            }
                        }


                        Set(__FRQ, frq);
                        Set(__FRQMODE, frqMode);
                        Set(__LOALIGN, loAlign);

                        Set(__VDISEQC, lnbVersion);
                        // The layer is stored as the raw table value; only the Low-alignment LO
                        // choice above maps it through GetIndxFromTuningMemEnum.
                        Set(__LNBLAY, GetTuningMemValFromTableContent(id, new AmaLNBLayer()));

                        // Writes the fields for each version; version 0 and versions outside 0 to
                        // 6 write none.
                        switch (lnbVersion)
                        {
                            //DiSEqc 1.2
                            case 1:
                            case 4:
                                Set(__LNBPOS, GetTuningMemValFromTableContent(id, new AmaLNBDiseqcPosition()));
                                break;
                            //DiSEqC 1.1
                            case 2:
                                Set(__LNBPOS, GetTuningMemValFromTableContent(id, new AmaLNBDiseqcPosition()));

                                lnbUncommSw = GetTuningMemValFromTableContent(id, new AmaLNBDiseqcUncommSwitchCombined());
                                Set(__LNBUNCOMSW, lnbUncommSw);

                                lnbRepeats = GetTuningMemValFromTableContent(id, new AmaLNBDiseqcRepeats());
                                Set(__LNBREPEATS, lnbRepeats);
                                break;

                            //DiSEqC 1
                            case 3:
                                Set(__LNBGOTOPOSITION, GetTuningMemValFromTableContent(id, new AmaLNBDiseqcRecall()));
                                break;

                            //Unicable
                            case 5:

                                int scrAddBank1;
                                Set(__LNBPOS, GetTuningMemValFromTableContent(id, new AmaLNBDiseqcPosition()));
                                Set(__SCRADR, GetTuningMemValFromTableContent(id, new AmaLNBUnicableSCRAdd()));

                                // The bank keeps its low bit here and its upper bits,
                                // complemented, in __SCRADRBANK1. Bank 5 gives 1 here and ~2 & 0x3
                                // = 1 below.
                                Set(__SCRADRBANK, GetTuningMemValFromTableContent(id, new AmaLNBUnicableBank()) & 0x1);

                                scrAddBank1 = ~(GetTuningMemValFromTableContent(id, new AmaLNBUnicableBank()) >> 1);
                                Set(__SCRADRBANK1, scrAddBank1 & 0x3);

                                uniLO = GetTuningMemValFromTableContent(id, new AmaLNBUnicableLO());
                                int unicablefloExt;
                                // Inverse of the decoder's code-to-index table. Index 2 becomes
                                // code 4, stored as 4 & 0x3 = 0 in __UNICABLEFLO and ~1 & 0x7 = 6
                                // in __UNICABLEFLO1; the decoder reads this back as 4 * 1 + 0 = 4,
                                // which maps to index 2.
                                switch (uniLO)
                                {
                                    case 0:
                                        temptrunc = 0;
                                        break;
                                    case 1:
                                        temptrunc = 1;
                                        break;
                                    case 2:
                                        temptrunc = 4;
                                        break;
                                    case 3:
                                        temptrunc = 2;
                                        break;
                                    case 4:
                                        temptrunc = 3;
                                        break;
                                    default:
                                        temptrunc = 1;
                                        break;
                                }
                                Set(__UNICABLEFLO, temptrunc & 0x3);
                                unicablefloExt = ~(temptrunc >> 2);
                                Set(__UNICABLEFLO1, unicablefloExt & 0x7);
                                Set(__UNICABLEMODE, unicableMode);

                                break;

                            //Jess
                            case 6:
                                int scrAddBank;
                                Set(__LNBPOS, GetTuningMemValFromTableContent(id, new AmaLNBDiseqcPosition()));

                                // The low three bits of the Jess bank go to __SCRADR and the rest,
                                // complemented and masked to two bits, to __SCRADR1. Bank 13
                                // stores 5 and ~1 & 0x3 = 2.
                                scrAddBank = GetTuningMemValFromTableContent(id, new AmaLNBJessBank());

                                Set(__SCRADR, scrAddBank & 0x7);

                                int scrAddExt = scrAddBank >> 3 ;
                                Set(__SCRADR1, ~scrAddExt & 0x3);
                                // Same index-to-code mapping as version 5, applied to the LO index
                                // read before the switch.
                                switch (fr)
                                {
                                    case 0:
                                        temptrunc = 0;
                                        break;
                                    case 1:
                                        temptrunc = 1;
                                        break;
                                    case 2:
                                        temptrunc = 4;
                                        break;
                                    case 3:
                                        temptrunc = 2;
                                        break;
                                    case 4:
                                        temptrunc = 3;
                                        break;
                                    default:
                                        temptrunc = 1;
                                        break;
                                }
                                Set(__UNICABLEFLO, temptrunc & 0x3);
                                unicablefloExt = ~(temptrunc >> 2);
                                Set(__UNICABLEFLO1, unicablefloExt & 0x7);
                                Set(__UNICABLEMODE, unicableMode);

                                break;


                            //DISEQC_OFF
                            case 0:
                                break;
                        }
                        if (mode == 1)
                        {
                            //DigitalSat
                            tempint = GetTuningMemValFromTableContent(id, new AmaDVBStandard());
                            Set(__DVBSTD, tempint);

                            Set(__SR, GetTuningMemValFromTableContent(id, new AmaSymbolRate()));

                            // PLS and MIS are written only for standard 1, the condition the
                            // decoder checks.
                            if (tempint == 1)
                            {
                                plsType = GetTuningMemValFromTableContent(id, new AmaLNBPls());
                                plsCode = 0;
                                // Types 1 and 2 clear the PLS flag and store a type and code. Any
                                // other type sets the flag, writes PLS_AUTO and fills the code
                                // field with 1048575, twenty one-bits.
                                switch (plsType)
                                {
                                    //MULTISTREAM
                                    case 1:
                                        Set(__PLS, 0);
                                        Set(__PLSTYPE, (int)RootData.PLSType.PLS_ROOT);
                                        plsCode = GetTuningMemValFromTableContent(id, new AmaLNBPlsCode());
                                        Set(__PLSCODE, plsCode);
                                        break;
                                    //GOLDCODE
                                    case 2:
                                        Set(__PLS, 0);
                                        Set(__PLSTYPE, (int)RootData.PLSType.PLS_GOLD);
                                        plsCode = GetTuningMemValFromTableContent(id, new AmaLNBPlsCode());
                                        Set(__PLSCODE, plsCode);
                                        break;
                                    //DEFAULT
                                    case 0:
                                    default:
                                        Set(__PLS, 1);
                                        Set(__PLSTYPE, (int)RootData.PLSType.PLS_AUTO);
                                        Set(__PLSCODE, 1048575);
                                        break;
                                }
                                // MIS filter 0 stores the low eight bits of the id; any other
                                // filter sets the flag and stores 255.
                                misFilter = GetTuningMemValFromTableContent(id, new AmaLNBMis());
                                misId = GetTuningMemValFromTableContent(id, new AmaLNBMisId());
                                switch (misFilter)
                                {
                                    
                                    case 0:
                                        //HIGHLEVEL
                                        Set(__MISFILTER, 0);
                                        Set(__MISSTREAMID, misId & 255);
                                        break;
                                    case 1:
                                    default:
                                        //LOWLEVEL
                                        Set(__MISFILTER, 1);
                                        Set(__MISSTREAMID, 255);
                                        break;
                                }
                            }

                        }
                        else
                        {
                            // Analogue satellite writes video polarity and sound carrier instead.
                            Set(__VIDEOINVERS, GetTuningMemValFromTableContent(id, new AmaVideoPolarity()));
                            tempint = GetTuningMemValFromTableContent(id, new AmaSoundCarrierSAT());
                            Set(__SC, tempint);
                        }


                        break;
                    // //////////////////////////////////////////
                    // TV range Analogue or digital
                    // //////////////////////////////////////////
                    case 1:

                        // TV stores the frequency cell unchanged.
                        Set(__FRQ, (GetTuningMemValFromTableContent(id, new AmaFrequency())));

                        //Calculate if InvalidChannel in Frequency Mode
                        //This must be entered here cause frq must be modified
                        tempint = (GetTuningMemValFromTableContent(id, new AmaNorm()));
                        int chan = GetTuningMemValFromTableContent(id, new AmaChannel());
                        // A non-zero channel value means channel mode (0); a missing channel cell
                        // or channel value 0 means frequency mode (1).
                        if (chan != 0)
                        {
                            frqMode = 0;
                        }
                        else
                        {
                            frqMode = 1;
                        }
                        Set(__FRQMODE, frqMode);

                        int remoteVoltage = GetTuningMemValFromTableContent(id, new AmaRemoteSupplyVoltage());
                        Set(__REMOTESUP, remoteVoltage);

                        // With channel table 0 the norm is stored in the shared __CHATABLE bits
                        // instead; the decoder reads those bits as both norm and table.
                        indx = GetTuningMemValFromTableContent(id, new AmaChannelTable());
                        if (indx == 0)
                        {
                            Set(__CHATABLE, tempint);
                        }
                        else
                        {
                            Set(__CHATABLE, indx);
                        }

                        if (mode == 1)
                        {
                            int dvbStd, dvbTChannelBw;

                            //DigitalCable
                            dvbStd = GetTuningMemValFromTableContent(id, new AmaDVBStandard());
                            // Display standard 10 is stored as 1.
                            if (dvbStd == 10)
                            {
                                Set(__DVBSTD, 1);
                            }
                            else
                            {
                                Set(__DVBSTD, dvbStd);
                            }
                            // Branches on the display value, so 10 still selects the DOCSIS 3.1
                            // case.
                            switch (dvbStd)
                            {
                                case 3:
                                case 6:
                                    dvbTChannelBw = GetTuningMemValFromTableContent(id, new AmaDVBTChannelBandwidth());
                                    Set(__DVBTBW, dvbTChannelBw);

                                    break;
                                case 4:
                                case 5:
                                    Set(__UPSTREAM, GetTuningMemValFromTableContent(id, new AmaDocsisUSAnalysis()));

                                    Set(__SR, GetTuningMemValFromTableContent(id, new AmaSymbolRate()));
                                    Set(__MODULATION, GetTuningMemValFromTableContent(id, new AmaModulation()));

                                    // Both loop fields are written; a missing CRL or AGC cell
                                    // yields 3 from GetTuningMemValFromTableContent.
                                    Set(__RECCARRECLOOP, GetTuningMemValFromTableContent(id, new AmaCRL()));
                                    Set(__RECAGC, GetTuningMemValFromTableContent(id, new AmaAGC()));
                                    break;
                                case 10:
                                    Set(__UPSTREAM, GetTuningMemValFromTableContent(id, new AmaDocsisUSAnalysis()));


                                    // The bandwidth passes through
                                    // AmaDocsis31Bandwidth.GetIndxFromTuningMemEnum before it is
                                    // stored.
                                    int docsis31Bandwidth = GetTuningMemValFromTableContent(id, new AmaDocsis31Bandwidth());
                                    docsis31Bandwidth = AmaDocsis31Bandwidth.GetIndxFromTuningMemEnum(docsis31Bandwidth);
                                    Set(__DOC31BW, docsis31Bandwidth);

                                    int docisPLCfrq = GetTuningMemValFromTableContent(id, new AmaPLCFrequency());
                                    Set(__DOC31PLC, docisPLCfrq);

                                    int docsis31Dip = GetTuningMemValFromTableContent(id, new AmaDocsis31Diplexer());
                                    // Same inversion as the decoder: display 0 is stored as 1 and
                                    // any other value as 0.
                                    if (docsis31Dip == 0)
                                    {
                                        docsis31Dip = 1;
                                    }
                                    else
                                    {
                                        docsis31Dip = 0;
                                    }
                                    Set(__DOC31DIPL, docsis31Dip);

                                    break;

                                default:
                                    //ANODIG
                                    Set(__SR, GetTuningMemValFromTableContent(id, new AmaSymbolRate()));

                                    Set(__MODULATION, GetTuningMemValFromTableContent(id, new AmaModulation()));

                                    Set(__RECCARRECLOOP, GetTuningMemValFromTableContent(id, new AmaCRL()));
                                    Set(__RECAGC, GetTuningMemValFromTableContent(id, new AmaAGC()));

                                    break;
                            }
                        }
                        else
                        {
                            // Derives a colour-standard code from the norm: 0, 2, 3 and unknown
                            // norms give 0, 1 gives 1, and 4 gives 2.
                            switch (tempint)
                            {
                                //PAL_BG
                                case 0:
                                //PAL_I
                                case 2:
                                //PAL_IDS
                                case 3:
                                    modulation = 0;
                                    break;
                                //NTSCM
                                case 1:
                                    modulation = 1;
                                    break;
                                //SECAM
                                case 4:
                                    modulation = 2;
                                    break;
                                default:
                                    modulation = 0;
                                    break;                              
                            }

                            Set(__TVNORM, tempint);
                            // The code is stored complemented in two bits, so 0 becomes 3, 1
                            // becomes 2 and 2 becomes 1. The mask keeps the negative result of ~
                            // from spilling into neighbouring bits in Set.
                            Set(__COLORSTD, ~modulation & 0x3);

                            tempint = GetTuningMemValFromTableContent(id, new AmaSoundCarrierTV());
                            Set(__SC, tempint);
                        }

                        break;
                    // //////////////////////////////////////////
                    // DAB range
                    // //////////////////////////////////////////

                    case 5:
                        Set(__FRQ, (GetTuningMemValFromTableContent(id, new AmaFrequency())));

                        //Calculate if InvalidChannel F Mode
                        //This must be entered here cause frq must be modified
                        int chn = GetTuningMemValFromTableContent(id, new AmaChannel());
                        // Same channel-mode rule as TV.
                        if (chn != 0)
                        {
                            frqMode = 0;
                        }
                        else
                        {
                            frqMode = 1;
                        }
                        Set(__FRQMODE, frqMode);

                        remoteVoltage = GetTuningMemValFromTableContent(id, new AmaRemoteSupplyVoltage());
                        Set(__REMOTESUP, remoteVoltage);

                        break;
                    // //////////////////////////////////////////
                    // FM range
                    // //////////////////////////////////////////

                    case 2:
                        Set(__FRQ, (GetTuningMemValFromTableContent(id, new AmaFrequency())));
                        remoteVoltage = GetTuningMemValFromTableContent(id, new AmaRemoteSupplyVoltage());
                        Set(__REMOTESUP, remoteVoltage);

                        break;
                    // //////////////////////////////////////////
                    // FMEMI range
                    // //////////////////////////////////////////

                    case 4:
                        Set(__FRQ, (GetTuningMemValFromTableContent(id, new AmaFrequency())));
                        remoteVoltage = GetTuningMemValFromTableContent(id, new AmaRemoteSupplyVoltage());
                        Set(__REMOTESUP, remoteVoltage);

                        break;

                    // //////////////////////////////////////////
                    // RC range
                    // //////////////////////////////////////////

                    case 3:
                        Set(__FRQ, (GetTuningMemValFromTableContent(id, new AmaFrequency())));
                        tempint = GetTuningMemValFromTableContent(id, new AmaSymbolRate());
                        // A zero or missing symbol rate writes a digital row with standard 7,
                        // which the decoder shows as 8. Otherwise standard 9 writes mode 0 and
                        // leaves the standard bits all ones, which the decoder shows as 9; other
                        // standards write mode 1, with 10 mapped to 1.
                        if (tempint != 0)
                        {
                            Set(__SR, tempint);
                            tempint = GetTuningMemValFromTableContent(id, new AmaDVBStandard());
                            if (tempint == 9)
                            {
                                mode = 0;
                                Set(__MODE, mode);
                            }
                            else
                            {
                                mode = 1;
                                Set(__MODE, mode);
                                Set(__DVBSTD, (tempint == 10) ? 1 : tempint);
                            }

                            Set(__MODULATION, (GetTuningMemValFromTableContent(id, new AmaModulation())));
                            Set(__RECCARRECLOOP, GetTuningMemValFromTableContent(id, new AmaCRL()));
                            Set(__RECAGC, GetTuningMemValFromTableContent(id, new AmaAGC()));

                        }
                        else
                        {
                            mode = 1;
                            Set(__MODE, mode);
                            Set(__DVBSTD, 7);
                        }
                        remoteVoltage = GetTuningMemValFromTableContent(id, new AmaRemoteSupplyVoltage());
                        Set(__REMOTESUP, remoteVoltage);
                        break;
                }
                // Writes the finished location; fields that were never set keep the 0xFF fill.
                CopyToMem(id);
            }
        }


        /// <summary>
        /// Finds the row's cell of the same type as element and converts that cell's display string
        /// to the stored value through element.ToTuningMemVal. element serves both to pick the cell
        /// type and as the converter.
        /// </summary>
        private static int GetTuningMemValFromTableContent(ushort id, IAmaElement element)
        {
            int indx = tuningMem[id].ContainsType(element);
            if (indx != -1)
            {
                // Only elements whose direct base class is DefaultAmaEnum pass their value list to
                // the conversion; all others pass null.
                if (((object)element).GetType().BaseType.Equals(typeof(DefaultAmaEnum)))
                {
                    IEnumElement el = ((IEnumElement)element);
                    return element.ToTuningMemVal(el.Values, tuningMem[id][indx].ToAmaString());
                }
                else
                {
                    return element.ToTuningMemVal(null, tuningMem[id][indx].ToAmaString());

                }
            }
            else if (((object)element).GetType().Equals(typeof(AmaCRL))) 
            {
                // A missing CRL or AGC cell converts to 3 rather than 0, so
                // ConvertTuningMemoryToStream writes 3 into whichever loop field the row lacks.
                return 3;
            }
            else if (((object)element).GetType().Equals(typeof(AmaAGC)))
            {
                return 3;
            }

            // Any other missing cell converts to 0, which callers also treat as a real value, e.g.
            // range 0 (satellite) or channel 0 (frequency mode).
            return 0;
        }

        /// <summary>
        /// Checks one row's cell count against the count required for its range and options. On
        /// most failures it sets rowcorruptcell to the row and colcorruptcell to -1 and returns
        /// false. It tests both outputs against -1, so callers must set them to -1 first, as
        /// CheckDataComplete does. Rows without a range cell, including empty ones, pass.
        /// </summary>
        public bool CheckDataCompleteRow(ushort row, ref int rowcorruptcell, ref int colcorruptcell)
        {
            if (tuningMem[row].ContainsType(new AmaRange()) != -1)
            {
                int tempCount;
                int range = GetTuningMemValFromTableContent(row, new AmaRange());
                //if mode != optical
                int inputsrc = GetTuningMemValFromTableContent(row, new AmaInputSource());
                // An optical input adds its wavelength cell to every required count.
                if (inputsrc == 0)
                {
                    tempCount = 1;
                }
                else
                {
                    tempCount = 0;
                }
                int dsversion, hfif, dvbstandard, mode;
                switch (range)
                {
                    case 0: //satellite:
                        //Check Diseqc
                        dsversion = GetTuningMemValFromTableContent(row, new AmaLNBDiseqcVersion());
                        hfif = GetTuningMemValFromTableContent(row, new AmaHfIf());

                        dvbstandard = GetTuningMemValFromTableContent(row, new AmaDVBStandard());

                        // Standard 1 adds the four PLS/MIS cells to the required count.
                        if (dvbstandard == 1)
                        {
                            GetTuningMemValFromTableContent(row, new AmaLNBPls());
                            tempCount += 4;
                        }


                        // Each case adds the HF/IF value, one more cell when it is 1, and
                        // CheckDiseqc then allows up to two more for the DiSEqC version and layer
                        // cells. A digital DiSEqC-off row in IF mode with standard 1 on a
                        // non-optical input needs 8 + 1 + 4 + 2 = 15 cells, which is what the
                        // decoder produces.
                        switch (dsversion)
                        {
        
                            case 0: //Diseqc Off 
                                CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATDISOFF + hfif + tempCount);
                                if (rowcorruptcell != -1 || colcorruptcell != -1)
                                {
                                    return false;
                                }

                                break;
                            case 1: //1.2	
                            case 3:
                            case 4: //1.0
                                    //diseqcversion = diseqcburst
                                CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATDIS101220 + hfif + tempCount);
                                if (rowcorruptcell != -1 || colcorruptcell != -1)
                                {
                                    return false;
                                }

                                break;
                            case 2: //11
                                CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATDIS11 + hfif + tempCount);
                                if (rowcorruptcell != -1 || colcorruptcell != -1)
                                {
                                    return false;
                                }

                                break;
                            case 5: //Unicable

                                // Unicable mode 1 needs one more cell than mode 0 (13 against 12),
                                // the LO cell. A non-IF, non-optical, standard-1 row in mode 0
                                // needs 12 + 4 + 2 = 18 cells.
                                int unicableMode = GetTuningMemValFromTableContent(row, new AmaLNBUnicableMode());
                                if (unicableMode == 1)
                                {
                                    CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATUNIWDB + hfif + tempCount);
                                    if (rowcorruptcell != -1 || colcorruptcell != -1)
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATUNISTD + hfif + tempCount);
                                    if (rowcorruptcell != -1 || colcorruptcell != -1)
                                    {
                                        return false;
                                    }
                                }
                                break;


                            case 6: //Jess
                                // Jess rows have no separate SCR address column.
                                int jessMode = GetTuningMemValFromTableContent(row, new AmaLNBUnicableMode());
                                if (jessMode == 1)
                                {
                                    CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATUNIWDB - 1 + hfif + tempCount);
                                }
                                else
                                {
                                    CheckDiseqc(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATASATUNISTD - 1 + hfif + tempCount);
                                }
                                if (rowcorruptcell != -1 || colcorruptcell != -1)
                                {
                                    return false;
                                }
                                break;

                            // A DiSEqC version outside 0 to 6 fails the row, but no corrupt cell
                            // is set.
                            default:
                                return false;
                        }


                        break;
                    case 1: //vhfuhf
                        // A TV row without an analogue/digital cell fails outright.
                        if (tuningMem[row].ContainsType(new AmaAnaDig()) != -1)
                        {
                            mode = GetTuningMemValFromTableContent(row, new AmaAnaDig());

                            if (mode == 1)
                            {
                                dvbstandard = GetTuningMemValFromTableContent(row, new AmaDVBStandard());
                                int chantab = GetTuningMemValFromTableContent(row, new AmaChannelTable());
                                int indx = dvbstandard;
                                switch (indx)
                                {
                                    // DVBT
                                    case 3:
                                    case 6:
                                        // DVB-T: a decoded non-optical row with table, channel,
                                        // bandwidth and voltage cells has 7 + 4 = 11 cells.
                                        CheckDVBT(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATADVBT + tempCount, chantab);
                                        if (rowcorruptcell != -1 || colcorruptcell != -1)
                                        {
                                            return false;
                                        }
                                        break;
                                    // DOCSIS
                                    case 4:
                                    case 5:
                                        // Standards 4 and 5 require the DOCSIS count of 10, one
                                        // more than DVB-C for the upstream-analysis cell; a
                                        // decoded row has 10 + 4 = 14 cells.
                                        CheckTVD(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATADOCSIS + tempCount, chantab);
                                        if (rowcorruptcell != -1 || colcorruptcell != -1)
                                        {
                                            return false;
                                        }
                                        break;
                                    // DOCSIS31 INDOWNSTREAM
                                    case 10:
                                        // DOCSIS 3.1 needs 12 fixed cells plus the channel cell,
                                        // 13 in a decoded non-optical row.
                                        CheckTVDocsis31(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATADOCSIS31 + tempCount, chantab);
                                        if (rowcorruptcell != -1 || colcorruptcell != -1)
                                        {
                                            return false;
                                        }
                                        break;

                                    default:
                                        // Any other standard uses the DVB-C count; a decoded
                                        // standard 2 row has 9 + 4 = 13 cells (voltage, channel,
                                        // table, and CRL or AGC).
                                        CheckTVD(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATADVBC + tempCount, chantab);
                                                if (rowcorruptcell != -1 || colcorruptcell != -1)
                                                {
                                                    return false;
                                                }
                                        break;
                                }

                            }
                            else
                            {
                                // Analogue TV needs 6 plus the voltage, channel, sound carrier and
                                // table cells, giving the decoder's 10 cells.
                                CheckTVA(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATATVA + tempCount);
                                if (rowcorruptcell != -1 || colcorruptcell != -1)
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            rowcorruptcell = row;
                            colcorruptcell = -1;
                            return false;
                        }
                        break;

                    case 5: //Digital Audio BandIII
                        CheckDAB(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATADAB + tempCount);
                        if (rowcorruptcell != -1 || colcorruptcell != -1)
                        {
                            return false;
                        }

                        break;

                    case 2: //Fm frec
                        CheckRemoteSupplyVFMEMI(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATAFMEMI + tempCount);
                        if (rowcorruptcell != -1 || colcorruptcell != -1)
                        {
                            return false;
                        }

                        break;
                    case 4: //FmFMEMI frec
                        CheckRemoteSupplyVFMEMI(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATAFMEMI + tempCount);
                        if (rowcorruptcell != -1 || colcorruptcell != -1)
                        {
                            return false;
                        }
                        break;
                    case 3: //RC
                        // RC rows with standard 8 use the smaller REQUIREDDATARCMODOFF count; the
                        // others use REQUIREDDATARC.
                        dvbstandard = GetTuningMemValFromTableContent(row, new AmaDVBStandard());
                        //if RC mode off
                        if (dvbstandard == 8)
                        {
                            CheckRC(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATARCMODOFF + tempCount);
                            if (rowcorruptcell != -1 || colcorruptcell != -1)
                            {
                                return false;
                            }

                        }
                        else
                        {
                            CheckRC(ref rowcorruptcell, ref colcorruptcell, row, REQUIREDDATARC + tempCount);
                            if (rowcorruptcell != -1 || colcorruptcell != -1)
                            {
                                return false;
                            }
                        }
                        break;
                    default:
                        // A range outside 0 to 5 fails without setting either output, so
                        // CheckDataComplete stops at that row without reporting it.
                        return false;
                }
            }


            return true;
        }


        /// <summary>
        /// Checks for completeness if a row is corrupt. Return the corrupt cell index
        /// </summary>
        public void CheckDataComplete(ref int rowcorruptcell, ref int colcorruptcell)
        {
            ushort row = 0;
            // Resets both outputs, checks rows 0 to 199 in order and stops at the first failing
            // row, leaving whatever that row set. Both still -1 afterwards means every row passed,
            // or the failing row set no cell.
            rowcorruptcell = -1;
            colcorruptcell = -1;
            for (row = 0; row < MAXSTATIONS; row++)
            {
                if (!CheckDataCompleteRow(row, ref rowcorruptcell, ref colcorruptcell)) break;
            }
        }

        /// <summary>
        /// FM rows must have exactly the required count, or one more when a remote supply voltage
        /// cell is present. A non-optical FM row needs 4 or 5 cells, and the decoder gives it 5.
        /// </summary>
        private static void CheckRemoteSupplyVFMEMI(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) == -1
                    && (tuningMem[row].Count != minrequireddata))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
                else if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) != -1
                         && (tuningMem[row].Count != (minrequireddata + 1)))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }

        /// <summary>
        /// The required count grows by one for a voltage cell and by one for a CRL or AGC cell,
        /// counted once even if both are present. A decoded RC row with standard 8 has 5 + 1 = 6
        /// cells; other decoded RC rows have 7 + 2 = 9.
        /// </summary>
        private static void CheckRC(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                int counter = 0;
                if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) != -1)
                {
                    counter++;
                }
                if ((tuningMem[row].ContainsType(new AmaCRL()) != -1) ||
                        (tuningMem[row].ContainsType(new AmaAGC()) != -1))
                {
                    counter++;
                }
                if (tuningMem[row].Count != (minrequireddata + counter))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }
        /// <summary>
        /// DAB allows one extra cell each for voltage and channel; a decoded non-optical row has 4
        /// + 2 = 6 cells.
        /// </summary>
        private static void CheckDAB(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                int counter = 0;
                if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannel()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].Count != (minrequireddata + counter))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }
        /// <summary>
        /// Analogue TV allows one extra cell each for voltage, channel, TV sound carrier and
        /// channel table, and one for CRL or AGC.
        /// </summary>
        private static void CheckTVA(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                int counter = 0;
                if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannel()) !=  - 1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaSoundCarrierTV()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannelTable()) != -1)
                {
                    counter++;
                }
                if ((tuningMem[row].ContainsType(new AmaCRL()) != -1) || 
                        (tuningMem[row].ContainsType(new AmaAGC()) != -1 )) 
                {
                    counter++;
                }

                if (tuningMem[row].Count != (minrequireddata + counter))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }
        /// <summary>
        /// Digital cable allows the same optional cells as CheckTVA. When the channel-table value
        /// is 5, a missing norm cell lowers the required count by one. A DVB-C row with voltage,
        /// channel, table and AGC but no norm on table 5 needs 9 + 4 - 1 = 12 cells.
        /// </summary>
        private static void CheckTVD(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata, int userchatab)
        {

            if (tuningMem[row].Count >= minrequireddata)
            {
                int counter = 0, missingNormCount = 0;
                if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannel()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaSoundCarrierTV()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannelTable()) != -1)
                {
                    counter++;
                }
                if ((tuningMem[row].ContainsType(new AmaCRL()) != -1) ||
                        (tuningMem[row].ContainsType(new AmaAGC()) != -1))
                {
                    counter++;
                }
                if (userchatab == 5)
                {
                    if (tuningMem[row].ContainsType(new AmaNorm()) == -1)
                    {
                        missingNormCount++;
                    }
                }
                if (tuningMem[row].Count != (minrequireddata + counter - missingNormCount))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }
        /// <summary>
        /// DOCSIS 3.1 counts only the channel cell as optional, so a non-optical row needs 12 or 13
        /// cells.
        /// </summary>
        private static void CheckTVDocsis31(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata, int userchatab)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                int counter = 0, missingNormCount = 0;
                if (tuningMem[row].ContainsType(new AmaChannel()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].Count != (minrequireddata + counter - missingNormCount))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }
        /// <summary>
        /// DVB-T allows one extra cell each for voltage, channel, bandwidth and channel table. With
        /// channel-table value 1, a missing norm cell lowers the required count by one.
        /// </summary>
        private static void CheckDVBT(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata, int userchatab)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                int counter = 0, missingNormCount = 0;
                if (tuningMem[row].ContainsType(new AmaRemoteSupplyVoltage()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannel()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaDVBTChannelBandwidth()) != -1)
                {
                    counter++;
                }
                if (tuningMem[row].ContainsType(new AmaChannelTable()) != -1)
                {
                    counter++;
                }
                
                if (userchatab == 1)
                {
                    if (tuningMem[row].ContainsType(new AmaNorm()) == -1)
                    {
                        missingNormCount++;
                    }
                }
                if (tuningMem[row].Count != (minrequireddata + counter - missingNormCount))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }
        /// <summary>
        /// The count must be the required value plus one for each of the DiSEqC version and LNB
        /// layer cells present; the three tests below cover neither cell, exactly one, and both.
        /// Fewer cells than required also fails.
        /// </summary>
        private static void CheckDiseqc(ref int rowcorruptcell, ref int colcorruptcell, ushort row, int minrequireddata)
        {
            if (tuningMem[row].Count >= minrequireddata)
            {
                if (tuningMem[row].ContainsType(new AmaLNBDiseqcVersion()) == -1
                    && tuningMem[row].ContainsType(new AmaLNBLayer()) == -1
                    && tuningMem[row].Count != minrequireddata)
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                    return;
                }
                // The XOR is true when exactly one of the two cells is missing.
                if ((tuningMem[row].ContainsType(new AmaLNBDiseqcVersion()) == -1
                    ^ tuningMem[row].ContainsType(new AmaLNBLayer()) == -1)
                    && tuningMem[row].Count != (minrequireddata + 1))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                    return;
                }
                if (tuningMem[row].ContainsType(new AmaLNBDiseqcVersion()) != -1
                    && tuningMem[row].ContainsType(new AmaLNBLayer()) != -1
                    && tuningMem[row].Count != (minrequireddata + 2))
                {
                    rowcorruptcell = row;
                    colcorruptcell = -1;
                    return;
                }
            }
            else
            {
                rowcorruptcell = row;
                colcorruptcell = -1;
            }
        }

        /// <summary>
        /// Display state shared by all GetDisplayString calls: the last range text, the last DiSEqC
        /// version text and the last satellite frequency mode seen. Because it is static, it
        /// carries over from one row to the next unless a cell of that row resets it.
        /// </summary>
        private static string amarangedisplayed = "";
        private static string amadiseqcversiondisplayed = "";
        private static string amasatfrqmode = "";
    }
}
