/*
 * Wraps one fixed-width text record held as a byte array and exposes each field as a property that
 * reads or writes a set number of bytes at a set offset. Getters decode through
 * ExtractStringFromByteData, which picks a decoding from CVM.Options.Language and returns spaces
 * when the field lies past the end of the buffer. Setters pad the value to the field width and
 * copy the encoded bytes in place with Buffer.BlockCopy. The first six bytes (ID, also read as
 * RawDataType) choose the layout: "CVMHYB" moves TableNumber and CourseNumber and turns on Date
 * and every field from offset 157 on, while "CVM001" and "CVMHYB" both turn on ClientNumber and
 * FlexSequenceNumber. ID must therefore be written before any layout-dependent field, because for
 * other types those setters do nothing and those getters return fixed defaults. Field setters
 * never resize the buffer, so a write past its end makes Buffer.BlockCopy throw ArgumentException.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;


namespace TORNEREL
{
    /// <summary>
    /// One record whose fields are all character data at fixed byte offsets in the single buffer
    /// below; every property reads or writes that buffer directly, so there is no other state to
    /// keep in step.
    /// </summary>
    public class MD2005Data
    {
        /// <summary>
        /// The whole record. Every field offset is counted from index 0 of this array, and its
        /// length decides which fields can be read; a field past the end reads as spaces.
        /// </summary>
        private Byte[] m_aRawBytes;
        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so later field writes show up in
        /// that array and changes the caller makes show up here.
        /// </summary>
        public MD2005Data(Byte[] mybytes)
        {
            m_aRawBytes = mybytes;
        }
        /// <summary>
        /// An empty buffer: RawDataType reports "EMPTY ", every string getter returns spaces or its
        /// non-hybrid default, and any field setter throws because there are no bytes to write
        /// into.
        /// </summary>
        public MD2005Data()
        {
            m_aRawBytes = new Byte[0];
        }
        /// <summary>
        /// Builds a buffer of Length space bytes. Its first six bytes are spaces, so it is neither
        /// "CVM001" nor "CVMHYB" until ID is written; until then hybrid-only setters are ignored.
        /// </summary>
        public MD2005Data(int Length)
        {
            m_aRawBytes = Encoding.Default.GetBytes(new string(' ', Length));
        }
        /// <summary>
        /// Decodes the whole buffer with the same language rules as single fields, so the result is
        /// padded with spaces to the buffer length.
        /// </summary>
        public override string ToString()
        {
            return ExtractStringFromByteData(0, m_aRawBytes.Length);

        }
        /// <summary>
        /// The six-byte record type that the layout-dependent properties compare against "CVMHYB"
        /// and "CVM001". An empty buffer gives "EMPTY " (six characters, with a trailing space). A
        /// buffer of one to five bytes gives six spaces, because the extraction falls short.
        /// </summary>
        public string RawDataType
        {
            get
            {
                if (m_aRawBytes.Length > 0)
                {
                    return (ExtractStringFromByteData(0, 6));
                }
                else
                    return "EMPTY ";
            }
        }


        /// <summary>
        /// Gets or swaps the backing array itself. Replacing it also changes RawDataType, and with
        /// it which offsets the layout-dependent fields use.
        /// </summary>
        public Byte[] Bytes
        {

            get
            {
                return m_aRawBytes;
            }
            set
            {
                m_aRawBytes = value;
            }
        }
        /// <summary>
        /// Copies all of bytes into the record starting at index; the buffer must hold index +
        /// bytes.Length bytes.
        /// </summary>
        public void SetBytes(Byte[] bytes, int index)
        {
            Buffer.BlockCopy(bytes, 0, this.m_aRawBytes, index, bytes.Length);
        }
        /// <summary>
        /// Copies as many bytes as the string has characters, taken from its Encoding.Default form,
        /// starting at index.
        /// </summary>
        public void SetBytes(String StringToWrite, int index)
        {
            Buffer.BlockCopy(Encoding.Default.GetBytes(StringToWrite), 0, this.m_aRawBytes, index, StringToWrite.Length);
        }


        /// <summary>
        /// Same six bytes as RawDataType, but with no empty-buffer case, so an empty buffer reads
        /// as six spaces.
        /// </summary>
        public string ID
        {

            get
            {
                return ExtractStringFromByteData(0, 6);

            }
            set
            {

                // Pads on the right with spaces to six characters, e.g. "CVM" becomes "CVM   ". A
                // longer value is cut to its first six encoded bytes, because only six bytes are
                // copied.
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(6, ' ')), 0, this.m_aRawBytes, 0, 6);


            }
        }
        /// <summary>
        /// Two bytes at 6-7. The setter pads on the left with zeros, so "7" is stored as "07".
        /// </summary>
        public string WSNumber
        {

            get
            {
                return (ExtractStringFromByteData(6, 2));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, this.m_aRawBytes, 6, 2);
            }
        }
        /// <summary>
        /// Five bytes at 157-161 in a "CVMHYB" record, otherwise at 8-12. The non-hybrid location
        /// is the same bytes that OrderNumber uses, so writing one also overwrites the other there.
        /// </summary>
        public string TableNumber
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(157, 5));
                }
                else
                {
                    return (ExtractStringFromByteData(8, 5));
                }
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(5, '0')), 0, this.m_aRawBytes, 157, 5);
                }
                else
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(5, '0')), 0, this.m_aRawBytes, 8, 5);
                }
            }
        }
        /// <summary>
        /// Always reads bytes 8-12, whatever the record type, then trims and zero-pads: "  42 "
        /// becomes "42" and then "00042". A blank field therefore reads as "00000".
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return (ExtractStringFromByteData(8, 5).Trim().PadLeft(5, '0'));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(5, '0')), 0, this.m_aRawBytes, 8, 5);
            }
        }
        /// <summary>
        /// Eight bytes at 13-20, zero-padded on the left when written.
        /// </summary>
        public string ItemID_SpeedID
        {
            get
            {
                return (ExtractStringFromByteData(13, 8));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, this.m_aRawBytes, 13, 8);
            }
        }
        /// <summary>
        /// Eight bytes at 149-156, present only in "CVMHYB" records. DateYear, DateMonth and
        /// DateDay split it as four, two and two digits. For other types the getter returns
        /// "00000000" and the setter writes nothing.
        /// </summary>
        public string Date
        {
            get

            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(149, 8));
                }
                else
                {
                    return ("00000000");
                }
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, this.m_aRawBytes, 149, 8);
                }
            }
        }
        /// <summary>
        /// Parses bytes 149-152 with Convert.ToInt32. Blank or non-numeric text throws
        /// FormatException, and a short hybrid buffer yields spaces, which also throws.
        /// </summary>
        public Int32 DateYear
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(149, 4));
                }
                else
                {
                    return 0;
                }

            }
        }
        public Int32 DateMonth
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(153, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public Int32 DateDay
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(155, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Six digits at 21-26, which TimeHour, TimeMinute and TimeSecond read two at a time;
        /// "093015" gives 9, 30 and 15. Unlike Date, Time is read at the same offset for every
        /// record type.
        /// </summary>
        public string Time
        {
            get
            {
                return (ExtractStringFromByteData(21, 6));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 21, 6);
            }
        }
        /// <summary>
        /// Convert.ToInt32 accepts surrounding spaces but throws FormatException on an all-blank or
        /// non-digit field.
        /// </summary>
        public Int32 TimeHour
        {
            get
            {
                return Convert.ToInt32(ExtractStringFromByteData(21, 2));
            }
        }
        public Int32 TimeMinute
        {
            get
            {
                return Convert.ToInt32(ExtractStringFromByteData(23, 2));
            }
        }
        public Int32 TimeSecond
        {
            get
            {
                return Convert.ToInt32(ExtractStringFromByteData(25, 2));
            }
        }
        /// <summary>
        /// Two bytes at 27-28, zero-padded on the left when written.
        /// </summary>
        public string MenuNumber
        {
            get
            {
                return (ExtractStringFromByteData(27, 2));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, this.m_aRawBytes, 27, 2);
            }
        }
        /// <summary>
        /// The single character at offset 29 is prefixed with "0", so that a two-character string
        /// goes to SharedSubs.HexStringToByteArray. The bytes it returns become a BitArray, which
        /// numbers the bits of each byte from the least significant up. The property has no setter.
        /// </summary>
        public BitArray Option
        {
            get
            {

                BitArray ReturnValue = new BitArray(SharedSubs.HexStringToByteArray("0" + ExtractStringFromByteData(29, 1)));
                return ReturnValue;
            }

        }
        public string Channel
        {
            get
            {
                return (ExtractStringFromByteData(30, 1));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(1, '0')), 0, this.m_aRawBytes, 30, 1);
            }
        }
        /// <summary>
        /// Builds its BitArray the same way as Option, from the single character at offset 31.
        /// </summary>
        public BitArray PacketInfo
        {
            get
            {

                BitArray ReturnValue = new BitArray(SharedSubs.HexStringToByteArray("0" + ExtractStringFromByteData(31, 1)));
                return ReturnValue;
            }
        }
        public string ItemType
        {
            get
            {
                return (ExtractStringFromByteData(32, 1));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(1, '0')), 0, this.m_aRawBytes, 32, 1);
            }
        }
        public string Color
        {
            get
            {
                return (ExtractStringFromByteData(33, 2));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, this.m_aRawBytes, 33, 2);
            }
        }
        /// <summary>
        /// Three bytes at 35-37. MDClearCount parses the same bytes as a number, so both properties
        /// always agree.
        /// </summary>
        public string Quantity
        {
            get
            {
                return (ExtractStringFromByteData(35, 3));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, this.m_aRawBytes, 35, 3);
            }
        }
        /// <summary>
        /// Convert.ToInt32 of bytes 35-37; blank or non-digit text throws FormatException.
        /// </summary>
        public Int32 MDClearCount
        {
            get
            {
                return Convert.ToInt32(ExtractStringFromByteData(35, 3));

            }
            set
            {
            }
        }
        /// <summary>
        /// Returns the three digits at 146-148 only for buffers of exactly the two CONSTANT packet
        /// lengths; otherwise it returns the raw byte value at 101.
        /// </summary>
        public Int32 MDExtSeq
        {
            get
            {
                // The fallback is the numeric value of the byte at index 101, not the character it
                // encodes, so a '5' byte gives its code value rather than 5. A buffer shorter than
                // 102 bytes throws IndexOutOfRangeException here, before the length test.
                int nRet = m_aRawBytes[101];
                // The single | evaluates both comparisons, but on bool values it gives the same
                // result as ||.
                if (m_aRawBytes.Length == CONSTANT.PACKET_LENGTH_MD2005_CVM001 | m_aRawBytes.Length == CONSTANT.PACKET_LENGTH_HYBRID_CVM002)
                {
                    try
                    {
                        // Reads the same bytes as FlexSequenceNumber, but decodes them with
                        // Encoding.Default directly rather than through the language-aware
                        // extraction. If the parse fails, the catch keeps the byte-101 value.
                        nRet = Convert.ToInt32(Encoding.Default.GetString(m_aRawBytes, 146, 3));
                    }
                    catch
                    {
                    }
                }
                return nRet;
            }
            set
            {
            }
        }
        /// <summary>
        /// Twenty bytes at 38-57, padded on the right with spaces when written; longer text is cut
        /// to its first 20 encoded bytes.
        /// </summary>
        public string LongDesc
        {
            get
            {
                return (ExtractStringFromByteData(38, 20));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(20, ' ')), 0, this.m_aRawBytes, 38, 20);
            }
        }
        public string ShortDesc
        {
            get
            {
                return (ExtractStringFromByteData(58, 8));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(8, ' ')), 0, this.m_aRawBytes, 58, 8);
            }
        }
        /// <summary>
        /// Seven digits at 66-72 with two implied decimals. The getter inserts a point after the
        /// first five digits and strips the leading characters.
        /// </summary>
        public string Price
        {
            get
            {
                // For example, "00123" and "45" give "00123.45", which becomes "123.45". A zero
                // field gives ".00".
                string retval = ExtractStringFromByteData(66, 5) + "." + ExtractStringFromByteData(71, 2);
                // The trims run in order, so a leading '-' is dropped along with any '+': "-0012"
                // and "34" give "12.34". The sign is not kept in the result.
                return retval.TrimStart('+').TrimStart('-').TrimStart('0');
            }
            // The value must carry its two decimals as digits with no point: "12345" is stored as
            // "0012345", which the getter reads back as "123.45".
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, this.m_aRawBytes, 66, 7);
            }
        }
        /// <summary>
        /// Same format as Price, in bytes 73-79: five whole digits at 73-77 and two decimals at
        /// 78-79, with the sign and leading zeros stripped on read.
        /// </summary>
        public string Taxes
        {
            get
            {
                string retval = (ExtractStringFromByteData(73, 5) + "." + ExtractStringFromByteData(78, 2));
                return retval.TrimStart('+').TrimStart('-').TrimStart('0');
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, this.m_aRawBytes, 73, 7);
            }
        }
        /// <summary>
        /// Seven bytes at 80-86, returned as stored, without the decimal handling of Price.
        /// </summary>
        public string Coupon
        {
            get
            {
                return (ExtractStringFromByteData(80, 7));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, this.m_aRawBytes, 80, 7);
            }
        }
        /// <summary>
        /// Seven bytes at 87-93. Its last two bytes are the same bytes as ItemCount and as the
        /// non-hybrid CourseNumber, so writing any one of these changes the others.
        /// </summary>
        public string Discount
        {
            get
            {
                return (ExtractStringFromByteData(87, 7));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, this.m_aRawBytes, 87, 7);
            }
        }
        /// <summary>
        /// Two bytes at 92-93, shared with the tail of Discount and with CourseNumber outside
        /// hybrid records.
        /// </summary>
        public string ItemCount
        {
            get
            {
                return (ExtractStringFromByteData(92, 2));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, this.m_aRawBytes, 92, 2);
            }
        }
        /// <summary>
        /// Seven bytes at 94-100, ending just before the byte that MDExtSeq falls back to.
        /// </summary>
        public string Total
        {
            get
            {
                return (ExtractStringFromByteData(94, 7));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, this.m_aRawBytes, 94, 7);
            }
        }
        /// <summary>
        /// Twelve bytes at 102-113. Revenue, Mode and Server are padded on the right with spaces,
        /// whereas the numeric fields are padded on the left with zeros.
        /// </summary>
        public string Revenue
        {
            get
            {
                return (ExtractStringFromByteData(102, 12));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(12, ' ')), 0, this.m_aRawBytes, 102, 12);
            }
        }
        public string Mode
        {
            get
            {
                return (ExtractStringFromByteData(114, 12));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(12, ' ')), 0, this.m_aRawBytes, 114, 12);
            }
        }
        /// <summary>
        /// Two bytes at 126-127. Its setter pads on the left with spaces rather than zeros, so "5"
        /// is stored as " 5".
        /// </summary>
        public string TransID
        {
            get
            {
                return (ExtractStringFromByteData(126, 2));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, ' ')), 0, this.m_aRawBytes, 126, 2);
            }
        }
        public string Server
        {
            get
            {
                return (ExtractStringFromByteData(128, 15));
            }
            set
            {
                Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(15, ' ')), 0, this.m_aRawBytes, 128, 15);
            }
        }
        /// <summary>
        /// Three bytes at 143-145, used by both "CVM001" and "CVMHYB" records; other types read
        /// "000" and ignore writes.
        /// </summary>
        public string ClientNumber
        {
            get
            {
                if (RawDataType == "CVM001" | RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(143, 3));
                }
                else
                    return ("000");
            }
            set
            {
                if (RawDataType == "CVM001" | RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, this.m_aRawBytes, 143, 3);
                }
            }
        }
        /// <summary>
        /// Three bytes at 146-148, used in "CVM001" and "CVMHYB" records. These are the same bytes
        /// that MDExtSeq parses for the two CONSTANT packet lengths.
        /// </summary>
        public string FlexSequenceNumber
        {
            get
            {
                if (RawDataType == "CVM001" | RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(146, 3));
                }
                else
                    return ("000");
            }
            set
            {
                if (RawDataType == "CVM001" | RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, this.m_aRawBytes, 146, 3);
                }
            }
        }
        /// <summary>
        /// Two bytes at 193-194 in hybrid records, otherwise at 92-93, where the field overlaps
        /// ItemCount and Discount.
        /// </summary>
        public string CourseNumber
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(193, 2));
                }
                else
                    return (ExtractStringFromByteData(92, 2));
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, this.m_aRawBytes, 193, 2);
                }
                else
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, this.m_aRawBytes, 92, 2);
                }
            }
        }
        /// <summary>
        /// This group of hybrid-only fields lies between 162 and 200: Item_ID 162-169, Alt_Item_ID
        /// 170-177, Dept_ID 178-180, Category_ID 181-183, Line_ID 184-186, Waiter_Number 187-192
        /// and Parent_Item 195-200. Outside "CVMHYB" each reads as zeros of its width, and writes
        /// are skipped.
        /// </summary>
        public string Item_ID
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(162, 8));
                }
                else
                    return ("00000000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, this.m_aRawBytes, 162, 8);
                }
            }
        }
        public string Alt_Item_ID
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(170, 8));
                }
                else
                    return ("00000000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, this.m_aRawBytes, 170, 8);
                }
            }
        }
        public string Dept_ID
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(178, 3));
                }
                else
                    return ("000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, this.m_aRawBytes, 178, 3);
                }
            }
        }
        public string Category_ID
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(181, 3));
                }
                else
                    return ("000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, this.m_aRawBytes, 181, 3);
                }
            }
        }
        public string Line_ID
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(184, 3));
                }
                else
                    return ("000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, this.m_aRawBytes, 184, 3);
                }
            }
        }
        public string Waiter_Number
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(187, 6));
                }
                else
                    return ("000000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 187, 6);
                }
            }
        }
        public string Parent_Item
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(195, 6));
                }
                else
                    return ("000000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 195, 6);
                }
            }
        }
        /// <summary>
        /// Five 40-byte, space-padded blocks hold the customer's name, phone, address, city and
        /// state, one after another from 201 to 400. Outside hybrid records each reads as 40
        /// spaces.
        /// </summary>
        public string Customer_Name
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(201, 40));
                }
                else
                    return ("                                        ");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(40, ' ')), 0, this.m_aRawBytes, 201, 40);;
                }
            }
        }
        public string Customer_Phone
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(241, 40));
                }
                else
                    return ("                                        ");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(40, ' ')), 0, this.m_aRawBytes, 241, 40);
                }
            }
        }
        public string Customer_Address
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(281, 40));
                }
                else
                    return ("                                        ");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(40, ' ')), 0, this.m_aRawBytes, 281, 40);
                }
            }
        }
        public string Customer_City
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(321, 40));
                }
                else
                    return ("                                        ");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(40, ' ')), 0, this.m_aRawBytes, 321, 40);
                }
            }
        }
        public string Customer_State
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(361, 40));
                }
                else
                    return ("                                        ");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(40, ' ')), 0, this.m_aRawBytes, 361, 40);
                }
            }
        }
        /// <summary>
        /// Eight bytes at 434-441, which the Year, Month and Day getters below split as 4, 2 and 2
        /// digits. The time follows at 442-447, read two digits at a time for hour, minute and
        /// second. Every numeric getter here throws FormatException on blank or non-digit text.
        /// </summary>
        public string Customer_Delivery_Date
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(434, 8));
                }
                else
                {
                    return ("00000000");
                }
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, this.m_aRawBytes, 434, 8);
                }
            }
        }
        /// <summary>
        /// Hybrid only; it parses bytes 434-437 and returns 0 for other record types.
        /// </summary>
        public Int32 Customer_Delivery_Date_Year
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(434, 4));
                }
                else
                {
                    return 0;
                }

            }
        }
        public Int32 Customer_Delivery_Date_Month
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(438, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public Int32 Customer_Delivery_Date_Day
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(440, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public string Customer_Delivery_Time
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(442, 6));
                }
                else
                {
                    return ("000000");
                }
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 442, 6);
                }
            }
        }
        public Int32 Customer_Delivery_Hour
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(442, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public Int32 Customer_Delivery_Minute
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(444, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public Int32 Customer_Delivery_Second
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(446, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Six bytes at 401-406, right after Customer_State. Alternated_Description (407-426),
        /// Recipe_ID (427-432) and the one-byte Priority_PrintFirst (433) follow in turn, filling
        /// the gap before the delivery date.
        /// </summary>
        public string Item_Priority
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(401, 6));
                }
                else
                    return ("000000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 401, 6);
                }
            }
        }
        public string Alternated_Description
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(407, 20));
                }
                else
                    return ("                    ");

            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(20, ' ')), 0, this.m_aRawBytes, 407, 20);
                }
            }
        }
        public string Recipe_ID
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(427, 6));
                }
                else
                    return ("000000");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 427, 6);
                }
            }
        }
        /// <summary>
        /// A single byte at 433. PadLeft(1, '0') only fills in an empty string; a longer value is
        /// cut to its first byte by the one-byte copy.
        /// </summary>
        public string Priority_PrintFirst
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(433, 1));
                }
                else
                    return ("0");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(1, '0')), 0, this.m_aRawBytes, 433, 1);
                }
            }
        }
        /// <summary>
        /// Six digits at 448-453, split two at a time by the Hour, Minute and Second getters below;
        /// it is hybrid only, like the delivery time it follows.
        /// </summary>
        public string Item_Prep_Time
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(448, 6));
                }
                else
                {
                    return ("000000");
                }
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, this.m_aRawBytes, 448, 6);
                }
            }
        }
        public Int32 Item_Prep_Time_Hour
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(448, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public Int32 Item_Prep_Time_Minute
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(450, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        public Int32 Item_Prep_Time_Second
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return Convert.ToInt32(ExtractStringFromByteData(452, 2));
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// The delivery reference number is 20 bytes at 454-473, after the prep time, padded on the
        /// right with spaces. A longer value is cut to 20.
        /// </summary>
        public string Delivery_Ref_Number
        {
            get
            {
                if (RawDataType == "CVMHYB")
                {
                    return (ExtractStringFromByteData(454, 20));
                }
                else
                    return ("                    ");
            }
            set
            {
                if (RawDataType == "CVMHYB")
                {
                    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(20, ' ').Substring(0, 20)), 0, this.m_aRawBytes, 454, 20);
                }
            }
        }


        /// <summary>
        /// Turns nNumberOfBytes bytes starting at nStartPos into text, using the decoding chosen by
        /// CVM.Options.Language. The result is always padded to at least nNumberOfBytes characters,
        /// so callers can rely on fixed-width strings.
        /// </summary>
        private String ExtractStringFromByteData(int nStartPos, int nNumberOfBytes)
        {
            // A field that runs past the end of the buffer is not an error here; it falls to the
            // else branch and reads as blanks.
            if (m_aRawBytes.Length >= nStartPos + nNumberOfBytes)
            {
                StringBuilder sb = new StringBuilder();
                // This is read on every call, so a change of language takes effect on the next
                // read of any field.
                switch (CVM.Options.Language)
                {
                    case LanguageType.Simplified:
                    case LanguageType.Traditional: //Cuando es idioma Simplificado-Chino
                        {
                            for (int i = nStartPos; i < nStartPos + nNumberOfBytes; i++)
                            {
                                // Bytes below 128, and a lead byte that is the very last byte of
                                // the array, are decoded one at a time with Encoding.Default.
                                if (m_aRawBytes[i] < 128 || i + 1 >= m_aRawBytes.Length)
                                {
                                    sb.Append(Encoding.Default.GetString(m_aRawBytes, i, 1));
                                }
                                else
                                {
                                    // Any other byte is paired with the next one as a big-endian
                                    // index into CVM.CodePage.Index; bytes 200 and 65 give 200 *
                                    // 256 + 65 = 51265. The pair is checked only against the array
                                    // end, so a lead byte in the last position of the field also
                                    // takes the byte just after the field.
                                    int nAuxIndex = m_aRawBytes[i] * 256 + m_aRawBytes[i + 1];
                                    sb.Append((char)CVM.CodePage.Index[nAuxIndex]);
                                    // Skips the second byte of the pair, so each pair yields one
                                    // character and the text can be shorter than the field.
                                    i++;
                                }
                            }
                        }
                        break;
                    case LanguageType.Russian://Cuando es idioma Ruso
                        {
                            for (int i = nStartPos; i < nStartPos + nNumberOfBytes; i++)
                            {
                                // Every byte, including those below 128, is mapped one to one
                                // through CVM.CodePage.Index by its value (0-255).
                                sb.Append((char)CVM.CodePage.Index[m_aRawBytes[i]]);
                            }

                        }
                        break;
                    case LanguageType.English:
                    default:  // Cualquier otro
                        {
                            // NUL bytes become spaces, so a buffer that was zero-filled rather
                            // than space-filled still reads as blank text.
                            sb.Append(Encoding.Default.GetString(m_aRawBytes, nStartPos, nNumberOfBytes).Replace('\0', ' '));
                        }
                        break;
                }
                // This pads the double-byte case back to width; for example, a 20-byte field
                // holding ten pairs gives ten characters plus ten spaces. It never shortens a
                // result.
                return sb.ToString().PadRight(nNumberOfBytes, ' ');
            }
            else
            {
                // For example, reading 20 bytes from 454 in a 400-byte buffer gives 20 spaces. The
                // numeric getters then fail to parse such blanks.
                return (new string(' ', nNumberOfBytes));
            }
        }
    }
}
