using System.Drawing;
using System;

namespace TORNEREL
{
    public partial class ClassOptions
    {
        public Color TranslatePOSTextColor(Color posColor)
        {
            if (posColor == Color.White)
                return CVM.Options.Color_POSWhite;
            else if (posColor == Color.Lime)
                return CVM.Options.Color_POSGreen;
            else if (posColor == Color.Red)
                return CVM.Options.Color_POSRed;
            else if (posColor == Color.Yellow)
                return CVM.Options.Color_POSYellow;
            else if (posColor == Color.Cyan)
                return CVM.Options.Color_POSCyan;
            else if (posColor == Color.Blue)
                return CVM.Options.Color_POSBlue;
            else if (posColor == Color.Magenta)
                return CVM.Options.Color_POSViolet;
            else if (posColor == Color.Black)
                return CVM.Options.Color_POSBlack;
            else
                return posColor;
        }
    }

    public static class printercodes
    {
        private static Enum[] myvalues = EnumToArray(printerTypes.None);
        private static int count = myvalues.Length;

        public static string[] StatusInquiry = new string[count];
        public static string[] StatusReady = new string[count];
        public static string[] SingleWide = new string[count];
        public static string[] DoubleWide = new string[count];
        public static string[] RedOn = new string[count];
        public static string[] RedOff = new string[count];
        public static string[] FeedCut = new string[count];


        static printercodes()
        {
            for (int i = 0; i < myvalues.Length; i++)
            {
                switch (myvalues[i].ToString())
                {
                    case "TM88":
                        StatusInquiry[i] = "100401";
                        StatusReady[i] = "16";
                        SingleWide[i] = "1B2102";
                        DoubleWide[i] = "1B2128";
                        RedOn[i] = "";
                        RedOff[i] = "";
                        FeedCut[i] = "1B640A1B69";
                        break;
                    case "TM200":
                        StatusInquiry[i] = "1B7601";
                        StatusReady[i] = "05";
                        SingleWide[i] = "1B2112";
                        DoubleWide[i] = "1B2132";
                        RedOn[i] = "1B7201";
                        RedOff[i] = "1B7280";
                        FeedCut[i] = "1B64011B6D";
                        break;
                    case "TM220":
                        StatusInquiry[i] = "100401";
                        StatusReady[i] = "16";
                        SingleWide[i] = "1B2102";
                        DoubleWide[i] = "1B2128";
                        RedOn[i] = "1B7201";
                        RedOff[i] = "1B7200";
                        FeedCut[i] = "1B640A1B6D";
                        break;
                    default:
                        StatusInquiry[i] = "";
                        StatusReady[i] = "";
                        SingleWide[i] = "";
                        DoubleWide[i] = "";
                        RedOn[i] = "";
                        RedOff[i] = "";
                        FeedCut[i] = "";
                        break;
                }
            }
        }

        private static Enum[] EnumToArray(Enum enumeration)
        {
            Type type = enumeration.GetType();
            System.Reflection.FieldInfo[] fields = type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            Enum[] values = new Enum[fields.Length];

            for (int i = 0; i < fields.Length; i++)
            {
                values[i] = (Enum)fields[i].GetValue(enumeration);
            }

            return values;
        }

    }

}//END
