/*
 * Builds a fixed, ordered palette of colors with parallel display names and position numbers,
 * meant to back a dropdown where the selected index picks a color. The constructor picks one of
 * two palettes from its style argument. It fills three arrays that share positions, so entry i of
 * the colors, names and indexes arrays all describe the same swatch. Lookups walk those arrays
 * linearly, matching colors by ARGB value and names by exact string equality, and fall back to
 * White or index 0 on a miss. Separate helpers list every public static color on Color or
 * SystemColors by reflection, independent of the palette.
 */
using System.Drawing;

namespace TORNEREL
{
    /************************************************************************
     * Description: This class contains a hardcoded list of available  
     * colors so you can refer to the index when using a dropdown menu to
     * select colors in your code. Also, this class has some functions to
     * get colors by index number or by string name.
     *=======================================================================*/


    public class CVMAvailableColorList
    {
        /// <summary>
        /// Palette colors in display order; position i pairs with m_aColorNames[i] and
        /// m_aColorIndex[i].
        /// </summary>
        private System.Drawing.Color[] m_aColors;
        /// <summary>
        /// Display names parallel to m_aColors; GetColor and GetColorName translate between the two
        /// through the shared position.
        /// </summary>
        private string[] m_aColorNames;
        /// <summary>
        /// Holds 0..Length-1 once the constructor finishes, so each element equals its own
        /// position.
        /// </summary>
        private int[] m_aColorIndex;

