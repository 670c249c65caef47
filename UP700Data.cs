using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace TORNEREL
{
    public class UP700Data
    {
        private byte[] m_aRawBytes;

        public UP700Data(byte[] mybytes)
        {
            m_aRawBytes = mybytes;
        }

        public UP700LineType LineType
        {
            get
            {
                // The marker in byte 7 is checked before the length, so a start or end line is
                // recognised whatever its length. Any array of eight bytes or fewer throws here
                // before any other test runs.
                switch (m_aRawBytes[7])
                {
                    case (byte)'S':
                        return UP700LineType.StartLine;
                    case (byte)'E':
                        return UP700LineType.EndLine;
                }

                // The total length decides the family of a line: 44 bytes for header, tax, total,
                // void and cancel lines, 45 or 46 for item lines. Every other length counts as
                // white space.
                switch (m_aRawBytes.Length) 
                {
                    case 44:
                        // if there is an extra space in order number, remove it
                        // (in this version '#' sign will not display)
                        if (Encoding.Default.GetString(m_aRawBytes, 8, 1) == "#")
                        {
                            // A 44-byte line with '#' at offset 8 is an order number line only if
                            // the time field at offset 18 holds a colon. Otherwise it is treated
                            // as white space.
                            if (Encoding.Default.GetString(m_aRawBytes, 18, 7).Contains(":"))
                                return UP700LineType.OrderNumberLine;
                            else
                                return UP700LineType.WhiteSpace; // AFL-XXX White space after Void Line Gets Unwanted Information 
                        }

                        // Double-size text puts 0xFF between glyphs, so the eight bytes are
                        // stripped before comparing. For example, "T" 0xFF "B" 0xFF "L" 0xFF "#"
                        // 0xFF reduces to "TBL#".
                        if (RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 8, 8)) == "TBL#") return UP700LineType.TableNumberLine;
                        // Tax is matched with Contains, but total and cancel need exact
                        // ten-character matches. The order matters: a "**********" line is only
                        // reached once the total and void tests have failed.
                        if (Encoding.Default.GetString(m_aRawBytes, 8, 10).Contains("TTL TAX")) return UP700LineType.TaxLine;
                        if (Encoding.Default.GetString(m_aRawBytes, 8, 10) == "***TOTAL  ") return UP700LineType.TotalLine;
                        // The void marker sits further right, at offset 19, and is double-size, so
                        // it is stripped before the compare.
                        if (RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 19, 11)) == "*VOID*") return UP700LineType.VoidMode;
                        if (Encoding.Default.GetString(m_aRawBytes, 8, 10) == "**********") return UP700LineType.Cancelled;
                        return UP700LineType.WhiteSpace;

                    case 45:
                    case 46:
                        // An " @ " at offset 21 marks a quantity line, and it wins over the
                        // blank-name test below. A line matching neither is taken as an item name.
                        if (Encoding.Default.GetString(m_aRawBytes, 21, 3) == " @ ") return UP700LineType.ItemQtyLine;
                        // Twenty blanks after the prefix mean only an amount is printed on this
                        // line.
                        if (Encoding.Default.GetString(m_aRawBytes, 8, 20) == "                    ") return UP700LineType.ItemAmountLine;

                        return UP700LineType.ItemNameLine;
                    default:
                        return UP700LineType.WhiteSpace;
                }
            }
        }

        public override string ToString()
        {
            return BitConverter.ToString(m_aRawBytes);
        }

        public string RawDataType
        {
            get
            {
                return "SharpUP700";
            }
        }

        public byte[] Bytes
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

        public bool CaptionContainsDoubleSizeCharacters(string strCaption)
        {
            // trim the caption
            strCaption = strCaption.Trim();

            // The comparison is against the char value 255, so it depends on Encoding.Default
            // mapping byte 0xFF to U+00FF, as it does on Latin-1 code pages.
            for (int i = 0; i < strCaption.Length; i++)
            {
                // you see ÿ????? (255) was taken that these 
                // are related to the fonts
                if (strCaption[i] == 255)
                {
                    return true;
                }
            }

            return false;

        }

        private string RemoveDoubleSizeCharacters(string strCaption)
        {
            // trim the caption
            strCaption = strCaption.Trim();

            // Trimming happens before filtering, so spaces left behind once the 0xFF bytes are
            // gone stay in the result.
            string strTemp = "";
            for (int i = 0; i < strCaption.Length; i++)
            {
                // you see ÿ????? (255) was taken that these 
                // are related to the fonts
                if (strCaption[i] != 255)
                {
                    strTemp += strCaption[i];
                }
            }

            return strTemp;
        }




        #region Checking existing UP700 DataStructure
        /****************************************************************
         * START LINE
         * 12 29 00 00 53 53 54 41 52 54 45        D8 B9 42 EC 03
         * 41 42 43 44 65 66 67 68                                    
         *  abcdefgh
         * 08 DATE (DD-MM-YY)
         * *************************************************************/ 
        /// <summary>
        /// OrderNumber Packet date in format-DD-MM-YY
        /// </summary>
        public string Date
        {
            get
            {
                if (LineType == UP700LineType.StartLine)
                {
                    // Only the first ten bytes are checked for 0xFF. If any is found, twenty bytes
                    // are read, because a double-size date is twice as wide.
                    if (CaptionContainsDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 8, 10)))
                        return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 8, 20));
                    else
                        return Encoding.Default.GetString(m_aRawBytes, 8, 10).Trim();
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// DateTime MONTH from OrderNumber Packet Date Field
        /// </summary>
        public int DateMonth
        {
            get
            {
                if (LineType == UP700LineType.StartLine)
                {
                    string strTemp = this.Date;
                    // Convert.ToDateTime parses with a day-first culture, so the order of day and
                    // month does not depend on machine settings. It throws if the text is not a date,
                    // including "Wrong Packet Type".
                    return Convert.ToDateTime(strTemp, new CultureInfo("en-GB")).Month;
                }
                return -1;
            }
        }

        /// <summary>
        /// DateTime DAY from Order Number Packet Date Field
        /// </summary>
        public int DateDay
        {
            get
            {
                if (LineType == UP700LineType.StartLine)
                {
                    string strTemp = this.Date;
                    return Convert.ToDateTime(strTemp, new CultureInfo("en-GB")).Day;
                }
                return -1;
            }
        }

        /// <summary>
        /// DateTime YEAR from Order Number Packet Date Field
        /// </summary>
        public int DateYear
        {
            get
            {
                if (LineType == UP700LineType.StartLine)
                {
                    string strTemp = this.Date;
                    return Convert.ToDateTime(strTemp, new CultureInfo("en-GB")).Year;
                }
                return -1;
            }
        }

        /// <summary>
        /// Order Number Packet Time in Format HHMMSS
        /// </summary>
        public string Time
        {
            get
            {
                if (LineType == UP700LineType.OrderNumberLine)
                {
                    // Padding to seven characters turns a short time such as "9:30" into
                    // "0009:30". The hour and minute properties parse the unpadded text instead.
                    return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 18, 7)).PadLeft(7, '0');
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// DateTime HOUR from Order Number Packet Time Field
        /// </summary>
        public int TimeHour
        {
            get
            {
                if (LineType == UP700LineType.OrderNumberLine)
                {
                    string strTemp = RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 18, 7));
                    // This parses only the time text, so the date part of the parsed value is
                    // today and is ignored. It throws if the text is not a valid time.
                    return Convert.ToDateTime(strTemp).Hour;
                }
                return -1;
            }
        }

        /// <summary>
        /// DateTime MINUTE from Order Number Packet Time Field
        /// </summary>
        public int TimeMinute
        {
            get
            {
                if (LineType == UP700LineType.OrderNumberLine)
                {
                    string strTemp = RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 18, 7));
                    return Convert.ToDateTime(strTemp).Minute;
                }
                return -1;
            }
        }

        /// <summary>
        /// Current second, since the packet time field
        /// carries no seconds.
        /// </summary>
        public int TimeSecond
        {
            get
            {
                // The value comes from the local clock, not from the packet, so two reads can
                // differ.
                return DateTime.Now.Second;//time is in hh:mm:00
            }
        }

        /// <summary>
        /// The first three hex values after the Start-Of-Frame(STX) Field
        /// represent the Source, Destination and Length Fields of the UP700's 
        /// packet.  The Source, or second, field is defined as the Cash Register
        /// Number of the server terminal that is sending the packet.
        /// BUT, on the other hand, if we are getting our data from the IRC-10,
        /// then this field gets set to 0x0B which is how the IRC is represented.
        /// So we are _not guaranteed to use this field to determine which register
        /// buffer the packet is coming from.  Therefore, it is up to the
        /// developer to either 
        /// 1) place the IRCs that he is going to use into the first 14 Register Buffers
        /// 2) or find another way to match the IRC port number to the register buffer
        ///    number on another Uniden UP700 terminal.
        ///    You can match up the _total price on one of the the Uniden UP700 units with
        ///    the _total price generated by the IRC in question.  Then you will know
        ///    which Register Buffer number to receive data on the IRC port of the Uniden UP700.
        ///    Please note, there are alot of holes in this theory.
        /// </summary>
        public string WSNumber
        {
            get
            {
                // The value is padded to two digits, for example 7 becomes "07". It comes only
                // from byte 2, never from the line type.
                return IRCtoRegisterBufferNumber.ToString().PadLeft(2, '0');
            }
        }
        /// <summary>
        /// In order to determine what Register Buffer number this
        /// packet is coming from, we also look at the fourth position
        /// where the register buffer number will be (unless of course
        /// if we are getting the data through the IRC-10).
        /// </summary>
        public int IRCtoRegisterBufferNumber
        {
            get
            {
                // Byte 2 is the source field. The values 1 to 16 are kept as they are, and
                // anything else, including 0 and 0x0B, is folded into 16. So 16 means either
                // terminal 16 or the IRC-10.
                int i = m_aRawBytes[2];
                switch (m_aRawBytes[2])
                {
                    //these are the only possible values if we are 
                    //sampling from the Register Buffers of the
                    //14 POS Terminals that are possible in a Uniden System.
                    case 01:
                    case 02:
                    case 03:
                    case 04:
                    case 05:
                    case 06:
                    case 07:
                    case 08:
                    case 09:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                        break;
                    default:
                        //if none of the predefined values are matched
                        //we assume that we are sampling data from an IRC-10
                        //register buffer
                        i = 16;
                        break;
                }
                return i;
            }
        }

        /// <summary>
        /// Order Number is a number
        /// generated by the Uniden UP700's
        /// logic in order to uniquely identify
        /// order events.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                if (LineType == UP700LineType.OrderNumberLine)
                {
                    // The order number is read from offset 9, just past the '#' at offset 8 that
                    // identified the line.
                    return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 9, 8));
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// If the Uniden UP700 is operating in
        /// table service mode, then a table number
        /// will be provided as part of the Order Number
        /// Packet.
        /// </summary>
        public string TableNumber
        {
            get
            {
                if (LineType == UP700LineType.TableNumberLine)
                {
                    return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 16, 8));
                }
                return "Wrong Packet Type";
            }
        }


        /// <summary>
        /// The server name appears on the screen of the
        /// Uniden UP700 POS terminal and may be an alphanumeric
        /// value.  If you are operating the Uniden UP700 in the 
        /// Double Size mode, the Server Name MUST be unique.
        /// </summary>
        public string ServerName
        {
            get
            {
                if (LineType == UP700LineType.OrderNumberLine)
                {
                    // If the thirteen bytes hold double-size text, they are returned stripped.
                    // Otherwise the name is only the first nine bytes and the number is the last
                    // four. In double-size mode both the name and number properties return the
                    // same string.
                    if (CaptionContainsDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 30, 13)))
                        return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 30, 13));
                    else
                        return Encoding.Default.GetString(m_aRawBytes, 30, 9).Trim();                    
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// The server number is an ASCII representation
        /// of the server number that is assigned to
        /// this person by the cash register in the event that --
        /// a unique alpha name identifier is not present
        /// in the Packet.
        /// </summary>
        public string ServerNumber
        {
            get
            {
                if (LineType == UP700LineType.OrderNumberLine)
                {
                    if (CaptionContainsDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 30, 13)))
                        return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 30, 13));
                    else
                        return Encoding.Default.GetString(m_aRawBytes, 39, 4).Trim();
                }
                return "Wrong Packet Type";
            }
        }


        /// <summary>
        /// In a Void packet, the Quantity field will be negative.
        /// </summary>
        public string ItemQuantity
        {
            get
            {
                if (LineType == UP700LineType.ItemQtyLine)
                {
                    // The minus sign is dropped here, so the quantity is always unsigned. The sign
                    // has to be read from ItemSign.
                    return RemoveDoubleSizeCharacters(Encoding.Default.GetString(m_aRawBytes, 16, 5)).Replace('-', ' ').Trim();
                }
                return "Wrong Packet Type";
            }
        }


        /// <summary>
        /// This is the Sign property for an
        /// Item Quantity Line.  Between the
        /// ItemPrice and ItemQuantity properties
        /// we can determine whether the current
        /// transaction was either a refund, a 
        /// void or a positive transaction.
        /// </summary>
        public itemSign ItemSign
        {
            get
            {
                if (LineType == UP700LineType.ItemQtyLine)
                {
                    // A blank at offset 8 means a normal sale, and 'R' means a refund. Any other
                    // byte is reported as a void, not only 'V'.
                    switch (m_aRawBytes[8])
                    {
                        case (byte)' ':
                            return itemSign.Positive;
                        case (byte)'R':
                            return itemSign.Refund;
                        case (byte)'V':
                            return itemSign.Void;
                        default:
                            return itemSign.Void;
                    }
                }
                // Lines that are not quantity lines report Positive rather than an error value.
                return itemSign.Positive;
            }
        }


        /// <summary>
        /// This property holds the cost of the line item.
        /// If the wrong packet type is utilized to read
        /// data from the Uniden UP700, the string 
        /// "Wrong Packet Type" will be returned
        /// as the value of this data access property.
        /// </summary>
        public string ItemPrice
        {
            get
            {
                if (LineType == UP700LineType.ItemQtyLine)
                {
                    string strTemp = Encoding.Default.GetString(m_aRawBytes, 31, 12).Trim();
                    // Turning '$' and '.' into 0xFF makes the removal step drop them too, so
                    // "$12.50" becomes "1250", an amount in cents with no separator.
                    strTemp = strTemp.Replace('$', 'ÿ');
                    strTemp = strTemp.Replace('.', 'ÿ');
                    return RemoveDoubleSizeCharacters(strTemp);
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// Every item that is part of an order
        /// is provided a control code field.
        /// This field dictates whether or not
        /// an item should be double priced, 
        /// separate ticketed, etc.
        /// </summary>
        public byte ControlCodeByteValue
        {
            get
            {
                if ((LineType == UP700LineType.ItemQtyLine) ||
                    (LineType == UP700LineType.ItemNameLine) ||
                    (LineType == UP700LineType.ItemAmountLine))
                {
                    // The control code is always the last byte of a 44-byte line. For 45- and
                    // 46-byte item lines, offset 43 is not the final byte.
                    return m_aRawBytes[43];
                }
                return 0x00;
            }
        }

        /// <summary>
        /// To make the Control Code Field
        /// easy to access bitwise, this
        /// data acessor property returns a
        /// BitArray object of the control
        /// code field.
        /// </summary>
        public System.Collections.BitArray ControlCodeBitArray
        {
            get
            {
                // The byte starts at zero, so a line that is not an item line yields eight false
                // bits. A one-byte array gives a BitArray of length 8, with bit 0 as the least
                // significant bit.
                byte[] tempByte = new byte[1];
                tempByte[0] = 0x00;

                if ((LineType == UP700LineType.ItemQtyLine) ||
                    (LineType == UP700LineType.ItemNameLine) ||
                    (LineType == UP700LineType.ItemAmountLine))
                {
                    tempByte[0] = m_aRawBytes[43];
                }

                System.Collections.BitArray b =
                        new System.Collections.BitArray(tempByte);
                return b;
            }
        }

        /// <summary>
        /// Every item that you run through
        /// the Uniden UP700 system should have
        /// a string associated with it from the item
        /// table.  In the packet, this is called the
        /// Item Description and it always follows
        /// an Item Quantity Line in an ItemNameLine packet.
        /// If the wrong packet type is utilized to read
        /// data from the Uniden UP700, the string 
        /// "Wrong Packet Type" will be returned
        /// as the value of this data access property.
        /// </summary>
        public string ItemDescription
        {
            get
            {
                if (LineType == UP700LineType.ItemNameLine)
                {
                    // PadRight(16) has no effect on the 35 characters read here. Trailing blanks
                    // are trimmed inside the removal step anyway.
                    return RemoveDoubleSizeCharacters( Encoding.Default.GetString(m_aRawBytes, 8, 35).PadRight(16, ' '));
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// There is a direct relationship between 
        /// the cost of every item item and
        /// the quantity selected over the course
        /// of a transaction on the UP700.  This
        /// property returns a string representing 
        /// the cost of that item.  If the wrong 
        /// packet type is utilized to read
        /// data from the Uniden UP700, the string 
        /// "Wrong Packet Type" will be returned
        /// as the value of this data access property.
        /// </summary>
        public string ItemAmount
        {
            get
            {
                if (LineType == UP700LineType.ItemAmountLine)
                {
                    string strTemp = Encoding.Default.GetString(m_aRawBytes, 31, 12).Trim();
                    strTemp = strTemp.Replace('$', 'ÿ');
                    strTemp = strTemp.Replace('.', 'ÿ');
                    return RemoveDoubleSizeCharacters(strTemp);
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// This property returns the cost of the tax that
        /// is totalled before the end of a transaction.
        /// If the wrong packet type is utilized to read
        /// data from the Uniden UP700, the string 
        /// "Wrong Packet Type" will be returned 
        /// as the value of this data access property.
        /// </summary>
         public string Tax
        {
            get
            {
                if (LineType == UP700LineType.TaxLine)
                {
                    // Tax and total read ten bytes from offset 33, which is narrower than the
                    // twelve bytes from offset 31 used for item amounts. Both end at byte 42.
                    string strTemp = Encoding.Default.GetString(m_aRawBytes, 33, 10).Trim();
                    strTemp = strTemp.Replace('$', 'ÿ');
                    strTemp = strTemp.Replace('.', 'ÿ');
                    return RemoveDoubleSizeCharacters(strTemp);
                }
                return "Wrong Packet Type";
            }
        }

        /// <summary>
        /// This property returns the total cost of a Uniden
        /// UP700 transaction.  If the wrong 
        /// packet type is utilized to read
        /// data from the Uniden UP700, the string 
        /// "Wrong Packet Type" will be returned
        /// as the value of this data access property
        /// </summary>
        public string Total
        {
            get
            {
                if (LineType == UP700LineType.TotalLine)
                {
                    string strTemp = Encoding.Default.GetString(m_aRawBytes, 33, 10).Trim();
                    strTemp = strTemp.Replace('$', 'ÿ');
                    strTemp = strTemp.Replace('.', 'ÿ');
                    return RemoveDoubleSizeCharacters(strTemp);
                }
                return "Wrong Packet Type";
            }
        }
        #endregion



    }
}
