/*
 * Treats a byte array as a fixed-layout text record and exposes each field as a property bound to
 * a fixed offset and width. Getters decode through ExtractStringFromByteData, which picks a
 * decoding from CVM.Options.Language and returns blanks when the buffer is too short. Setters pad
 * the value and block-copy it into the same buffer in place. Bytes hands out that buffer directly,
 * so changes made through it and through the properties are seen by both. Some fields share bytes,
 * such as Quantity and MDClearCount, or MDExtSeq and FlexSequenceNumber.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace TORNEREL
{
public class GENERICData
{
  /// <summary>
  /// Holds the caller's array itself rather than a copy, so every setter changes the array that was
  /// passed in.
  /// </summary>
  byte[] m_aRawBytes;
      
  public GENERICData(byte[] mybytes)
  {
    m_aRawBytes = mybytes;
  }
  
  public GENERICData()
  {
    m_aRawBytes = new byte [0];
  }
  
  public GENERICData(int Length)
  {
    // Fills the record with encoded spaces, so unset fields read back as blanks instead of NULs.
    m_aRawBytes = Encoding.Default.GetBytes (new String(' ', Length));
  }
  
  public override String ToString()
  {
    return ExtractStringFromByteData(0, m_aRawBytes.Length);
  }
  
  public String RawDataType
  {
    get
    {
      if (m_aRawBytes.Length > 0)
      {
        // Same six bytes as ID. An empty record reports "EMPTY ", which is padded to the same
        // six-character width.
        return ExtractStringFromByteData(0, 6);
      }
      return "EMPTY ";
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
  public void SetBytes(byte[] bytes, int index)
  {
    // Buffer.BlockCopy throws if the source does not fit at index within the record.
    Buffer.BlockCopy(bytes, 0, m_aRawBytes, index, bytes.Length);
  }
  public void SetBytes(String StringToWrite, int index)
  {
    // The copy count is the string's character count, which matches the encoded byte count only
    // when each character encodes to one byte.
    Buffer.BlockCopy(Encoding.Default.GetBytes(StringToWrite), 0, m_aRawBytes, index, StringToWrite.Length);
  }

  public String ID
  {
	get
	{
	  return ExtractStringFromByteData(0, 6);
	}
	set
	{
	  // PadRight fills short values with trailing spaces ("AB" becomes "AB    "). Only the first
	  // six bytes are copied, so longer values are cut off.
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(6, ' ')), 0, m_aRawBytes, 0, 6);
	}
  }
    public String WSNumber
    {
	  get
	  {
	    return ExtractStringFromByteData(6, 2);
	  }
	  set
	  {
	    // PadLeft never truncates, so "7" is written as "07" but "123" is written as "12".
	    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, m_aRawBytes, 6, 2);
      }
    }
  public String OrderNumber
  {
	get
	{
	  return ExtractStringFromByteData(8, 5);
	}
	set
	{
	  // Pads with spaces, not zeros, so 42 is stored as "   42".
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(5, ' ')), 0, m_aRawBytes, 8, 5);
	}
  }
  public String ItemID_SpeedID
  {
    get
    {
	  return ExtractStringFromByteData(13, 8);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, m_aRawBytes, 13, 8);
	}
  }
  public String Time
  {
    get
    {
	  return ExtractStringFromByteData(21, 6);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(6, '0')), 0, m_aRawBytes, 21, 6);
	}
  }
  public int TimeHour
  {
    get
    {
	  // Time is stored as HHMMSS, so "134501" yields 13, 45 and 1. Convert.ToInt32 throws on blank
	  // or non-digit text.
	  return Convert.ToInt32(ExtractStringFromByteData(21, 2));
	}
  }
  public int TimeMinute
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(23, 2));
	}
  }
  public int TimeSecond
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(25, 2));
	}
  }
  public String MenuNumber
  {
    get
    {
	  return ExtractStringFromByteData(27, 2);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, m_aRawBytes, 27, 2);
	}
  }
  public BitArray Option
  {
    get
    {
      // The one character at offset 29 is prefixed with "0" to make a two-character string for
      // SharedSubs.HexStringToByteArray, and the bytes it returns back the BitArray.
      BitArray bt_Option = new BitArray(SharedSubs.HexStringToByteArray("0" + ExtractStringFromByteData(29, 1)));
      return bt_Option;
    }
  }
  public BitArray Channel
  {
    get
    {
      // Read as a raw byte rather than text. In the eight-bit BitArray, bit 0 is the least
      // significant bit.
      byte[] bChannel = new byte[1];
      bChannel[0] = m_aRawBytes[30];
	  return new BitArray (bChannel);
	}
	set
	{
      // BitArray.CopyTo writes one byte per eight bits starting at offset 30, so an array longer
      // than eight bits also overwrites the bytes after it.
      value.CopyTo(m_aRawBytes, 30);
	}
  }
  public BitArray PacketInfo
  {
    get
    {
      BitArray bt_PacketInfo = new BitArray(SharedSubs.HexStringToByteArray("0" + ExtractStringFromByteData(31, 1)));
      return bt_PacketInfo;
    }
  }
    public String ItemType 
    {
      get
      {
	    return ExtractStringFromByteData(32, 1);
	  }
	  set
	  {
	    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(1, '0')), 0, m_aRawBytes, 32, 1);
	  }
    }
    public String Color
    {
      get
      {
	    return ExtractStringFromByteData(33, 2);
	  }
	  set
	  {
	    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, m_aRawBytes, 33, 2);
	  }
    }
    public String Quantity
    {
      get
      {
	    return ExtractStringFromByteData(35, 3);
	  }
	  set
	  {
	    Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, m_aRawBytes, 35, 3);
      }
    }
    public int MDClearCount
    {
      get
      {
	    // Reads the same three bytes as Quantity, and its setter ignores the value.
	    return Convert.ToInt32(ExtractStringFromByteData(35, 3));
	  }
	  set
	  {
	  }
    }
  public String LongDesc
  {
    get
    {
      return ExtractStringFromByteData(38, 20);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(20, ' ')), 0, m_aRawBytes, 38, 20);
	}
  }
  public String ShortDesc
  {
    get
    {
      return ExtractStringFromByteData(58, 8);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(8, ' ')), 0, m_aRawBytes, 58, 8);
	}
  }
  public String Price
  {
    get
    {
	  // Joins five integer digits and two decimals, then strips any leading sign and zeros. For
	  // example, "0001250" gives "00012.50", which becomes "12.50". All zeros gives ".00".
	  return (ExtractStringFromByteData(66, 5) + "." + ExtractStringFromByteData(71, 2)).TrimStart('+').TrimStart('-').TrimStart('0');
	}
	set
	{
	  // Writes seven characters with no decimal point, so a value written as "1250" reads back as
	  // "12.50".
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, m_aRawBytes, 66, 7);
	}
  }
  public String Taxes
  {
    get
    {
	  // Uses the same 5+2 layout as Price, at offsets 73 and 78.
	  return (ExtractStringFromByteData(73, 5) + "." + ExtractStringFromByteData(78, 2)).TrimStart('+').TrimStart('-').TrimStart('0');
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, m_aRawBytes, 73, 7);
	}
  }
  public String Coupon
  {
    get
    {
	  return ExtractStringFromByteData(80, 7);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, m_aRawBytes, 80, 7);
	}
  }
  public String Discount
  {
    get
    {
	  return ExtractStringFromByteData(87, 7);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, m_aRawBytes, 87, 7);
	}
  }
  public String Total
  {
    get
    {
	  return ExtractStringFromByteData(94, 7);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(7, '0')), 0, m_aRawBytes, 94, 7);
	}
  }
  public int Sequence
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(101, 1));
	}
	set
	{
	  // Holds one digit. A value of 12 becomes "12", and only the "1" is stored.
	  Buffer.BlockCopy(Encoding.Default.GetBytes(Convert.ToString(value).PadLeft(1, '0')), 0, m_aRawBytes, 101, 1);
	}
  }
  public String Revenue
  {
    get
    {
	  return ExtractStringFromByteData(102, 12);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(12, ' ')), 0, m_aRawBytes, 102, 12);
	}
  }
  public String Mode
  {
    get
    {
	  return ExtractStringFromByteData(114, 12);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(12, ' ')), 0, m_aRawBytes, 114, 12);
	}
  }
  public String TransID_Priority
  {
    get
    {
	  return ExtractStringFromByteData(126, 2);
	}
	set
	{
	  // Pads with spaces on the left, unlike most numeric fields.
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, ' ')), 0, m_aRawBytes, 126, 2);
	}
  }
  public String Server
  {
    get
    {
	  return ExtractStringFromByteData(128, 15);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(15, ' ')), 0, m_aRawBytes, 128, 15);
	}
  }
  public String ClientNumber
  {
    get
    {
	  return ExtractStringFromByteData(143, 3);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, m_aRawBytes, 143, 3);
	}
  }
  public int MDExtSeq
  {
    get
    {
	  // Shares bytes 146–148 with FlexSequenceNumber, giving an integer view of the same field.
	  return Convert.ToInt32(ExtractStringFromByteData(146, 3));
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(Convert.ToString(value).PadLeft(3, '0')), 0, m_aRawBytes, 146, 3);
	}
  }
  public String FlexSequenceNumber
  {
    get
    {
	  return ExtractStringFromByteData(146, 3);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(3, '0')), 0, m_aRawBytes, 146, 3);
	}
  }
  public int ItemCookTime
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(149, 8));
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(Convert.ToString(value).PadLeft(8, '0')), 0, m_aRawBytes, 149, 8);
	}
  }
  public String ItemCategory
  {
    get
    {
	  return ExtractStringFromByteData(157, 12);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(12, ' ')), 0, m_aRawBytes, 157, 12);
	}
  }
  public String StoreNumber
  {
    get
    {
	  return ExtractStringFromByteData(169, 8);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(8, ' ')), 0, m_aRawBytes, 169, 8);
	}
  }
  public String StoreType
  {
    get
    {
	  return ExtractStringFromByteData(177, 8);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(8, ' ')), 0, m_aRawBytes, 177, 8);
	}
  }
  public String ItemIngredient
  {
    get
    {
	  return ExtractStringFromByteData(185, 20);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadRight(20, ' ')), 0, m_aRawBytes, 185, 20);
	}
  }
  public int ItemIngredientQty
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(205, 3));
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(Convert.ToString(value).PadLeft(3, '0')), 0, m_aRawBytes, 205, 3);
	}
  }
  public String Date
  {
    get
    {
	  return ExtractStringFromByteData(208, 8);
	}
	set
	{
	  // The layout is a four-digit year, then a two-digit month and a two-digit day, matching
	  // DateYear, DateMonth and DateDay.
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(8, '0')), 0, m_aRawBytes, 208, 8);
	}
  }
  public int DateYear
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(208, 4));
	}
  }
  public int DateMonth
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(212, 2));
	}
  }
  public int DateDay
  {
    get
    {
	  return Convert.ToInt32(ExtractStringFromByteData(214, 2));
	}
  }
  public String CourseNumber
  {
    get
    {
	  // Bytes 92–93 are the last two bytes of Discount (87–93), so writing either property changes
	  // the other.
	  return ExtractStringFromByteData(92, 2);
	}
	set
	{
	  Buffer.BlockCopy(Encoding.Default.GetBytes(value.PadLeft(2, '0')), 0, m_aRawBytes, 92, 2);
	}
  }
    
  private String ExtractStringFromByteData(int nStartPos, int nNumberOfBytes)
  {

    // If the field runs past the buffer, the result is all spaces. For example, ID on an empty
    // record returns six spaces.
    if (m_aRawBytes.Length >= (nStartPos + nNumberOfBytes))
    {
      StringBuilder builder = new StringBuilder();

      // The language setting is read on every call, so the same bytes can decode differently after
      // it changes.
      switch(CVM.Options.Language) 
      {
        case LanguageType.Simplified:
        case LanguageType.Traditional:
          for (int i = nStartPos; i < nStartPos + nNumberOfBytes; i++)
          {
            if (m_aRawBytes[i] < 128)
            {
              // A byte below 128 is decoded as a single character.
              builder.Append(Encoding.Default.GetString(m_aRawBytes, i, 1));
            }
            else if (i + 1 < m_aRawBytes.Length)
            {
              // A byte of 128 or more starts a two-byte pair that indexes the code page table. For
              // example, 0xB0,0xA1 gives index 45217. The bounds check is against the whole array,
              // so the trail byte may come from just past the field.
              Int32 num=(m_aRawBytes[i]*0x100+m_aRawBytes[i+1]);
              builder.Append((char)CVM.CodePage.Index[num]);
              // Skips the trail byte. Each pair produces one character, so the string comes out
              // shorter than the byte count.
              i++;
            }
            else
            {
              // A lead byte in the last position of the buffer has no partner and becomes a space.
              builder.Append(' ');
            }
          }
          break;

        case LanguageType.Russian:        
            for(int i = nStartPos; i < nStartPos + nNumberOfBytes; i++)
            {
                // Maps each byte through the table, giving one character per byte.
                builder.Append((char)CVM.CodePage.Index[m_aRawBytes[i]]);
            }
            break;
            
        default:
          // NULs become spaces, so zero-filled fields read as blanks.
          builder.Append(Encoding.Default.GetString(m_aRawBytes, nStartPos, nNumberOfBytes).Replace('\0', ' '));
          break;
      }
      // Pads short results, such as those from two-byte pairs, up to the field width. Results are
      // never truncated.
      return builder.ToString().PadRight(nNumberOfBytes, ' ');
    }
    return new String(' ', nNumberOfBytes);
  }
}
}