        //constructor fills the hardcoded color list for the requested style
        public CVMAvailableColorList(string strColorStyle)
        {
            // Similar colors are placed in a row so the differences in shades can be seen.
            int intLastIndex = 0;

            // Only the exact, case-sensitive string "Classic" picks the palette of built-in named
            // colors; any other value, including null, falls through to the 41-entry palette of
            // explicit RGB values.
            if (strColorStyle == "Classic")
            {
                // The three sizes must equal the number of entries written below (5 grays, 5 reds,
                // 5 oranges, 5 yellows, 5 greens, 10 blues, 10 misc = 45); one entry too many
                // throws IndexOutOfRangeException, one too few leaves a trailing empty color with
                // a null name.
                m_aColors = new Color[45];
                m_aColorNames = new string[45];
                m_aColorIndex = new int[45];

                //black to white!
                intLastIndex = 0;
                // Each pair writes the color at the current slot, then the name with a
                // post-increment, so both arrays use the same index before moving on.
                m_aColors[intLastIndex] = Color.White;
                m_aColorNames[intLastIndex++] = "White";
                m_aColors[intLastIndex] = Color.Gainsboro;
                m_aColorNames[intLastIndex++] = "Gainsboro";
                m_aColors[intLastIndex] = Color.Silver;
                m_aColorNames[intLastIndex++] = "Silver";
                m_aColors[intLastIndex] = Color.Gray;
                m_aColorNames[intLastIndex++] = "Gray";
                m_aColors[intLastIndex] = Color.Black;
                m_aColorNames[intLastIndex++] = "Black";

                //reds
                m_aColors[intLastIndex] = Color.MistyRose;
                m_aColorNames[intLastIndex++] = "MistyRose";
                m_aColors[intLastIndex] = Color.LightCoral;
                m_aColorNames[intLastIndex++] = "LightCoral";
                m_aColors[intLastIndex] = Color.Red;
                m_aColorNames[intLastIndex++] = "Red";
                m_aColors[intLastIndex] = Color.IndianRed;
                m_aColorNames[intLastIndex++] = "IndianRed";
                m_aColors[intLastIndex] = Color.Firebrick;
                m_aColorNames[intLastIndex++] = "Firebrick";

                //oranges
                m_aColors[intLastIndex] = Color.PeachPuff;
                m_aColorNames[intLastIndex++] = "PeachPuff";
                m_aColors[intLastIndex] = Color.SandyBrown;
                m_aColorNames[intLastIndex++] = "SandyBrown";
                m_aColors[intLastIndex] = Color.Orange;
                m_aColorNames[intLastIndex++] = "Orange";
                m_aColors[intLastIndex] = Color.DarkOrange;
                m_aColorNames[intLastIndex++] = "DarkOrange";
                m_aColors[intLastIndex] = Color.Chocolate;
                m_aColorNames[intLastIndex++] = "Chocolate";

                //yellows
                m_aColors[intLastIndex] = Color.LemonChiffon;
                m_aColorNames[intLastIndex++] = "LemonChiffon";
                m_aColors[intLastIndex] = Color.Yellow;
                m_aColorNames[intLastIndex++] = "Yellow";
                m_aColors[intLastIndex] = Color.Gold;
                m_aColorNames[intLastIndex++] = "Gold";
                m_aColors[intLastIndex] = Color.Goldenrod;
                m_aColorNames[intLastIndex++] = "Goldenrod";
                m_aColors[intLastIndex] = Color.DarkGoldenrod;
                m_aColorNames[intLastIndex++] = "DarkGoldenrod";

                //greens
                m_aColors[intLastIndex] = Color.PaleGreen;
                m_aColorNames[intLastIndex++] = "PaleGreen";
                m_aColors[intLastIndex] = Color.LightGreen;
                m_aColorNames[intLastIndex++] = "LightGreen";
                m_aColors[intLastIndex] = Color.Lime;
                m_aColorNames[intLastIndex++] = "Lime";
                m_aColors[intLastIndex] = Color.LimeGreen;
                m_aColorNames[intLastIndex++] = "LimeGreen";
                m_aColors[intLastIndex] = Color.Green;
                m_aColorNames[intLastIndex++] = "Green";

                //blues
                m_aColors[intLastIndex] = Color.PaleTurquoise;
                m_aColorNames[intLastIndex++] = "PaleTurquoise";
                m_aColors[intLastIndex] = Color.Cyan;
                m_aColorNames[intLastIndex++] = "Cyan";
                m_aColors[intLastIndex] = Color.Turquoise;
                m_aColorNames[intLastIndex++] = "Turquoise";
                m_aColors[intLastIndex] = Color.LightSeaGreen;
                m_aColorNames[intLastIndex++] = "LightSeaGreen";
                m_aColors[intLastIndex] = Color.Teal;
                m_aColorNames[intLastIndex++] = "Teal";
                m_aColors[intLastIndex] = Color.LightSteelBlue;
                m_aColorNames[intLastIndex++] = "LightSteelBlue";
                m_aColors[intLastIndex] = Color.CornflowerBlue;
                m_aColorNames[intLastIndex++] = "CornflowerBlue";
                m_aColors[intLastIndex] = Color.Blue;
                m_aColorNames[intLastIndex++] = "Blue";
                m_aColors[intLastIndex] = Color.MediumBlue;
                m_aColorNames[intLastIndex++] = "MediumBlue";
                m_aColors[intLastIndex] = Color.Navy;
                m_aColorNames[intLastIndex++] = "Navy";

                //misc colors
                m_aColors[intLastIndex] = Color.Plum;
                m_aColorNames[intLastIndex++] = "Plum";
                m_aColors[intLastIndex] = Color.Violet;
                m_aColorNames[intLastIndex++] = "Violet";
                m_aColors[intLastIndex] = Color.Magenta;
                m_aColorNames[intLastIndex++] = "Magenta";
                m_aColors[intLastIndex] = Color.Orchid;
                m_aColorNames[intLastIndex++] = "Orchid";
                m_aColors[intLastIndex] = Color.Purple;
                m_aColorNames[intLastIndex++] = "Purple";
                m_aColors[intLastIndex] = Color.Pink;
                m_aColorNames[intLastIndex++] = "Pink";
                m_aColors[intLastIndex] = Color.LightPink;
                m_aColorNames[intLastIndex++] = "LightPink";
                m_aColors[intLastIndex] = Color.HotPink;
                m_aColorNames[intLastIndex++] = "HotPink";
                m_aColors[intLastIndex] = Color.PaleVioletRed;
                m_aColorNames[intLastIndex++] = "PaleVioletRed";
                m_aColors[intLastIndex] = Color.MediumVioletRed;
                m_aColorNames[intLastIndex++] = "MediumVioletRed";
            }
            else
            {
                // Counts here are 6 grays, 5 reds, 5 oranges, 5 yellows, 5 greens, 10 blues and 5
                // misc, giving 41; the same size rule as the Classic branch applies.
                m_aColors = new Color[41];
                m_aColorNames = new string[41];
                m_aColorIndex = new int[41];

                //black to white!
                intLastIndex = 0;
                m_aColors[intLastIndex] = Color.White;
                m_aColorNames[intLastIndex++] = "White";
                // Names in this branch are labels for the RGB value beside them, so
                // GetColor("Gainsboro") returns (230, 230, 230) here, not the built-in Gainsboro.
                m_aColors[intLastIndex] = Color.FromArgb(230, 230, 230);
                m_aColorNames[intLastIndex++] = "Gainsboro";
                m_aColors[intLastIndex] = Color.Silver;
                m_aColorNames[intLastIndex++] = "Silver";
                m_aColors[intLastIndex] = Color.Gray;
                m_aColorNames[intLastIndex++] = "Gray";
                // DarkGray exists only in this palette, so the grays take six slots (0 to 5) and
                // positions through the blues sit one above their Classic counterparts, e.g. Navy
                // is 35 here and 34 in Classic.
                m_aColors[intLastIndex] = Color.FromArgb(90, 90, 90);
                m_aColorNames[intLastIndex++] = "DarkGray";
                m_aColors[intLastIndex] = Color.Black;
                m_aColorNames[intLastIndex++] = "Black";

                //reds
                m_aColors[intLastIndex] = Color.FromArgb(255, 192, 192);
                // The name is written without advancing the index so the block below can overwrite
                // this slot in place; either way the slot stays at index 6.
                m_aColorNames[intLastIndex] = "MistyRose";
                // When this flag is set, the MistyRose slot becomes PitaRed, so
                // GetColor("MistyRose") then returns White while the list keeps its 41 entries.
                if (Custom.Custom_GarriVel)
                {
                    m_aColors[intLastIndex] = Color.FromArgb(247, 64, 58);
                    m_aColorNames[intLastIndex] = "PitaRed";
                }
                // Advancing here, after the optional override, keeps every later entry at the same
                // index whether or not the flag is set.
                intLastIndex++;
                m_aColors[intLastIndex] = Color.FromArgb(255, 128, 128);
                m_aColorNames[intLastIndex++] = "LightCoral";
                m_aColors[intLastIndex] = Color.FromArgb(255, 0, 0);
                m_aColorNames[intLastIndex++] = "Red";
                m_aColors[intLastIndex] = Color.FromArgb(192, 0, 0);
                m_aColorNames[intLastIndex++] = "IndianRed";
                m_aColors[intLastIndex] = Color.FromArgb(128, 0, 0);
                m_aColorNames[intLastIndex++] = "Firebrick";

                //oranges
                m_aColors[intLastIndex] = Color.FromArgb(255, 210, 150);
                m_aColorNames[intLastIndex++] = "PeachPuff";
                m_aColors[intLastIndex] = Color.FromArgb(255, 195, 90);
                m_aColorNames[intLastIndex++] = "LightOrange";
                m_aColors[intLastIndex] = Color.FromArgb(255, 150, 0);
                m_aColorNames[intLastIndex++] = "Orange";
                m_aColors[intLastIndex] = Color.FromArgb(255, 100, 0);
                m_aColorNames[intLastIndex++] = "DarkOrange";
                m_aColors[intLastIndex] = Color.FromArgb(210, 105, 30);
                m_aColorNames[intLastIndex++] = "Chocolate";

                //yellows
                m_aColors[intLastIndex] = Color.FromArgb(255, 255, 192);
                m_aColorNames[intLastIndex++] = "LemonChiffon";

                m_aColors[intLastIndex] = Color.FromArgb(255, 255, 128);
                m_aColorNames[intLastIndex++] = "PaleYellow";
                m_aColors[intLastIndex] = Color.FromArgb(255, 255, 0);
                m_aColorNames[intLastIndex++] = "Yellow";
                m_aColors[intLastIndex] = Color.FromArgb(192, 192, 0);
                m_aColorNames[intLastIndex++] = "Goldenrod";
                m_aColors[intLastIndex] = Color.FromArgb(128, 128, 0);
                m_aColorNames[intLastIndex++] = "Olive";

                //greens
                m_aColors[intLastIndex] = Color.FromArgb(192, 255, 192);
                m_aColorNames[intLastIndex] = "PaleGreen";
                // Same pattern as the red slot: with the flag set, index 21 holds PitaGreen
                // instead of PaleGreen, and the explicit increment below moves on to LightGreen at
                // 22.
                if (Custom.Custom_GarriVel)
                {
                    m_aColors[intLastIndex] = Color.FromArgb(60, 138, 46);
                    m_aColorNames[intLastIndex] = "PitaGreen";
                }
                intLastIndex++;

                m_aColors[intLastIndex] = Color.FromArgb(128, 255, 128);
                m_aColorNames[intLastIndex++] = "LightGreen";
                m_aColors[intLastIndex] = Color.FromArgb(0, 255, 0);
                m_aColorNames[intLastIndex++] = "Lime";
                m_aColors[intLastIndex] = Color.FromArgb(0, 192, 0);
                m_aColorNames[intLastIndex++] = "LimeGreen";
                m_aColors[intLastIndex] = Color.FromArgb(0, 128, 0);
                m_aColorNames[intLastIndex++] = "Green";

                //blues
                m_aColors[intLastIndex] = Color.FromArgb(192, 255, 255);
                m_aColorNames[intLastIndex++] = "PaleTurquoise";
                m_aColors[intLastIndex] = Color.FromArgb(128, 255, 255);
                m_aColorNames[intLastIndex++] = "Turquoise";
                m_aColors[intLastIndex] = Color.FromArgb(0, 255, 255);
                m_aColorNames[intLastIndex++] = "Cyan";
                m_aColors[intLastIndex] = Color.FromArgb(0, 192, 192);
                m_aColorNames[intLastIndex++] = "LightSeaGreen";
                m_aColors[intLastIndex] = Color.FromArgb(0, 128, 128);
                m_aColorNames[intLastIndex++] = "Teal";
                m_aColors[intLastIndex] = Color.FromArgb(192, 192, 255);
                m_aColorNames[intLastIndex++] = "LightSteelBlue";
                m_aColors[intLastIndex] = Color.FromArgb(128, 128, 255);
                m_aColorNames[intLastIndex++] = "CornflowerBlue";
                m_aColors[intLastIndex] = Color.FromArgb(0, 0, 255);
                m_aColorNames[intLastIndex++] = "Blue";
                m_aColors[intLastIndex] = Color.FromArgb(0, 0, 192);
                m_aColorNames[intLastIndex++] = "MediumBlue";
                m_aColors[intLastIndex] = Color.FromArgb(0, 0, 128);
                m_aColorNames[intLastIndex++] = "Navy";

                //misc colors
                m_aColors[intLastIndex] = Color.FromArgb(255, 192, 255);
                // Only five misc entries follow (36 to 40), half as many as in the Classic
                // palette.
                m_aColorNames[intLastIndex++] = "Pink";

                m_aColors[intLastIndex] = Color.FromArgb(255, 128, 255);
                m_aColorNames[intLastIndex++] = "LightPink";
                m_aColors[intLastIndex] = Color.FromArgb(255, 0, 255);
                m_aColorNames[intLastIndex++] = "Magenta";
                m_aColors[intLastIndex] = Color.FromArgb(192, 0, 192);
                m_aColorNames[intLastIndex++] = "PaleVioletRed";
                m_aColors[intLastIndex] = Color.FromArgb(128, 0, 128);
                m_aColorNames[intLastIndex++] = "MediumVioletRed";
            }

            // index reference numbers
            for (int i = 0; i < m_aColorNames.Length; i++)
            {
                // Runs after either branch, so the index array mirrors positions 0..Length-1 for
                // whichever palette was built.
                m_aColorIndex[i] = i;
            }
        }

