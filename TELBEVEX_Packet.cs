using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace TORNEREL
{
/// <summary>
/// Binary packet view. Most fields are at offsets that depend on PacketType (byte 12): 1 order
/// header, 2 status header, 5 item; 3 and 4 appear only in Total. Multi-byte numbers use
/// BitConverter and so follow the machine's byte order.
/// </summary>
public class TELBEVEX_Packet
{
  byte[] m_aRawBytes;
      
  public TELBEVEX_Packet(byte[] mybytes)
  {
    m_aRawBytes = mybytes;
  }
  
  public TELBEVEX_Packet()
  {
    m_aRawBytes = new byte [0];
  }
  
  public TELBEVEX_Packet(int Length)
  {
    // Fills the buffer with spaces so that reading any short field returns blanks.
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
    Buffer.BlockCopy(bytes, 0, m_aRawBytes, index, bytes.Length);
  }
  public void SetBytes(String StringToWrite, int index)
  {
    // Copies as many bytes as StringToWrite has characters.
    Buffer.BlockCopy(Encoding.Default.GetBytes(StringToWrite), 0, m_aRawBytes, index, StringToWrite.Length);
  }
  public Int16 PacketLength 
  {
    get
	{
	  // Reads two bytes from offset 8; the buffer must be at least 10 bytes long or this throws.
	  return BitConverter.ToInt16(m_aRawBytes, 8);
	}
	set
	{
	}
  }
  public Int16 Channel
  {
	get
	{
	  return BitConverter.ToInt16(m_aRawBytes, 10);
	}
	set
	{
	  // Writes the two bytes that the getter reads at offset 10.
	  Buffer.BlockCopy(BitConverter.GetBytes(value), 0, m_aRawBytes, 10, 2);
	}
  }
  public Int16 PacketType 
  {
	get
	{
	  // Byte 12 selects the layout used by every switch that follows, so it must be set before any
	  // field is read.
	  return m_aRawBytes[12];
	}
	set
	{
	}
  }
  public String CheckNumber
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Check Number
	  {
	    case 1:	// Order Header Packet
		  // In each header layout the check, order and table numbers follow one another in 4-byte
		  // steps; the order header starts one byte later than the status header, and the item
		  // packet 4 bytes earlier still. Each is zero-padded to at least five digits.
		  return BitConverter.ToUInt32(m_aRawBytes, 18).ToString().PadLeft(5, '0');
		case 2:	// Status Header Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 17).ToString().PadLeft(5, '0');
		case 5:	// Item Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 13).ToString().PadLeft(5, '0');
		default:
		  // Packet types that do not carry this field return an empty string rather than throwing.
		  return "";
	  }
	}
  }
  public String OrderNumber
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Order Number
	  {
	    case 1:	// Order Header Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 22).ToString().PadLeft(5, '0');
		case 2:	// Status Header Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 21).ToString().PadLeft(5, '0');
		case 5:	// Item Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 17).ToString().PadLeft(5, '0');
		default:
		  return "";
	  }
	}
  }
  public String TableNumber
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Table Number
	  {
	    case 1:	// Order Header Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 26).ToString().PadLeft(5, '0');
		case 2:	// Status Header Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 25).ToString().PadLeft(5, '0');
		case 5:	// Item Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 21).ToString().PadLeft(5, '0');
		default:
		  return "";
	  }
	}
  }
  public Int16 VideoMode
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Video Mode
	  {
	    case 1:	// Order Header Packet
		  return m_aRawBytes[13];
		default:
		  return 0;
	  }
	}
  }
  public DateTime TransactionTime
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Transaction Time
	  {
	    case 1:	// Order Header Packet
		  UInt32	seconds;
		  DateTime	dateTime;
		
		  // Stored as seconds counted from 1970-01-01. The epoch is built as an unspecified-kind
		  // DateTime, and ToLocalTime treats it as UTC and shifts it; the one hour added
		  // afterwards is a fixed adjustment.
		  seconds = BitConverter.ToUInt32(m_aRawBytes, 14);
		  DateTime jan1970 = new DateTime(1970, 1, 1);
		  jan1970 = jan1970.ToLocalTime();
		  jan1970 = jan1970.AddSeconds(seconds);
		  dateTime = jan1970.AddHours(1);

		  return dateTime;
		default:
		  // Packets other than order headers give the current time, not a stored value.
		  return DateTime.Now;
	  }
	}
  }
  public String OrderTypeID
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Order Type ID
	  {
	    case 1:	// Order Header Packet
		  Int16	nValue = m_aRawBytes[30];
		  return nValue.ToString();
		case 2:	// Status Header Packet
		  Int16	rValue = m_aRawBytes[29];
		  return rValue.ToString();
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public String OrderTypeName
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Order Type Name
	  {
	    case 1:	// Order Header Packet
		  return ExtractStringFromByteData(31, 10);
		case 2:	// Status Header Packet
		  return ExtractStringFromByteData(30, 10);
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public String WSNumber
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Workstation Number
	  {
	    case 1:	// Order Header Packet
		  Int16	nValue = m_aRawBytes[42];
		  return nValue.ToString();
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public String WSDesc
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Workstation Description
	  {
	    case 1:	// Order Header Packet
		  return ExtractStringFromByteData(43, 18);
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public String EmpID
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Employee ID
	  {
	    case 1:	// Order Header Packet
		  return BitConverter.ToUInt32(m_aRawBytes, 62).ToString();
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public String EmpFirstName
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Employee First Name
	  {
	    case 1:	// Order Header Packet
		  return ExtractStringFromByteData(66, 15);
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public String EmpLastName
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Employee Last Name
	  {
	    case 1:	// Order Header Packet
		  return ExtractStringFromByteData(82, 15);
		default:
		  return "";
	  }
	}
	set
	{
	}
  }
  public bool OrderFlags(int nFlag)
  {
  	BitArray	bt_Flags;
  	
    switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Order Flags
    {
	  case 1:	// Order Header Packet
	    byte[] bByte = new byte[1];
	    bByte[0] = m_aRawBytes[98];
        bt_Flags = new BitArray (bByte);
        // nFlag counts from bit 0, the least significant bit of byte 98; a value outside 0-7
        // throws ArgumentOutOfRangeException.
        return bt_Flags[nFlag];
    }
    
    return false;
  }
  public String Total
  {
    get
	{
	  switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Total
	  {
	    case 2:	// Status Header Packet
		  // Only status headers carry a total; all other packet types return "0".
		  return BitConverter.ToUInt32(m_aRawBytes, 13).ToString();
		case 1:	// Order Header Packet
		case 3:	// ClearDisplay Packet
		case 4:	// Delete Last Item Packet
		case 5:	// Item Packet
		  return "0";
		default:
		  return "0";
	  }
	}
  }
  public bool StatusFlags(int nFlag)
  {
  	BitArray	bt_Flags;
  	
    switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Status Flags
    {
	  case 2:	// Status Header Packet
	    byte[] bByte = new byte[1];
	    bByte[0] = m_aRawBytes[41];
        bt_Flags = new BitArray (bByte);
        // Status flags are in byte 41, using the same bit numbering as the order flags.
        return bt_Flags[nFlag];
    }
    
    return false;
  }
  public Int16 PackingOrder
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Packing Order
      {
	    case 5:	// Item Packet
		  return m_aRawBytes[25];
		default:
		  return 0;
	  }
	}
	  
	set
	{
	}
  }
  public Int16 ServiceRound
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Service Round
      {
	    case 5:	// Item Packet
		  return m_aRawBytes[26];
		default:
		  return 0;
	  }
	}
	  
	set
	{
	}
  }
  public itemType ItemType
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Item Type
      {
        case 1:	// Order Header Packet
	      return itemType.Empty;
	    case 2:	// Status Header Packet
	      return itemType.Bump;
	    case 5:	// Item Packet
	      BitArray	btValue;
	      byte[] bValues = new byte[1];
	    
		  bValues[0] = m_aRawBytes[27];
		  btValue = new BitArray(bValues);
		  
		  // Bit 0 of byte 27 separates main items (clear) from modifiers (set).
		  if (!btValue[0])
		  {
		    return itemType.Main;
		  }
		  return itemType.Modifier;
		default:
		  return itemType.Empty;
	  }
	}
	set
	{
	}
  }
  public int Color
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Color
      {
	    case 5:	// Item Packet
	      BitArray	btValue;
	      int[] n = new int [1];
	      byte[] bValues = new byte[1];
		  
		  bValues[0] = m_aRawBytes[27];   
		  btValue = new BitArray(bValues);
		  // The low four bits hold the main/modifier flag and other bits, so they are cleared; the
		  // color is the upper nibble left in place, e.g. byte 0x35 gives 0x30 = 48, not 3.
		  btValue[0] = false;
		  btValue[1] = false;
		  btValue[2] = false;
		  btValue[3] = false;
		  btValue.CopyTo(n, 0);
		  return n[0];
		default:
		  return 0;
	  }
	}
	set
	{
	}
  }
  public String Quantity
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Quantity
      {
	    case 5:	// Item Packet
	      // Quantity is a single byte, so it is in the range 0-255.
	      UInt32	nValue = m_aRawBytes[28];
		  return nValue.ToString();
		default:
		  return "000";
	  }
	}
	set
	{
	}
  }
  public UInt16 ItemIDNumber
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Item ID Number
      {
	    case 5:	// Item Packet
		  return BitConverter.ToUInt16(m_aRawBytes, 29);
		default:
		  return 0;
	  }
	}
	set
	{
	}
  }
  public String ItemIndex
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Item Index
      {
	    case 5:	// Item Packet
		  return BitConverter.ToUInt16(m_aRawBytes, 31).ToString().PadLeft(2, '0');
		default:
		  return "00";
	  }
	}
	set
	{
	} 
  }
  public UInt16 PrimaryItemIndex
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Primary Item Index
      {
	    case 5:	// Item Packet
		  return BitConverter.ToUInt16(m_aRawBytes, 33);
		default:
		  return 0;
	  }
	}
	set
	{
	} 
  }
  public UInt16 ParentItemIndex
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Parent Item Index
      {
	    case 5:	// Item Packet
		  return BitConverter.ToUInt16(m_aRawBytes, 35);
		default:
		  return 0;
	  }
	}
	set
	{
	} 
  }
  public String LongDesc
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Long Description
      {
	    case 1:	// Order Header Packet
		  return "OrderPacket";
	    case 2:	// Status Header Packet
		  return "StatusPacket";
	    case 5:	// Item Packet
		  // Long and short descriptions read the same 18 bytes starting at offset 37.
		  return ExtractStringFromByteData(37, 18);
		default:
		  return "Invalid";
	  }
	}
	set
	{
	}
  }
  public String ShortDesc
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Short Description
      {
	    case 1:	// Order Header Packet
		  return "OrderPacket";
	    case 2:	// Status Header Packet
		  return "StatusPacket";
	    case 5:	// Item Packet
		  return ExtractStringFromByteData(37, 18);
		default:
		  return "Invalid";
	  }
	}
	set
	{
	}
  }
  public bool ItemFlags(int nFlag)
  {
  	BitArray	bt_Flags;

    switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Item Flags
    {
	  case 5:	// Item Packet
	    byte[] bByte = new byte[1];
	    bByte[0] = m_aRawBytes[56];
        bt_Flags = new BitArray (bByte);
        // Item flags are in byte 56; nFlag must be between 0 and 7.
        return bt_Flags[nFlag];
    }
    
    return false;
  }
  public UInt16 CheckIndex
  {
    get
    {
      switch (PacketType)	// Check Header Packet Type to determine the correct offset of the Check Index
      {
	    case 5:	// Item Packet
		  // Reads bytes 57-58, so item packets must be at least 59 bytes long.
		  return BitConverter.ToUInt16(m_aRawBytes, 57);
		default:
		  return 0;
	  }
	}
	set
	{
	} 
  }
  
  private String ExtractStringFromByteData(int nStartPos, int nNumberOfBytes)
  {

    if (m_aRawBytes.Length >= (nStartPos + nNumberOfBytes))
    {
      StringBuilder builder = new StringBuilder();

      switch(CVM.Options.Language) 
      {
        case LanguageType.Simplified:
        case LanguageType.Traditional:
          for (int i = nStartPos; i < nStartPos + nNumberOfBytes; i++)
          {
            if (m_aRawBytes[i] < 128)
            {
              builder.Append(Encoding.Default.GetString(m_aRawBytes, i, 1));
            }
            else if (i + 1 < m_aRawBytes.Length)
            {
              Int32 num=(m_aRawBytes[i]*0x100+m_aRawBytes[i+1]);
              builder.Append((char)CVM.CodePage.Index[num]);
              i++;
            }
            else
            {
              builder.Append(' ');
            }
          }
          break;

        case LanguageType.Russian:        
            for(int i = nStartPos; i < nStartPos + nNumberOfBytes; i++)
            {
                builder.Append((char)CVM.CodePage.Index[m_aRawBytes[i]]);
            }
            break;
            
        default:
          builder.Append(Encoding.Default.GetString(m_aRawBytes, nStartPos, nNumberOfBytes).Replace('\0', ' '));
          break;
      }
      return builder.ToString().PadRight(nNumberOfBytes, ' ');
    }
    return new String(' ', nNumberOfBytes);
  }
}
}