        /// <summary>
        /// this returns the index of the color in the array. You can always access
        /// the Color list directly. 0 is returned if the color does not exist.
        /// </summary>
        public int GetColorIndex(System.Drawing.Color colorToFind)
        {
            // The first match wins; comparing ToArgb() makes Color.Red and Color.FromArgb(255, 0,
            // 0) equal, so Color.Red yields 8 in the non-Classic palette and 7 in Classic.
            for (int i = 0; i < m_aColors.Length; i++)
            {
                if (colorToFind.ToArgb() == m_aColors[i].ToArgb())
                {
                    return i;
                }
            }
            // A miss returns 0, the slot of White in both palettes, so a caller cannot tell "not
            // found" from "White" by this value alone.
            return 0;
        }

        /// <summary>
        /// this returns the color reference for the color(string name)
        /// </summary>
        public System.Drawing.Color GetColor(string colorToFind)
        {
            // Uses ordinal, case-sensitive equality, so "red" does not match "Red"; the first
            // entry with the name wins.
            for (int i = 0; i < m_aColorNames.Length; i++)
            {
                if (colorToFind == m_aColorNames[i])
                {
                    return m_aColors[i];
                }
            }
            // Unknown or null names fall back to White rather than throwing.
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// Reverse of GetColor: finds the first entry whose ARGB equals the argument and returns
        /// the name at that position.
        /// </summary>
        public string GetColorName(System.Drawing.Color colorToFind)
        {
            for (int i = 0; i < m_aColors.Length; i++)
            {
                // Only ARGB is compared, so a color with the same channels built another way still
                // matches; a semi-transparent variant does not, since alpha is part of ToArgb().
                if (colorToFind.ToArgb() == m_aColors[i].ToArgb())
                {
                    return m_aColorNames[i];
                }
            }
            // Falls back to the name "White" when no entry matches, mirroring GetColor's fallback.
            return "White";
        }


        public int Length
        {
            // 45 for the Classic palette and 41 otherwise; all three arrays have this length.
            get { return m_aColorNames.Length; }
        }


        //Property to return colors collection   
        public System.Drawing.Color[] AllColors
        {
            // Returns the field's array itself, so a caller that writes into it changes what the
            // lookups see.
            get { return m_aColors; }
        }

        //Property to return color names collection   
        public string[] AllColorNames
        {
            // Shares the array with the lookups, like AllColors; changing a name here changes what
            // GetColor matches.
            get { return m_aColorNames; }
        }

        //Property to return color index collection   
        public int[] AllColorIndexes
        {
            // Elements equal their positions, so this is the list of valid indexes into AllColors
            // and AllColorNames.
            get { return m_aColorIndex; }
        }

        //method to get all known Colors by reflecting the Type Color   
        public System.Drawing.Color[] GetKnownColors()
        {
            // Reads every public static property of Color, the named colors such as Red or
            // Transparent; the result has no link to the palette built by the constructor.
            System.Reflection.PropertyInfo[] colors = typeof(System.Drawing.Color).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            System.Drawing.Color[] knownColors = new System.Drawing.Color[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                // The properties are static, so GetValue takes a null target; the cast assumes
                // each such property yields a Color.
                knownColors[i] = (Color)(colors[i].GetValue(null, null));
            }
            return knownColors;
        }

        //method to get all known Color names by reflecting the   
        //Type Color   
        public string[] GetKnownColorNames()
        {
            System.Reflection.PropertyInfo[] colors = typeof(System.Drawing.Color).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            string[] knownColorNames = new string[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                // Only the property name is taken, without reading the value, so names line up
                // with GetKnownColors position for position as long as reflection lists the
                // properties in the same order on both calls.
                knownColorNames[i] = colors[i].Name;
            }
            return knownColorNames;
        }

        //method to get all known Color Indexes by reflecting the Type Color   
        public int[] GetKnownColorIndexes()
        {
            System.Reflection.PropertyInfo[] colors = typeof(System.Drawing.Color).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            int[] knownColorIndexes = new int[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                // The indexes are just 0..n-1 over the reflected property count; no color value is
                // consulted.
                knownColorIndexes[i] = i;
            }
            return knownColorIndexes;
        }

        //method to get all known system Colors by reflecting   
        //the Type SystemColors   
        public System.Drawing.Color[] GetSystemColors()
        {
            // Same reflection over SystemColors, whose properties report the colors of the current
            // system settings at the time of the call.
            System.Reflection.PropertyInfo[] colors = typeof(System.Drawing.SystemColors).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            System.Drawing.Color[] knownColors = new System.Drawing.Color[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                knownColors[i] = (Color)(colors[i].GetValue(null, null));
            }
            return knownColors;
        }

        //method to get all known system Color names by reflecting   
        //the Type SystemColors   
        public string[] GetSystemColorNames()
        {
            // Names come from the SystemColors property names, such as Control or WindowText, in
            // reflection order.
            System.Reflection.PropertyInfo[] colors = typeof(System.Drawing.SystemColors).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            string[] knownColorNames = new string[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                knownColorNames[i] = colors[i].Name;
            }
            return knownColorNames;
        }

        //method to get all known system Color Indexes by reflecting   
        //the Type SystemColors   
        public int[] GetSystemColorIndexes()
        {
            // As with GetKnownColorIndexes, only the count of SystemColors properties matters;
            // each element equals its position.
            System.Reflection.PropertyInfo[] colors = typeof(System.Drawing.SystemColors).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            int[] knownColorIndexes = new int[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                knownColorIndexes[i] = i;
            }
            return knownColorIndexes;
        }

    }
}
