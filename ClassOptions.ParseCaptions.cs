/*
 * Copies localized caption strings from a loaded XML language document into this options object's
 * caption fields. The method walks the document's top-level nodes until it finds an element named
 * root. It then visits each child node that has an attribute collection and turns the literal
 * two-character sequences \r and \n in its text into real carriage-return and line-feed
 * characters. The value of the node's first attribute is the key in one large switch that picks
 * the field to receive the text. Keys that match no case are ignored, so captions absent from the
 * file keep whatever values they held before the call. Any exception stops the walk and is logged
 * through SharedSubs.LogError, and the captions already assigned stay in place.
 */
using System;
using System.IO;

using System.Windows.Forms;
using System.Xml;

namespace TORNEREL
{
    /// <summary>
    /// This class handles the laoding and saving of all the CVM options.
    /// It also loads in all the proper language caption strings.
    /// </summary>
    public partial class ClassOptions
    {
        #region Parsing Captions from XML file 

        /// <summary>
        /// Works on an XmlDocument the caller has already loaded and returns nothing. Its only
        /// results are the caption fields it assigns and the text it rewrites inside that same
        /// document. The expected shape is a top-level element named root whose child elements each
        /// hold one caption: the first attribute gives the key and the element text gives the
        /// caption. For example, an element whose first attribute value is Caption_Next and whose
        /// text is Next leaves m_Caption_Next equal to Next. Neither the child element's name nor
        /// the attribute's name is checked.
        /// </summary>
        private void ParseCaptionsFromXMLFile(XmlDocument xdoc)
        {
            // One try block wraps the whole walk rather than each entry, so the first exception
            // from any node abandons every entry after it. Entries handled earlier keep their new
            // values because nothing is rolled back.
            try
            {
                // Enumerating an XmlDocument yields its top-level child nodes in document order.
                // Besides the single document element, these can include the XML declaration,
                // comments and processing instructions. Each is tested by name below, and only the
                // element called root is entered.
                foreach (XmlNode node2 in xdoc)
                {
                    // The name test is an exact, case-sensitive comparison against the node's
                    // qualified name, so a document element named Root, or one with a namespace
                    // prefix, is passed over. In that case the loop ends with no caption changed
                    // and nothing logged.
                    if (node2.Name == "root")
                    {
                        // Only the direct children of root are visited, in document order;
                        // captions nested one level deeper are never reached. Because assignments
                        // happen in this order, when a key occurs twice the later entry in the
                        // file decides the final value.
                        foreach (XmlNode node3 in node2)
                        {
                            // Attributes is null for non-element nodes such as text, whitespace,
                            // comments and CDATA sections. This check is what lets comments and
                            // formatting whitespace between caption elements pass without error.
                            // An element without any attribute still has a non-null, empty
                            // collection and goes on to the switch.
                            if (node3.Attributes != null)
                            {
                                // The file stores line breaks as the literal characters
                                // backslash-r and backslash-n, and these two replacements turn
                                // them into real carriage-return and line-feed characters. Setting
                                // InnerText writes the result back into the XmlDocument itself,
                                // replacing the element's children with one text node, so the
                                // caller's document ends up holding the converted text. Example:
                                // stored text Line1\r\nLine2 with literal backslashes becomes
                                // Line1, a carriage return, a line feed, then Line2.
                                node3.InnerText = node3.InnerText.Replace("\\r", "\r");
                                // Neither pattern shares a character with the control characters
                                // the replacements produce. Running the carriage-return
                                // replacement first therefore cannot create or destroy a line-feed
                                // match, and either order gives the same text. No other escape is
                                // recognised: a literal \t stays as backslash and t, and a doubled
                                // backslash before n becomes one backslash followed by a line
                                // feed.
                                node3.InnerText = node3.InnerText.Replace("\\n", "\n");

                                // The key is the value of the first attribute in document order,
                                // whatever that attribute is named. An element with no attributes
                                // makes Item(0) return null, so reading Value throws and the catch
                                // below ends the whole parse. Keys are compared as exact,
                                // case-sensitive strings with no trimming. There is no default
                                // branch, so any key not listed, including a misspelt one, is
                                // skipped silently and its field is left untouched.
                                switch (node3.Attributes.Item(0).Value)
                                {
                                    // Throughout the switch the target field is normally the key
                                    // with m_ in front, so Caption_AvgOrderTime fills
                                    // m_Caption_AvgOrderTime; the few exceptions are noted where
                                    // they occur. Every assignment stores the text after the
                                    // escape conversion above, so any caption may span several
                                    // lines.
                                    case "Caption_AvgOrderTime": m_Caption_AvgOrderTime = node3.InnerText; break;
                                    // The cases are independent, and their order in the switch has
                                    // no bearing on which one runs; only the exact key text
                                    // decides.
                                    case "Caption_SelectOrderToPark": m_Caption_SelectOrderToPark = node3.InnerText; break;
                                    case "Caption_SelectOrderToForward": m_Caption_SelectOrderToForward = node3.InnerText; break;
                                    case "Caption_SelectOrderToPrint": m_Caption_SelectOrderToPrint = node3.InnerText; break;
                                    case "Caption_Preview": m_Caption_Preview = node3.InnerText; break;
                                    case "Caption_Recall": m_Caption_Recall = node3.InnerText; break;
                                    // Captions missing from the file are not reset, so each such
                                    // field keeps the value it held before this call. Loading a
                                    // second language file over a first therefore replaces only
                                    // the captions the second one defines.
                                    case "Caption_Cancelled": m_Caption_Cancelled = node3.InnerText; break;
                                    case "Caption_Parked": m_Caption_Parked = node3.InnerText; break;
                                    case "Caption_Order": m_Caption_Order = node3.InnerText; break;
                                    // An empty element, for example one whose first attribute is
                                    // Caption_Next and which has no text, sets the field to an
                                    // empty string rather than keeping its previous value. This is
                                    // because InnerText of an element with no children is empty,
                                    // not null.
                                    case "Caption_Next": m_Caption_Next = node3.InnerText; break;
                                    case "Caption_Continued": m_Caption_Continued = node3.InnerText; break;
                                    case "Caption_CompletedLine": m_Caption_CompletedLine = node3.InnerText; break;
                                    case "Caption_BreakIn": m_Caption_BreakIn = node3.InnerText; break;
                                    // The element text is stored without trimming, so whitespace
                                    // around a short value such as a one-character symbol stays
                                    // part of the caption whenever it survives document loading.
                                    case "Caption_DollarSymbol": m_Caption_DollarSymbol = node3.InnerText; break;
                                    case "Caption_NumberSymbol": m_Caption_NumberSymbol = node3.InnerText; break;
                                    case "Caption_With": m_Caption_With = node3.InnerText; break;
                                    case "Caption_Paid": m_Caption_Paid = node3.InnerText; break;

                                    // Keys need not be grouped or ordered in the file the way they
                                    // are grouped here. The blank lines and headings in this
                                    // switch only arrange the source and play no part in matching.
                                    case "Caption_LoadingNewVersion": m_Caption_LoadingNewVersion = node3.InnerText; break;
                                    case "Caption_KeyboardAndMouse": m_Caption_KeyboardAndMouse = node3.InnerText; break;

                                    case "Caption_DeliveryTime": m_Caption_DeliveryTime = node3.InnerText; break;

                                    // Formatter - used in formOrderChat(OCS)
                                    case "Caption_FormOCS_Tax": m_Caption_FormOCS_Tax = node3.InnerText; break;
                                    // Like every key, a FormOCS key must match in full: a key with
                                    // an extra word or a trailing space matches no case and is
                                    // ignored.
                                    case "Caption_FormOCS_Your": m_Caption_FormOCS_Your = node3.InnerText; break;
                                    case "Caption_FormOCS_Total": m_Caption_FormOCS_Total = node3.InnerText; break;
                                    case "Caption_FormOCS_Discount": m_Caption_FormOCS_Discount = node3.InnerText; break;

                                    // Production Screen Captions
                                    case "Caption_FormProd_Column_LineNumber": m_Caption_FormProd_Column_LineNumber = node3.InnerText; break;
                                    case "Caption_FormProd_Column_OrderNumber": m_Caption_FormProd_Column_OrderNumber = node3.InnerText; break;
                                    case "Caption_FormProd_Column_Item": m_Caption_FormProd_Column_Item = node3.InnerText; break;
                                    case "Caption_FormProd_Column_Modifier": m_Caption_FormProd_Column_Modifier = node3.InnerText; break;
                                    case "Caption_FormProd_Column_Time": m_Caption_FormProd_Column_Time = node3.InnerText; break;
                                    case "Caption_FormProd_Void": m_Caption_FormProd_Void = node3.InnerText; break;

                                    // Chits
                                    case "Caption_Chit_Started": m_Caption_Chit_Started = node3.InnerText; break;
                                    // C# allows each case label only once per switch, so each key
                                    // can be listed here only once. A second file entry with the
                                    // same key is handled at run time by simple overwriting, not
                                    // by a second case.
                                    case "Caption_Chit_Bumped": m_Caption_Chit_Bumped = node3.InnerText; break;
                                    case "Caption_Chit_Elapsed": m_Caption_Chit_Elapsed = node3.InnerText; break;
                                    case "Caption_Chit_CompletedOrder": m_Caption_Chit_CompletedOrder = node3.InnerText; break;
                                    case "Caption_Chit_CompletedItem": m_Caption_Chit_CompletedItem = node3.InnerText; break;
                                    case "Caption_Chit_FiredOrder": m_Caption_Chit_FiredOrder = node3.InnerText; break;
                                    case "Caption_Chit_FiredItem": m_Caption_Chit_FiredItem = node3.InnerText; break;
                                    case "Caption_Chit_Total": m_Caption_Chit_Total = node3.InnerText; break;

                                    // Stats
                                    case "Caption_Stats_OverUnder": m_Caption_Stats_OverUnder = node3.InnerText; break;
                                    // The Stats family has fifteen keys: Caption_Stats_OverUnder
                                    // just above, plus the fourteen from here through
                                    // Caption_Stats_Header2_SOS. A caption file that defines only
                                    // some of them updates only those fields.
                                    case "Caption_Stats_Revenue": m_Caption_Stats_Revenue = node3.InnerText; break;
                                    case "Caption_Stats_Mode": m_Caption_Stats_Mode = node3.InnerText; break;
                                    case "Caption_Stats_Transaction": m_Caption_Stats_Transaction = node3.InnerText; break;
                                    case "Caption_Stats_NoData": m_Caption_Stats_NoData = node3.InnerText; break;
                                    // Caption_Stats_Avg and Caption_Stats_Total fill their own
                                    // fields. Caption_Chit_Total and Caption_FormOCS_Total are
                                    // different keys with different fields, so supplying one total
                                    // caption does not supply the others.
                                    case "Caption_Stats_Avg": m_Caption_Stats_Avg = node3.InnerText; break;
                                    case "Caption_Stats_Total": m_Caption_Stats_Total = node3.InnerText; break;
                                    case "Caption_Stats_SOS": m_Caption_Stats_SOS = node3.InnerText; break;
                                    case "Caption_Stats_SOSBy": m_Caption_Stats_SOSBy = node3.InnerText; break;
                                    case "Caption_Stats_Target": m_Caption_Stats_Target = node3.InnerText; break;
                                    case "Caption_Stats_MinuteInc": m_Caption_Stats_MinuteInc = node3.InnerText; break;
                                    case "Caption_Stats_Header_By": m_Caption_Stats_Header_By = node3.InnerText; break;
                                    case "Caption_Stats_Header_Transaction": m_Caption_Stats_Header_Transaction = node3.InnerText; break;
                                    // Header1 and Header2 differ only in the digit inside the key,
                                    // and each must be spelt exactly; a key such as
                                    // Caption_Stats_Header_SOS matches neither and is ignored.
                                    case "Caption_Stats_Header1_SOS": m_Caption_Stats_Header1_SOS = node3.InnerText; break;
                                    case "Caption_Stats_Header2_SOS": m_Caption_Stats_Header2_SOS = node3.InnerText; break;

                                    // Errors
                                    case "Caption_Error_CVMNetwork": m_Caption_Error_CVMNetwork = node3.InnerText; break;
                                    // Error captions are assigned only if the parse reaches their
                                    // entries. If an earlier entry throws, these fields keep their
                                    // previous text, since the catch does not resume the loop.
                                    case "Caption_Error_NoNetworkConnection": m_Caption_Error_NoNetworkConnection = node3.InnerText; break;
                                    case "Caption_Error_DemoMode": m_Caption_Error_DemoMode = node3.InnerText; break;
                                    case "Caption_Error_DemoThankYou": m_Caption_Error_DemoThankYou = node3.InnerText; break;
                                    case "Caption_Error_IncorrectVersion": m_Caption_Error_IncorrectVersion = node3.InnerText; break;
                                    case "Caption_Error_AlreadyRunning": m_Caption_Error_AlreadyRunning = node3.InnerText; break;
                                    case "Caption_Error_AlreadyRunningHeader": m_Caption_Error_AlreadyRunningHeader = node3.InnerText; break;

                                    // Breakops
                                    case "Caption_BB_Header": m_Caption_BB_Header = node3.InnerText; break;
                                    // The numbered BreakOps captions go into two arrays rather
                                    // than separate fields. The two-digit suffix of the key
                                    // becomes the index, so Caption_BB_Upper01 fills
                                    // m_Caption_BB_Upper[1]. Only indexes 1 through 20 are written
                                    // here, and slot 0 is never touched. The suffix must keep its
                                    // leading zero, because Caption_BB_Upper1 matches no case.
                                    case "Caption_BB_Upper01": m_Caption_BB_Upper[1] = node3.InnerText; break;
                                    // Upper and Lower keys with the same suffix write the same
                                    // index of their two arrays, so entry n of one array pairs
                                    // with entry n of the other. Each array needs at least 21
                                    // slots for the highest key to fit.
                                    case "Caption_BB_Lower01": m_Caption_BB_Lower[1] = node3.InnerText; break;
                                    case "Caption_BB_Upper02": m_Caption_BB_Upper[2] = node3.InnerText; break;
                                    case "Caption_BB_Lower02": m_Caption_BB_Lower[2] = node3.InnerText; break;
                                    case "Caption_BB_Upper03": m_Caption_BB_Upper[3] = node3.InnerText; break;
                                    case "Caption_BB_Lower03": m_Caption_BB_Lower[3] = node3.InnerText; break;
                                    case "Caption_BB_Upper04": m_Caption_BB_Upper[4] = node3.InnerText; break;
                                    case "Caption_BB_Lower04": m_Caption_BB_Lower[4] = node3.InnerText; break;
                                    case "Caption_BB_Upper05": m_Caption_BB_Upper[5] = node3.InnerText; break;
                                    case "Caption_BB_Lower05": m_Caption_BB_Lower[5] = node3.InnerText; break;
                                    // Each index comes only from the literal written in its case,
                                    // never from parsing the key. Adding a numbered key therefore
                                    // means adding a case with its own index.
                                    case "Caption_BB_Upper06": m_Caption_BB_Upper[6] = node3.InnerText; break;
                                    case "Caption_BB_Lower06": m_Caption_BB_Lower[6] = node3.InnerText; break;
                                    case "Caption_BB_Upper07": m_Caption_BB_Upper[7] = node3.InnerText; break;
                                    case "Caption_BB_Lower07": m_Caption_BB_Lower[7] = node3.InnerText; break;
                                    case "Caption_BB_Upper08": m_Caption_BB_Upper[8] = node3.InnerText; break;
                                    case "Caption_BB_Lower08": m_Caption_BB_Lower[8] = node3.InnerText; break;
                                    case "Caption_BB_Upper09": m_Caption_BB_Upper[9] = node3.InnerText; break;
                                    case "Caption_BB_Lower09": m_Caption_BB_Lower[9] = node3.InnerText; break;
                                    // From 10 on the suffix and the index read the same, for
                                    // example Caption_BB_Lower10 goes to m_Caption_BB_Lower[10].
                                    case "Caption_BB_Upper10": m_Caption_BB_Upper[10] = node3.InnerText; break;
                                    case "Caption_BB_Lower10": m_Caption_BB_Lower[10] = node3.InnerText; break;
                                    case "Caption_BB_Upper11": m_Caption_BB_Upper[11] = node3.InnerText; break;
                                    case "Caption_BB_Lower11": m_Caption_BB_Lower[11] = node3.InnerText; break;
                                    case "Caption_BB_Upper12": m_Caption_BB_Upper[12] = node3.InnerText; break;
                                    case "Caption_BB_Lower12": m_Caption_BB_Lower[12] = node3.InnerText; break;
                                    case "Caption_BB_Upper13": m_Caption_BB_Upper[13] = node3.InnerText; break;
                                    case "Caption_BB_Lower13": m_Caption_BB_Lower[13] = node3.InnerText; break;
                                    case "Caption_BB_Upper14": m_Caption_BB_Upper[14] = node3.InnerText; break;
                                    case "Caption_BB_Lower14": m_Caption_BB_Lower[14] = node3.InnerText; break;
                                    case "Caption_BB_Upper15": m_Caption_BB_Upper[15] = node3.InnerText; break;
                                    case "Caption_BB_Lower15": m_Caption_BB_Lower[15] = node3.InnerText; break;
                                    case "Caption_BB_Upper16": m_Caption_BB_Upper[16] = node3.InnerText; break;
                                    case "Caption_BB_Lower16": m_Caption_BB_Lower[16] = node3.InnerText; break;
                                    case "Caption_BB_Upper17": m_Caption_BB_Upper[17] = node3.InnerText; break;
                                    case "Caption_BB_Lower17": m_Caption_BB_Lower[17] = node3.InnerText; break;
                                    case "Caption_BB_Upper18": m_Caption_BB_Upper[18] = node3.InnerText; break;
                                    case "Caption_BB_Lower18": m_Caption_BB_Lower[18] = node3.InnerText; break;
                                    case "Caption_BB_Upper19": m_Caption_BB_Upper[19] = node3.InnerText; break;
                                    case "Caption_BB_Lower19": m_Caption_BB_Lower[19] = node3.InnerText; break;
                                    // Index 20 is the highest slot written. If either array had
                                    // fewer than 21 elements, this assignment would throw
                                    // IndexOutOfRangeException and the catch would log it. Every
                                    // caption after this entry in the file would then be left
                                    // unread. A null array fails the same way at its first
                                    // numbered key.
                                    case "Caption_BB_Upper20": m_Caption_BB_Upper[20] = node3.InnerText; break;
                                    case "Caption_BB_Lower20": m_Caption_BB_Lower[20] = node3.InnerText; break;
                                    // After the numbered pairs the keys switch to named Upper and
                                    // Lower pairs, each going to its own scalar field rather than
                                    // to an array element.
                                    case "Caption_BB_X1_Upper": m_Caption_BB_X1_Upper = node3.InnerText; break;
                                    case "Caption_BB_X1_Lower": m_Caption_BB_X1_Lower = node3.InnerText; break;
                                    case "Caption_BB_X2_Upper": m_Caption_BB_X2_Upper = node3.InnerText; break;
                                    case "Caption_BB_X2_Lower": m_Caption_BB_X2_Lower = node3.InnerText; break;
                                    case "Caption_BB_Split_Upper": m_Caption_BB_Split_Upper = node3.InnerText; break;
                                    case "Caption_BB_Split_Lower": m_Caption_BB_Split_Lower = node3.InnerText; break;
                                    case "Caption_BB_Summary_Upper": m_Caption_BB_Summary_Upper = node3.InnerText; break;
                                    case "Caption_BB_Summary_Lower": m_Caption_BB_Summary_Lower = node3.InnerText; break;
                                    case "Caption_BB_ItemView_Upper": m_Caption_BB_ItemView_Upper = node3.InnerText; break;
                                    case "Caption_BB_ItemView_Lower": m_Caption_BB_ItemView_Lower = node3.InnerText; break;
                                    case "Caption_BB_Manager_Upper": m_Caption_BB_Manager_Upper = node3.InnerText; break;
                                    case "Caption_BB_Manager_Lower": m_Caption_BB_Manager_Lower = node3.InnerText; break;
                                    case "Caption_BB_Preview_Upper": m_Caption_BB_Preview_Upper = node3.InnerText; break;
                                    case "Caption_BB_Preview_Lower": m_Caption_BB_Preview_Lower = node3.InnerText; break;
                                    // The Caption_BB_Preview and Caption_BB_Recall pairs are
                                    // separate from the plain Caption_Preview and Caption_Recall
                                    // captions near the top of the switch, and from the
                                    // Caption_Recipe_ pairs further down; each key fills only its
                                    // own field.
                                    case "Caption_BB_Recall_Upper": m_Caption_BB_Recall_Upper = node3.InnerText; break;
                                    case "Caption_BB_Recall_Lower": m_Caption_BB_Recall_Lower = node3.InnerText; break;
                                    case "Caption_BB_Restore_Upper": m_Caption_BB_Restore_Upper = node3.InnerText; break;
                                    case "Caption_BB_Restore_Lower": m_Caption_BB_Restore_Lower = node3.InnerText; break;
                                    case "Caption_BB_Park_Upper": m_Caption_BB_Park_Upper = node3.InnerText; break;
                                    case "Caption_BB_Park_Lower": m_Caption_BB_Park_Lower = node3.InnerText; break;
                                    case "Caption_BB_Recipe_Upper": m_Caption_BB_Recipe_Upper = node3.InnerText; break;
                                    case "Caption_BB_Recipe_Lower": m_Caption_BB_Recipe_Lower = node3.InnerText; break;
                                    case "Caption_BB_Shift_Upper": m_Caption_BB_Shift_Upper = node3.InnerText; break;
                                    case "Caption_BB_Shift_Lower": m_Caption_BB_Shift_Lower = node3.InnerText; break;
                                    case "Caption_BB_Home_Upper": m_Caption_BB_Home_Upper = node3.InnerText; break;
                                    case "Caption_BB_Home_Lower": m_Caption_BB_Home_Lower = node3.InnerText; break;
                                    case "Caption_BB_End_Upper": m_Caption_BB_End_Upper = node3.InnerText; break;
                                    case "Caption_BB_End_Lower": m_Caption_BB_End_Lower = node3.InnerText; break;
                                    case "Caption_BB_PageUp_Upper": m_Caption_BB_PageUp_Upper = node3.InnerText; break;
                                    case "Caption_BB_PageUp_Lower": m_Caption_BB_PageUp_Lower = node3.InnerText; break;
                                    case "Caption_BB_PageDown_Upper": m_Caption_BB_PageDown_Upper = node3.InnerText; break;
                                    case "Caption_BB_PageDown_Lower": m_Caption_BB_PageDown_Lower = node3.InnerText; break;
                                    case "Caption_BB_ScrollUp_Upper": m_Caption_BB_ScrollUp_Upper = node3.InnerText; break;
                                    case "Caption_BB_ScrollUp_Lower": m_Caption_BB_ScrollUp_Lower = node3.InnerText; break;
                                    case "Caption_BB_ScrollDown_Upper": m_Caption_BB_ScrollDown_Upper = node3.InnerText; break;
                                    case "Caption_BB_ScrollDown_Lower": m_Caption_BB_ScrollDown_Lower = node3.InnerText; break;
                                    // Each named pair is two unrelated cases, so supplying only
                                    // the Upper half of a pair updates only the Upper field.
                                    case "Caption_BB_Bump_Upper": m_Caption_BB_Bump_Upper = node3.InnerText; break;
                                    case "Caption_BB_Bump_Lower": m_Caption_BB_Bump_Lower = node3.InnerText; break;
                                    // These four BreakOps keys have no Upper or Lower part, and
                                    // each fills one field.
                                    case "Caption_BB_PrintOverlay": m_Caption_BB_PrintOverlay = node3.InnerText; break;
                                    case "Caption_BB_Print": m_Caption_BB_Print = node3.InnerText; break;
                                    case "Caption_BB_PrinterScaling": m_Caption_BB_PrinterScaling = node3.InnerText; break;
                                    case "Caption_BB_Overlay": m_Caption_BB_Overlay = node3.InnerText; break;

                                    // Recipe Screen
                                    case "Caption_Recipe_UtilNotRunning1": m_Caption_Recipe_UtilNotRunning1 = node3.InnerText; break;
                                    case "Caption_Recipe_UtilNotRunning2": m_Caption_Recipe_UtilNotRunning2 = node3.InnerText; break;
                                    case "Caption_Recipe_RetrieveRecipe": m_Caption_Recipe_RetrieveRecipe = node3.InnerText; break;
                                    // Caption_RestoreToExit lacks the Recipe_ part of its
                                    // neighbours' keys, and the file must use it exactly in that
                                    // form. Its place among the recipe captions has no effect on
                                    // matching.
                                    case "Caption_RestoreToExit": m_Caption_RestoreToExit = node3.InnerText; break;
                                    case "Caption_Recipe_SelectOrder": m_Caption_Recipe_SelectOrder = node3.InnerText; break;
                                    // The four SelectItem keys differ only by their final digit
                                    // and fill four distinct fields.
                                    case "Caption_Recipe_SelectItem1": m_Caption_Recipe_SelectItem1 = node3.InnerText; break;
                                    case "Caption_Recipe_SelectItem2": m_Caption_Recipe_SelectItem2 = node3.InnerText; break;
                                    case "Caption_Recipe_SelectItem3": m_Caption_Recipe_SelectItem3 = node3.InnerText; break;
                                    case "Caption_Recipe_SelectItem4": m_Caption_Recipe_SelectItem4 = node3.InnerText; break;
                                    case "Caption_Recipe_Close_Upper": m_Caption_Recipe_Close_Upper = node3.InnerText; break;
                                    case "Caption_Recipe_Close_Lower": m_Caption_Recipe_Close_Lower = node3.InnerText; break;
                                    case "Caption_Recipe_Select_Upper": m_Caption_Recipe_Select_Upper = node3.InnerText; break;
                                    case "Caption_Recipe_Select_Lower": m_Caption_Recipe_Select_Lower = node3.InnerText; break;
                                    case "Caption_Recipe_Preview_Upper": m_Caption_Recipe_Preview_Upper = node3.InnerText; break;
                                    case "Caption_Recipe_Preview_Lower": m_Caption_Recipe_Preview_Lower = node3.InnerText; break;
                                    case "Caption_Recipe_Recall_Upper": m_Caption_Recipe_Recall_Upper = node3.InnerText; break;
                                    case "Caption_Recipe_Recall_Lower": m_Caption_Recipe_Recall_Lower = node3.InnerText; break;

                                    // Dashboard
                                    case "Caption_Dashboard_Label": m_Caption_Dashboard_Label = node3.InnerText; break;
                                    // Dashboard menu buttons are numbered 1 to 8 without a leading
                                    // zero, unlike the BreakOps keys, so
                                    // Caption_DashMenu_Button1_Upper is the form the file must
                                    // use. Each number has its own Upper and Lower field rather
                                    // than an array slot.
                                    case "Caption_DashMenu_Button1_Upper": m_Caption_DashMenu_Button1_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button1_Lower": m_Caption_DashMenu_Button1_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button2_Upper": m_Caption_DashMenu_Button2_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button2_Lower": m_Caption_DashMenu_Button2_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button3_Upper": m_Caption_DashMenu_Button3_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button3_Lower": m_Caption_DashMenu_Button3_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button4_Upper": m_Caption_DashMenu_Button4_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button4_Lower": m_Caption_DashMenu_Button4_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button5_Upper": m_Caption_DashMenu_Button5_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button5_Lower": m_Caption_DashMenu_Button5_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button6_Upper": m_Caption_DashMenu_Button6_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button6_Lower": m_Caption_DashMenu_Button6_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button7_Upper": m_Caption_DashMenu_Button7_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button7_Lower": m_Caption_DashMenu_Button7_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Button8_Upper": m_Caption_DashMenu_Button8_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Button8_Lower": m_Caption_DashMenu_Button8_Lower = node3.InnerText; break;
                                    // The touch-calibration button and the Close button use the
                                    // same Upper and Lower split as the numbered buttons.
                                    case "Caption_DashMenu_ButtonCalibrateTouch_Upper": m_Caption_DashMenu_ButtonCalibrateTouch_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_ButtonCalibrateTouch_Lower": m_Caption_DashMenu_ButtonCalibrateTouch_Lower = node3.InnerText; break;
                                    case "Caption_DashMenu_Close_Upper": m_Caption_DashMenu_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashMenu_Close_Lower": m_Caption_DashMenu_Close_Lower = node3.InnerText; break;
                                    // Caption_DashReport_Report_Label and the numbered
                                    // Report1_Label through Report8_Label are nine distinct keys;
                                    // the unnumbered one does not stand in for any numbered one.
                                    case "Caption_DashReport_Report_Label": m_Caption_DashReport_Report_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report1_Label": m_Caption_DashReport_Report1_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report2_Label": m_Caption_DashReport_Report2_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report3_Label": m_Caption_DashReport_Report3_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report4_Label": m_Caption_DashReport_Report4_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report5_Label": m_Caption_DashReport_Report5_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report6_Label": m_Caption_DashReport_Report6_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report7_Label": m_Caption_DashReport_Report7_Label = node3.InnerText; break;
                                    case "Caption_DashReport_Report8_Label": m_Caption_DashReport_Report8_Label = node3.InnerText; break;
                                    // The eight report buttons repeat the Upper and Lower split,
                                    // giving sixteen keys from Button1_Upper through
                                    // Button8_Lower.
                                    case "Caption_DashReport_Button1_Upper": m_Caption_DashReport_Button1_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button1_Lower": m_Caption_DashReport_Button1_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button2_Upper": m_Caption_DashReport_Button2_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button2_Lower": m_Caption_DashReport_Button2_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button3_Upper": m_Caption_DashReport_Button3_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button3_Lower": m_Caption_DashReport_Button3_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button4_Upper": m_Caption_DashReport_Button4_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button4_Lower": m_Caption_DashReport_Button4_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button5_Upper": m_Caption_DashReport_Button5_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button5_Lower": m_Caption_DashReport_Button5_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button6_Upper": m_Caption_DashReport_Button6_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button6_Lower": m_Caption_DashReport_Button6_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button7_Upper": m_Caption_DashReport_Button7_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button7_Lower": m_Caption_DashReport_Button7_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Button8_Upper": m_Caption_DashReport_Button8_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Button8_Lower": m_Caption_DashReport_Button8_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Close_Upper": m_Caption_DashReport_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Close_Lower": m_Caption_DashReport_Close_Lower = node3.InnerText; break;
                                    case "Caption_DashReport_Print_Upper": m_Caption_DashReport_Print_Upper = node3.InnerText; break;
                                    case "Caption_DashReport_Print_Lower": m_Caption_DashReport_Print_Lower = node3.InnerText; break;
                                    // ScrollUp and ScrollDown for the report panel are single
                                    // captions with no Upper or Lower half.
                                    case "Caption_DashReport_ScrollUp": m_Caption_DashReport_ScrollUp = node3.InnerText; break;
                                    case "Caption_DashReport_ScrollDown": m_Caption_DashReport_ScrollDown = node3.InnerText; break;
                                    // The DashFont keys form four Up and Down pairs, then a Close
                                    // pair, a Default pair and four label captions, eighteen keys
                                    // in all, each an independent string.
                                    case "Caption_DashFont_Label": m_Caption_DashFont_Label = node3.InnerText; break;
                                    case "Caption_DashFont_ItemSizeUp": m_Caption_DashFont_ItemSizeUp = node3.InnerText; break;
                                    case "Caption_DashFont_ItemSizeDown": m_Caption_DashFont_ItemSizeDown = node3.InnerText; break;
                                    case "Caption_DashFont_StatusBoxSizeUp": m_Caption_DashFont_StatusBoxSizeUp = node3.InnerText; break;
                                    case "Caption_DashFont_StatusBoxSizeDown": m_Caption_DashFont_StatusBoxSizeDown = node3.InnerText; break;
                                    case "Caption_DashFont_FontStyleUp": m_Caption_DashFont_FontStyleUp = node3.InnerText; break;
                                    case "Caption_DashFont_FontStyleDown": m_Caption_DashFont_FontStyleDown = node3.InnerText; break;
                                    case "Caption_DashFont_FontUp": m_Caption_DashFont_FontUp = node3.InnerText; break;
                                    case "Caption_DashFont_FontDown": m_Caption_DashFont_FontDown = node3.InnerText; break;
                                    case "Caption_DashFont_Close_Upper": m_Caption_DashFont_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashFont_Close_Lower": m_Caption_DashFont_Close_Lower = node3.InnerText; break;
                                    case "Caption_DashFont_Default_Upper": m_Caption_DashFont_Default_Upper = node3.InnerText; break;
                                    case "Caption_DashFont_Default_Lower": m_Caption_DashFont_Default_Lower = node3.InnerText; break;
                                    case "Caption_DashFont_LabelItemSize": m_Caption_DashFont_LabelItemSize = node3.InnerText; break;
                                    case "Caption_DashFont_LabelStatusBoxSize": m_Caption_DashFont_LabelStatusBoxSize = node3.InnerText; break;
                                    case "Caption_DashFont_LabelFontStyle": m_Caption_DashFont_LabelFontStyle = node3.InnerText; break;
                                    case "Caption_DashFont_LabelFont": m_Caption_DashFont_LabelFont = node3.InnerText; break;
                                    // Label and Label2 are distinct keys, so a file using only
                                    // Caption_DashReDir_Label leaves m_Caption_DashReDir_Label2 as
                                    // it was.
                                    case "Caption_DashReDir_Label": m_Caption_DashReDir_Label = node3.InnerText; break;
                                    case "Caption_DashReDir_Label2": m_Caption_DashReDir_Label2 = node3.InnerText; break;
                                    case "Caption_DashReDir_Close_Upper": m_Caption_DashReDir_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashReDir_Close_Lower": m_Caption_DashReDir_Close_Lower = node3.InnerText; break;
                                    case "Caption_DashReDir_Reset_Upper": m_Caption_DashReDir_Reset_Upper = node3.InnerText; break;
                                    case "Caption_DashReDir_Reset_Lower": m_Caption_DashReDir_Reset_Lower = node3.InnerText; break;
                                    case "Caption_DashReDir_MonitorText": m_Caption_DashReDir_MonitorText = node3.InnerText; break;
                                    case "Caption_DashNewDest_Label": m_Caption_DashNewDest_Label = node3.InnerText; break;
                                    case "Caption_DashNewDest_Close_Upper": m_Caption_DashNewDest_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashNewDest_Close_Lower": m_Caption_DashNewDest_Close_Lower = node3.InnerText; break;
                                    // These three volume keys share the DashReDir prefix but sit
                                    // after the DashNewDest cases. Since matching uses only the
                                    // key text, their position in the switch changes nothing.
                                    case "Caption_DashReDir_VolumeHigh": m_Caption_DashReDir_VolumeHigh = node3.InnerText; break;
                                    case "Caption_DashReDir_VolumeLow": m_Caption_DashReDir_VolumeLow = node3.InnerText; break;
                                    case "Caption_DashReDir_VolumeChange": m_Caption_DashReDir_VolumeChange = node3.InnerText; break;
                                    case "Caption_DashMode_Label": m_Caption_DashMode_Label = node3.InnerText; break;
                                    case "Caption_DashMode_Close_Upper": m_Caption_DashMode_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashMode_Close_Lower": m_Caption_DashMode_Close_Lower = node3.InnerText; break;
                                    case "Caption_DashMode_Instructions": m_Caption_DashMode_Instructions = node3.InnerText; break;
                                    case "Caption_DashOrder_Label": m_Caption_DashOrder_Label = node3.InnerText; break;
                                    case "Caption_DashOrder_Close_Upper": m_Caption_DashOrder_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashOrder_Close_Lower": m_Caption_DashOrder_Close_Lower = node3.InnerText; break;
                                    // CheckBox keys run from 1 to 10 with no zero padding. The
                                    // match is on the whole string, so the case for
                                    // Caption_DashOrder_CheckBox1 never catches the key ending in
                                    // 10.
                                    case "Caption_DashOrder_CheckBox1": m_Caption_DashOrder_CheckBox1 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox2": m_Caption_DashOrder_CheckBox2 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox3": m_Caption_DashOrder_CheckBox3 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox4": m_Caption_DashOrder_CheckBox4 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox5": m_Caption_DashOrder_CheckBox5 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox6": m_Caption_DashOrder_CheckBox6 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox7": m_Caption_DashOrder_CheckBox7 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox8": m_Caption_DashOrder_CheckBox8 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox9": m_Caption_DashOrder_CheckBox9 = node3.InnerText; break;
                                    case "Caption_DashOrder_CheckBox10": m_Caption_DashOrder_CheckBox10 = node3.InnerText; break;
                                    // The bump-box panel has the same layout as the order panel: a
                                    // label, a Close pair and ten checkbox captions, thirteen keys
                                    // in all.
                                    case "Caption_DashBumpBox_Label": m_Caption_DashBumpBox_Label = node3.InnerText; break;
                                    case "Caption_DashBumpBox_Close_Upper": m_Caption_DashBumpBox_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashBumpBox_Close_Lower": m_Caption_DashBumpBox_Close_Lower = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox1": m_Caption_DashBumpBox_CheckBox1 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox2": m_Caption_DashBumpBox_CheckBox2 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox3": m_Caption_DashBumpBox_CheckBox3 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox4": m_Caption_DashBumpBox_CheckBox4 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox5": m_Caption_DashBumpBox_CheckBox5 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox6": m_Caption_DashBumpBox_CheckBox6 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox7": m_Caption_DashBumpBox_CheckBox7 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox8": m_Caption_DashBumpBox_CheckBox8 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox9": m_Caption_DashBumpBox_CheckBox9 = node3.InnerText; break;
                                    case "Caption_DashBumpBox_CheckBox10": m_Caption_DashBumpBox_CheckBox10 = node3.InnerText; break;
                                    case "Caption_DashOption_Label": m_Caption_DashOption_Label = node3.InnerText; break;
                                    case "Caption_DashOption_Close_Upper": m_Caption_DashOption_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashOption_Close_Lower": m_Caption_DashOption_Close_Lower = node3.InnerText; break;
                                    // Panel8 keys cover a label, a Close pair, two balance-status
                                    // labels, and an Open pair and a Close pair for Button1, nine
                                    // keys in all.
                                    case "Caption_DashPanel8_Label": m_Caption_DashPanel8_Label = node3.InnerText; break;
                                    case "Caption_DashPanel8_Close_Upper": m_Caption_DashPanel8_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashPanel8_Close_Lower": m_Caption_DashPanel8_Close_Lower = node3.InnerText; break;
                                    case "Caption_DashPanel8_Label_BalanceStatus_Open": m_Caption_DashPanel8_Label_BalanceStatus_Open = node3.InnerText; break;
                                    case "Caption_DashPanel8_Label_BalanceStatus_Closed": m_Caption_DashPanel8_Label_BalanceStatus_Closed = node3.InnerText; break;
                                    case "Caption_DashPanel8_Button1_Open_Upper": m_Caption_DashPanel8_Button1_Open_Upper = node3.InnerText; break;
                                    case "Caption_DashPanel8_Button1_Open_Lower": m_Caption_DashPanel8_Button1_Open_Lower = node3.InnerText; break;
                                    case "Caption_DashPanel8_Button1_Close_Upper": m_Caption_DashPanel8_Button1_Close_Upper = node3.InnerText; break;
                                    case "Caption_DashPanel8_Button1_Close_Lower": m_Caption_DashPanel8_Button1_Close_Lower = node3.InnerText; break;
                                    // The password captions are stored like any other caption
                                    // text; nothing here reads or checks a password.
                                    case "Caption_DashEnterPassword": m_Caption_DashEnterPassword = node3.InnerText; break;
                                    case "Caption_DashPasswordExit": m_Caption_DashPasswordExit = node3.InnerText; break;

                                    // Device Options Screen
                                    case "Caption_DeviceOptions": m_Caption_DeviceOptions = node3.InnerText; break;
                                    // Tab captions are numbered 0 through 8, nine keys in all,
                                    // each with its own field; unlike the BreakOps keys, the
                                    // numbering here starts at 0.
                                    case "Caption_Tab0": m_Caption_Tab0 = node3.InnerText; break;
                                    case "Caption_Tab1": m_Caption_Tab1 = node3.InnerText; break;
                                    case "Caption_Tab2": m_Caption_Tab2 = node3.InnerText; break;
                                    case "Caption_Tab3": m_Caption_Tab3 = node3.InnerText; break;
                                    case "Caption_Tab4": m_Caption_Tab4 = node3.InnerText; break;
                                    case "Caption_Tab5": m_Caption_Tab5 = node3.InnerText; break;
                                    case "Caption_Tab6": m_Caption_Tab6 = node3.InnerText; break;
                                    case "Caption_Tab7": m_Caption_Tab7 = node3.InnerText; break;
                                    case "Caption_Tab8": m_Caption_Tab8 = node3.InnerText; break;
                                    case "Caption_GetOptions": m_Caption_GetOptions = node3.InnerText; break;
                                    case "Caption_SendOptions": m_Caption_SendOptions = node3.InnerText; break;
                                    case "Caption_LoadNewVersion": m_Caption_LoadNewVersion = node3.InnerText; break;
                                    case "Caption_SetOptionsToDefault": m_Caption_SetOptionsToDefault = node3.InnerText; break;
                                    // Longer messages such as this one can contain line breaks
                                    // through the \n escape converted above, and the stored text
                                    // keeps those characters.
                                    case "Caption_SetOptionsToDefaultMessage": m_Caption_SetOptionsToDefaultMessage = node3.InnerText; break;

                                    // Device Options - General Tab
                                    case "Caption_IPAddress": m_Caption_IPAddress = node3.InnerText; break;
                                    // Captions on this tab, including Caption_IPAddress just
                                    // above, are stored as raw label text; nothing here parses or
                                    // checks any of them as an address, number or identifier.
                                    case "Caption_CVMVersion": m_Caption_CVMVersion = node3.InnerText; break;
                                    case "Caption_DeviceID": m_Caption_DeviceID = node3.InnerText; break;
                                    case "Caption_NetworkGroup": m_Caption_NetworkGroup = node3.InnerText; break;
                                    case "Caption_Language": m_Caption_Language = node3.InnerText; break;
                                    case "Caption_FunctionsAs": m_Caption_FunctionsAs = node3.InnerText; break;
                                    case "Caption_SpanLetter": m_Caption_SpanLetter = node3.InnerText; break;
                                    case "Caption_DefaultMode": m_Caption_DefaultMode = node3.InnerText; break;
                                    // Time and percent captions stay strings; any number written
                                    // in their text is neither parsed nor range-checked.
                                    case "Caption_WarningTime": m_Caption_WarningTime = node3.InnerText; break;
                                    case "Caption_TargetTime": m_Caption_TargetTime = node3.InnerText; break;
                                    case "Caption_Countdown": m_Caption_Countdown = node3.InnerText; break;
                                    case "Caption_OrderTimingMethod": m_Caption_OrderTimingMethod = node3.InnerText; break;
                                    case "Caption_WarningPercent": m_Caption_WarningPercent = node3.InnerText; break;
                                    case "Caption_TargetPercent": m_Caption_TargetPercent = node3.InnerText; break;

                                    // Device Options - Terminal Tab
                                    case "Caption_ShowMonitorName": m_Caption_ShowMonitorName = node3.InnerText; break;
                                    case "Caption_ScreenName": m_Caption_ScreenName = node3.InnerText; break;
                                    case "Caption_ShowAvg": m_Caption_ShowAvg = node3.InnerText; break;
                                    case "Caption_AvgCapacity": m_Caption_AvgCapacity = node3.InnerText; break;
                                    case "Caption_ShowTimeOfDay": m_Caption_ShowTimeOfDay = node3.InnerText; break;
                                    case "Caption_ShowBumpNumbers": m_Caption_ShowBumpNumbers = node3.InnerText; break;
                                    case "Caption_BumpByNumber": m_Caption_BumpByNumber = node3.InnerText; break;
                                    case "Caption_EnableCalibration": m_Caption_EnableCalibration = node3.InnerText; break;
                                    case "Caption_ShowMousePointer": m_Caption_ShowMousePointer = node3.InnerText; break;
                                    case "Caption_ResetTime": m_Caption_ResetTime = node3.InnerText; break;
                                    case "Caption_ReportInterval": m_Caption_ReportInterval = node3.InnerText; break;
                                    case "Caption_RebootAtResetTime": m_Caption_RebootAtResetTime = node3.InnerText; break;
                                    case "Caption_RemoveOrdersAtResetTime": m_Caption_RemoveOrdersAtResetTime = node3.InnerText; break;
                                    case "Caption_RetainOrders": m_Caption_RetainOrders = node3.InnerText; break;
                                    case "Caption_RetainRedirection": m_Caption_RetainRedirection = node3.InnerText; break;
                                    case "Caption_RetainStats": m_Caption_RetainStats = node3.InnerText; break;
                                    case "Caption_EnableWebOrders": m_Caption_EnableWebOrders = node3.InnerText; break;
                                    case "Caption_LoadBalance": m_Caption_LoadBalance = node3.InnerText; break;
                                    case "Caption_SuspendBalancing": m_Caption_SuspendBalancing = node3.InnerText; break;
                                    case "Caption_StationClosed": m_Caption_StationClosed = node3.InnerText; break;
                                    case "Caption_EnableScreenSaver": m_Caption_EnableScreenSaver = node3.InnerText; break;
                                    case "Caption_Timeout": m_Caption_Timeout = node3.InnerText; break;
                                    case "Caption_UseImages": m_Caption_UseImages = node3.InnerText; break;
                                    case "Caption_Interval": m_Caption_Interval = node3.InnerText; break;
                                    case "Caption_ImageRightClick": m_Caption_ImageRightClick = node3.InnerText; break;
                                    case "Caption_ImageChange": m_Caption_ImageChange = node3.InnerText; break;
                                    case "Caption_ImageRemove": m_Caption_ImageRemove = node3.InnerText; break;
                                    case "Caption_ImageInvalid": m_Caption_ImageInvalid = node3.InnerText; break;
                                    case "Caption_ImageSize": m_Caption_ImageSize = node3.InnerText; break;
                                    case "Caption_ImageType": m_Caption_ImageType = node3.InnerText; break;
                                    case "Caption_ShowServerName": m_Caption_ShowServerName = node3.InnerText; break;
                                    case "Caption_ShowRevenueName": m_Caption_ShowRevenueName = node3.InnerText; break;
                                    case "Caption_ShowModeName": m_Caption_ShowModeName = node3.InnerText; break;
                                    case "Caption_ShowCustomerName": m_Caption_ShowCustomerName = node3.InnerText; break;
                                    case "Caption_ShowPaid": m_Caption_ShowPaid = node3.InnerText; break;
                                    case "Caption_ShowAltText": m_Caption_ShowAltText = node3.InnerText; break;
                                    case "Caption_ShowClientNumber": m_Caption_ShowClientNumber = node3.InnerText; break;
                                    case "Caption_ShowRemark": m_Caption_ShowRemark = node3.InnerText; break;
                                    case "Caption_ShowRemarkAtBottom": m_Caption_ShowRemarkAtBottom = node3.InnerText; break;
                                    case "Caption_ShowModQtyOf1": m_Caption_ShowModQtyOf1 = node3.InnerText; break;
                                    case "Caption_StatusBoxAtTop": m_Caption_StatusBoxAtTop = node3.InnerText; break;

                                    // Device Options - Display Tab
                                    case "Caption_StatusBoxColorBy": m_Caption_StatusBoxColorBy = node3.InnerText; break;
                                    case "Caption_DigitsOfOrderNumber": m_Caption_DigitsOfOrderNumber = node3.InnerText; break;
                                    case "Caption_FontName": m_Caption_FontName = node3.InnerText; break;
                                    case "Caption_FontStyle": m_Caption_FontStyle = node3.InnerText; break;
                                    case "Caption_ItemSize": m_Caption_ItemSize = node3.InnerText; break;
                                    case "Caption_StatusBoxSize": m_Caption_StatusBoxSize = node3.InnerText; break;

                                    // Device Options - Order Display Tab
                                    case "Caption_Consolidate": m_Caption_Consolidate = node3.InnerText; break;
                                    case "Caption_Prioritize": m_Caption_Prioritize = node3.InnerText; break;
                                    case "Caption_AddToExisting": m_Caption_AddToExisting = node3.InnerText; break;
                                    case "Caption_StartTimeAtFirstItem": m_Caption_StartTimeAtFirstItem = node3.InnerText; break;
                                    case "Caption_ShowCompletedLine": m_Caption_ShowCompletedLine = node3.InnerText; break;
                                    case "Caption_OneItemDelay": m_Caption_OneItemDelay = node3.InnerText; break;
                                    case "Caption_DontShowTilComplete": m_Caption_DontShowTilComplete = node3.InnerText; break;
                                    case "Caption_ShowCancelledOrders": m_Caption_ShowCancelledOrders = node3.InnerText; break;
                                    case "Caption_SeparateOrderForEachClient": m_Caption_SeparateOrderForEachClient = node3.InnerText; break;
                                    case "Caption_SplitBy": m_Caption_SplitBy = node3.InnerText; break;
                                    case "Caption_SplitDefaultPosition": m_Caption_SplitDefaultPosition = node3.InnerText; break;
                                    case "Caption_SplitByText": m_Caption_SplitByText = node3.InnerText; break;
                                    case "Caption_SummaryBy": m_Caption_SummaryBy = node3.InnerText; break;
                                    case "Caption_SummaryDivisionList": m_Caption_SummaryDivisionList = node3.InnerText; break;

                                    // Device Options - Report & ReDir Tab
                                    case "Caption_DriveTerminal": m_Caption_DriveTerminal = node3.InnerText; break;
                                    case "Caption_DriveMonitor": m_Caption_DriveMonitor = node3.InnerText; break;
                                    case "Caption_AccuviewEnabled": m_Caption_AccuviewEnabled = node3.InnerText; break;
                                    case "Caption_AccuviewIP": m_Caption_AccuviewIP = node3.InnerText; break;
                                    // The port caption is label text, and no number is read from
                                    // it.
                                    case "Caption_AccuviewPort": m_Caption_AccuviewPort = node3.InnerText; break;

                                    // Device Options - Screen Mode Tab
                                    case "Caption_Enable4ScreenButton": m_Caption_Enable4ScreenButton = node3.InnerText; break;
                                    // Digits inside a key such as Caption_Enable8ScreenButton are
                                    // part of the literal and do not index anything.
                                    case "Caption_Enable8ScreenButton": m_Caption_Enable8ScreenButton = node3.InnerText; break;
                                    case "Caption_EnableSplitButton": m_Caption_EnableSplitButton = node3.InnerText; break;
                                    case "Caption_EnableSummaryButton": m_Caption_EnableSummaryButton = node3.InnerText; break;
                                    case "Caption_EnableChangeNumberOfColumns": m_Caption_EnableChangeNumberOfColumns = node3.InnerText; break;
                                    case "Caption_EnablePreview": m_Caption_EnablePreview = node3.InnerText; break;
                                    case "Caption_EnableRecall": m_Caption_EnableRecall = node3.InnerText; break;
                                    case "Caption_PreviewRecallFunction": m_Caption_PreviewRecallFunction = node3.InnerText; break;
                                    case "Caption_ParkFunction": m_Caption_ParkFunction = node3.InnerText; break;

                                    // These beep captions follow the screen-mode keys with no
                                    // heading of their own; where a case sits does not affect
                                    // matching.
                                    case "Caption_BeepOnNewOrder": m_Caption_BeepOnNewOrder = node3.InnerText; break;
                                    case "Caption_BeepOnOrderComplete": m_Caption_BeepOnOrderComplete = node3.InnerText; break;
                                    case "Caption_BeepOnBlank": m_Caption_BeepOnBlank = node3.InnerText; break;
                                    case "Caption_BeepUsingPCSpeakers": m_Caption_BeepUsingPCSpeakers = node3.InnerText; break;

                                    // Device Options - Advanced Tab
                                    case "Caption_SendGlobalBump": m_Caption_SendGlobalBump = node3.InnerText; break;
                                    case "Caption_ReceiveGlobalBump": m_Caption_ReceiveGlobalBump = node3.InnerText; break;
                                    // Short keys like Caption_To are matched just as strictly as
                                    // long ones, so a file entry keyed Caption_to would be
                                    // ignored.
                                    case "Caption_To": m_Caption_To = node3.InnerText; break;
                                    case "Caption_SendGlobalPark": m_Caption_SendGlobalPark = node3.InnerText; break;
                                    case "Caption_ReceiveGlobalPark": m_Caption_ReceiveGlobalPark = node3.InnerText; break;
                                    case "Caption_SendGlobalScreenMode": m_Caption_SendGlobalScreenMode = node3.InnerText; break;
                                    case "Caption_ReceiveGlobalScreenMode": m_Caption_ReceiveGlobalScreenMode = node3.InnerText; break;
                                    case "Caption_PrintOnOrderReceived": m_Caption_PrintOnOrderReceived = node3.InnerText; break;
                                    case "Caption_SendBumpToServer": m_Caption_SendBumpToServer = node3.InnerText; break;
                                    case "Caption_PrintChitOnBump": m_Caption_PrintChitOnBump = node3.InnerText; break;
                                    case "Caption_ConditionalPrinting": m_Caption_ConditionalPrinting = node3.InnerText; break;
                                    case "Caption_PrintChitOnFire": m_Caption_PrintChitOnFire = node3.InnerText; break;
                                    case "Caption_ShowTimeOnChits": m_Caption_ShowTimeOnChits = node3.InnerText; break;
                                    case "Caption_ForwardOnBump": m_Caption_ForwardOnBump = node3.InnerText; break;
                                    case "Caption_ForwardOnFire": m_Caption_ForwardOnFire = node3.InnerText; break;
                                    case "Caption_ForwardElapsedTime": m_Caption_ForwardElapsedTime = node3.InnerText; break;
                                    case "Caption_PrintChitForEachItem": m_Caption_PrintChitForEachItem = node3.InnerText; break;
                                    case "Caption_PrintChitForEachClient": m_Caption_PrintChitForEachClient = node3.InnerText; break;

                                    // Device Options - Notification Tab
                                    case "Caption_EnableNotification": m_Caption_EnableNotification = node3.InnerText; break;

                                    // Device Options - Production Tab
                                    case "Caption_EnableProduction": m_Caption_EnableProduction = node3.InnerText; break;

                                    // Device Options - OCS Tab
                                    case "Caption_EnableOCS": m_Caption_EnableOCS = node3.InnerText; break;
                                    // The OCS tab keys, from Caption_EnableOCS to
                                    // Caption_OCSAtRegister, put OCS straight after Caption_ or
                                    // after Enable. The formatter keys near the top of the switch
                                    // use Caption_FormOCS_ instead, and the two sets fill
                                    // different fields.
                                    case "Caption_OCSFormat": m_Caption_OCSFormat = node3.InnerText; break;
                                    case "Caption_OCSShowAds": m_Caption_OCSShowAds = node3.InnerText; break;
                                    case "Caption_OCSTextArea": m_Caption_OCSTextArea = node3.InnerText; break;
                                    case "Caption_OCSAdArea": m_Caption_OCSAdArea = node3.InnerText; break;
                                    case "Caption_OCSReceipt": m_Caption_OCSReceipt = node3.InnerText; break;
                                    case "Caption_OCSNowServing": m_Caption_OCSNowServing = node3.InnerText; break;
                                    case "Caption_OCSNextClient": m_Caption_OCSNextClient = node3.InnerText; break;
                                    case "Caption_OCSAtRegister": m_Caption_OCSAtRegister = node3.InnerText; break;

                                    // Device Options - BreakOps Tab
                                    case "Caption_BumpIncomplete": m_Caption_BumpIncomplete = node3.InnerText; break;
                                    // BreakOps tab captions are single fields, distinct from the
                                    // Caption_BB_ button captions, and they never write to the
                                    // m_Caption_BB_Upper or m_Caption_BB_Lower arrays.
                                    case "Caption_UnBump": m_Caption_UnBump = node3.InnerText; break;
                                    case "Caption_ConfirmBump": m_Caption_ConfirmBump = node3.InnerText; break;
                                    case "Caption_ShowBB": m_Caption_ShowBB = node3.InnerText; break;
                                    case "Caption_BBType": m_Caption_BBType = node3.InnerText; break;
                                    case "Caption_BBOverlay": m_Caption_BBOverlay = node3.InnerText; break;
                                    case "Caption_BBInvert": m_Caption_BBInvert = node3.InnerText; break;

                                    // Device Options - Colors Tab
                                    case "Caption_ColorByText": m_Caption_ColorByText = node3.InnerText; break;
                                    // Colour-tab keys name colours and screen elements, but every
                                    // value stored is caption text; no case parses a colour from
                                    // the file.
                                    case "Caption_ChooseColor": m_Caption_ChooseColor = node3.InnerText; break;
                                    case "Caption_MatchServerTextColor": m_Caption_MatchServerTextColor = node3.InnerText; break;
                                    case "Caption_MatchRevenueTextColor": m_Caption_MatchRevenueTextColor = node3.InnerText; break;
                                    case "Caption_MatchModeTextColor": m_Caption_MatchModeTextColor = node3.InnerText; break;
                                    case "Caption_Color_MonitorName": m_Caption_Color_MonitorName = node3.InnerText; break;
                                    case "Caption_Color_TimeOfDay": m_Caption_Color_TimeOfDay = node3.InnerText; break;
                                    case "Caption_Color_AvgOrderTime": m_Caption_Color_AvgOrderTime = node3.InnerText; break;
                                    case "Caption_Color_OrdersWaiting": m_Caption_Color_OrdersWaiting = node3.InnerText; break;
                                    case "Caption_Color_BumpNumbers": m_Caption_Color_BumpNumbers = node3.InnerText; break;
                                    // Several screen elements come in Text, Border and Fill
                                    // triples, each a separate key. A file may therefore supply
                                    // one part of a triple and leave the others as they were.
                                    case "Caption_Color_ServerNameText": m_Caption_Color_ServerNameText = node3.InnerText; break;
                                    case "Caption_Color_ServerNameBorder": m_Caption_Color_ServerNameBorder = node3.InnerText; break;
                                    case "Caption_Color_ServerNameFill": m_Caption_Color_ServerNameFill = node3.InnerText; break;
                                    case "Caption_Color_RevenueNameText": m_Caption_Color_RevenueNameText = node3.InnerText; break;
                                    case "Caption_Color_RevenueNameBorder": m_Caption_Color_RevenueNameBorder = node3.InnerText; break;
                                    case "Caption_Color_RevenueNameFill": m_Caption_Color_RevenueNameFill = node3.InnerText; break;
                                    case "Caption_Color_ModeNameText": m_Caption_Color_ModeNameText = node3.InnerText; break;
                                    case "Caption_Color_ModeNameBorder": m_Caption_Color_ModeNameBorder = node3.InnerText; break;
                                    case "Caption_Color_ModeNameFill": m_Caption_Color_ModeNameFill = node3.InnerText; break;
                                    case "Caption_Color_CustomerNameText": m_Caption_Color_CustomerNameText = node3.InnerText; break;
                                    case "Caption_Color_CustomerNameBorder": m_Caption_Color_CustomerNameBorder = node3.InnerText; break;
                                    case "Caption_Color_CustomerNameFill": m_Caption_Color_CustomerNameFill = node3.InnerText; break;
                                    case "Caption_Color_RemarkText": m_Caption_Color_RemarkText = node3.InnerText; break;
                                    case "Caption_Color_RemarkBorder": m_Caption_Color_RemarkBorder = node3.InnerText; break;
                                    case "Caption_Color_RemarkFill": m_Caption_Color_RemarkFill = node3.InnerText; break;
                                    case "Caption_Color_OrderHighlightBorder": m_Caption_Color_OrderHighlightBorder = node3.InnerText; break;
                                    case "Caption_Color_OrderHighlightFill": m_Caption_Color_OrderHighlightFill = node3.InnerText; break;
                                    case "Caption_Color_VoidedText": m_Caption_Color_VoidedText = node3.InnerText; break;
                                    case "Caption_Color_VoidedBorder": m_Caption_Color_VoidedBorder = node3.InnerText; break;
                                    case "Caption_Color_VoidedFill": m_Caption_Color_VoidedFill = node3.InnerText; break;
                                    case "Caption_Color_PrintFirstBorder": m_Caption_Color_PrintFirstBorder = node3.InnerText; break;
                                    case "Caption_Color_PrintFirstFill": m_Caption_Color_PrintFirstFill = node3.InnerText; break;
                                    case "Caption_Color_ParkText": m_Caption_Color_ParkText = node3.InnerText; break;
                                    case "Caption_Color_ParkBorder": m_Caption_Color_ParkBorder = node3.InnerText; break;
                                    case "Caption_Color_ParkFill": m_Caption_Color_ParkFill = node3.InnerText; break;
                                    case "Caption_Color_BreakInText": m_Caption_Color_BreakInText = node3.InnerText; break;
                                    case "Caption_Color_BreakInBorder": m_Caption_Color_BreakInBorder = node3.InnerText; break;
                                    case "Caption_Color_BreakInFill": m_Caption_Color_BreakInFill = node3.InnerText; break;
                                    case "Caption_Color_PreviewImageText": m_Caption_Color_PreviewImageText = node3.InnerText; break;
                                    case "Caption_Color_PreviewImageFill": m_Caption_Color_PreviewImageFill = node3.InnerText; break;
                                    case "Caption_Color_RecallImageText": m_Caption_Color_RecallImageText = node3.InnerText; break;
                                    case "Caption_Color_RecallImageFill": m_Caption_Color_RecallImageFill = node3.InnerText; break;
                                    case "Caption_Color_WithText": m_Caption_Color_WithText = node3.InnerText; break;
                                    case "Caption_Color_CombinedModifierLine": m_Caption_Color_CombinedModifierLine = node3.InnerText; break;
                                    // The POS colour names are captions too:
                                    // Caption_Color_POSWhite through Caption_Color_POSBlack are
                                    // eight separate keys.
                                    case "Caption_Color_POSWhite": m_Caption_Color_POSWhite = node3.InnerText; break;
                                    case "Caption_Color_POSGreen": m_Caption_Color_POSGreen = node3.InnerText; break;
                                    case "Caption_Color_POSRed": m_Caption_Color_POSRed = node3.InnerText; break;
                                    case "Caption_Color_POSYellow": m_Caption_Color_POSYellow = node3.InnerText; break;
                                    case "Caption_Color_POSCyan": m_Caption_Color_POSCyan = node3.InnerText; break;
                                    case "Caption_Color_POSBlue": m_Caption_Color_POSBlue = node3.InnerText; break;
                                    case "Caption_Color_POSViolet": m_Caption_Color_POSViolet = node3.InnerText; break;
                                    case "Caption_Color_POSBlack": m_Caption_Color_POSBlack = node3.InnerText; break;
                                    // Custom colours are numbered 1 to 5, each key with its own
                                    // field.
                                    case "Caption_Color_Custom1": m_Caption_Color_Custom1 = node3.InnerText; break;
                                    case "Caption_Color_Custom2": m_Caption_Color_Custom2 = node3.InnerText; break;
                                    case "Caption_Color_Custom3": m_Caption_Color_Custom3 = node3.InnerText; break;
                                    case "Caption_Color_Custom4": m_Caption_Color_Custom4 = node3.InnerText; break;
                                    case "Caption_Color_Custom5": m_Caption_Color_Custom5 = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxText": m_Caption_Color_StatusBoxText = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxBorder": m_Caption_Color_StatusBoxBorder = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxFill": m_Caption_Color_StatusBoxFill = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxPreview": m_Caption_Color_StatusBoxPreview = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxRecall": m_Caption_Color_StatusBoxRecall = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxCancelledBorder": m_Caption_Color_StatusBoxCancelledBorder = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxCancelledFill": m_Caption_Color_StatusBoxCancelledFill = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxExceededBorder": m_Caption_Color_StatusBoxExceededBorder = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxExceededFill": m_Caption_Color_StatusBoxExceededFill = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxWarningBorder": m_Caption_Color_StatusBoxWarningBorder = node3.InnerText; break;
                                    case "Caption_Color_StatusBoxWarningFill": m_Caption_Color_StatusBoxWarningFill = node3.InnerText; break;
                                    case "Caption_Color_Message_Text": m_Caption_Color_Message_Text = node3.InnerText; break;
                                    case "Caption_Color_Message_Background": m_Caption_Color_Message_Background = node3.InnerText; break;
                                    case "Caption_Color_Message_Border": m_Caption_Color_Message_Border = node3.InnerText; break;
                                    case "Caption_Color_Recipe_Text": m_Caption_Color_Recipe_Text = node3.InnerText; break;
                                    case "Caption_Color_Recipe_Background": m_Caption_Color_Recipe_Background = node3.InnerText; break;
                                    case "Caption_Color_Recipe_Border": m_Caption_Color_Recipe_Border = node3.InnerText; break;
                                    case "Caption_Color_Form_Background": m_Caption_Color_Form_Background = node3.InnerText; break;
                                    case "Caption_Color_Form_Lines": m_Caption_Color_Form_Lines = node3.InnerText; break;
                                    case "Caption_Color_Form_PanelBorder": m_Caption_Color_Form_PanelBorder = node3.InnerText; break;
                                    case "Caption_Color_Form_PanelFill": m_Caption_Color_Form_PanelFill = node3.InnerText; break;
                                    case "Caption_Color_Form_SplitLine": m_Caption_Color_Form_SplitLine = node3.InnerText; break;
                                    case "Caption_Color_Form_SumBoxLines": m_Caption_Color_Form_SumBoxLines = node3.InnerText; break;
                                    case "Caption_Color_Form_SumBoxBackground": m_Caption_Color_Form_SumBoxBackground = node3.InnerText; break;
                                    case "Caption_Color_Form_SumBoxText": m_Caption_Color_Form_SumBoxText = node3.InnerText; break;
                                    case "Caption_Color_Form_SumBoxArrows": m_Caption_Color_Form_SumBoxArrows = node3.InnerText; break;
                                    case "Caption_Color_FormNotification_Background": m_Caption_Color_FormNotification_Background = node3.InnerText; break;
                                    case "Caption_Color_FormNotification_PanelBorder": m_Caption_Color_FormNotification_PanelBorder = node3.InnerText; break;
                                    case "Caption_Color_FormNotification_PanelFill": m_Caption_Color_FormNotification_PanelFill = node3.InnerText; break;
                                    case "Caption_Color_FormNotification_Lines": m_Caption_Color_FormNotification_Lines = node3.InnerText; break;
                                    case "Caption_Color_FormNotification_Text": m_Caption_Color_FormNotification_Text = node3.InnerText; break;
                                    // Keys starting Caption_Color_FormProd_ fill colour-label
                                    // fields and are separate from the Caption_FormProd_ column
                                    // captions near the top of the switch.
                                    case "Caption_Color_FormProd_Background": m_Caption_Color_FormProd_Background = node3.InnerText; break;
                                    case "Caption_Color_FormProd_Header": m_Caption_Color_FormProd_Header = node3.InnerText; break;
                                    case "Caption_Color_FormProd_HeaderText": m_Caption_Color_FormProd_HeaderText = node3.InnerText; break;
                                    case "Caption_Color_FormProd_ItemAreaBackground": m_Caption_Color_FormProd_ItemAreaBackground = node3.InnerText; break;
                                    case "Caption_Color_FormProd_MiscText": m_Caption_Color_FormProd_MiscText = node3.InnerText; break;
                                    case "Caption_Color_FormProd_Lines": m_Caption_Color_FormProd_Lines = node3.InnerText; break;
                                    case "Caption_Color_FormProd_SepLines": m_Caption_Color_FormProd_SepLines = node3.InnerText; break;
                                    case "Caption_Color_FormProd_Selected": m_Caption_Color_FormProd_Selected = node3.InnerText; break;
                                    case "Caption_Color_FormProd_NotFired": m_Caption_Color_FormProd_NotFired = node3.InnerText; break;
                                    case "Caption_Color_FormProd_Fired": m_Caption_Color_FormProd_Fired = node3.InnerText; break;
                                    case "Caption_Color_FormProd_Bumped": m_Caption_Color_FormProd_Bumped = node3.InnerText; break;
                                    case "Caption_Color_Prep_OrderWaiting": m_Caption_Color_Prep_OrderWaiting = node3.InnerText; break;
                                    case "Caption_Color_Prep_OrderFired": m_Caption_Color_Prep_OrderFired = node3.InnerText; break;
                                    case "Caption_Color_Expo_NotFired": m_Caption_Color_Expo_NotFired = node3.InnerText; break;
                                    case "Caption_Color_Expo_Fired": m_Caption_Color_Expo_Fired = node3.InnerText; break;
                                    case "Caption_Color_Expo_Bumped": m_Caption_Color_Expo_Bumped = node3.InnerText; break;
                                    case "Caption_Color_Expo_OrderNotReady": m_Caption_Color_Expo_OrderNotReady = node3.InnerText; break;
                                    case "Caption_Color_Expo_OrderFired": m_Caption_Color_Expo_OrderFired = node3.InnerText; break;
                                    case "Caption_Color_Expo_OrderReady": m_Caption_Color_Expo_OrderReady = node3.InnerText; break;
                                    case "Caption_Color_QTItemAlreadyPrepped": m_Caption_Color_QTItemAlreadyPrepped = node3.InnerText; break;
                                    case "Caption_Color_CourseLine": m_Caption_Color_CourseLine = node3.InnerText; break;
                                    // Course line captions are numbered 1 to 10, with the
                                    // unnumbered Caption_Color_CourseLine just above as an
                                    // eleventh key. The digits are part of each literal, and
                                    // matching is on the whole string, so Course1Line does not
                                    // catch Course10Line.
                                    case "Caption_Color_Course1Line": m_Caption_Color_Course1Line = node3.InnerText; break;
                                    case "Caption_Color_Course2Line": m_Caption_Color_Course2Line = node3.InnerText; break;
                                    case "Caption_Color_Course3Line": m_Caption_Color_Course3Line = node3.InnerText; break;
                                    case "Caption_Color_Course4Line": m_Caption_Color_Course4Line = node3.InnerText; break;
                                    case "Caption_Color_Course5Line": m_Caption_Color_Course5Line = node3.InnerText; break;
                                    case "Caption_Color_Course6Line": m_Caption_Color_Course6Line = node3.InnerText; break;
                                    case "Caption_Color_Course7Line": m_Caption_Color_Course7Line = node3.InnerText; break;
                                    case "Caption_Color_Course8Line": m_Caption_Color_Course8Line = node3.InnerText; break;
                                    case "Caption_Color_Course9Line": m_Caption_Color_Course9Line = node3.InnerText; break;
                                    case "Caption_Color_Course10Line": m_Caption_Color_Course10Line = node3.InnerText; break;
                                    case "Caption_Color_FormOCS_Background1": m_Caption_Color_FormOCS_Background1 = node3.InnerText; break;
                                    // Two keys share one assignment:
                                    // Caption_Color_FormOCS_Background falls through to the next
                                    // label, so both it and Caption_Color_FormOCS_Background2 fill
                                    // m_Caption_Color_FormOCS_Background2. If a file holds both,
                                    // whichever comes later in the file wins.
                                    // Caption_Color_FormOCS_Background1 stays a separate key with
                                    // its own field.
                                    case "Caption_Color_FormOCS_Background":
                                    case "Caption_Color_FormOCS_Background2": m_Caption_Color_FormOCS_Background2 = node3.InnerText; break;
                                    case "Caption_Color_FormOCS_Text": m_Caption_Color_FormOCS_Text = node3.InnerText; break;
                                    case "Caption_Color_Dash_Background1": m_Caption_Color_Dash_Background1 = node3.InnerText; break;
                                    case "Caption_Color_Dash_Background2": m_Caption_Color_Dash_Background2 = node3.InnerText; break;
                                    case "Caption_Color_Dash_Text": m_Caption_Color_Dash_Text = node3.InnerText; break;
                                    case "Caption_Color_StationClosed_Text": m_Caption_Color_StationClosed_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchPanel_Gradient1": m_Caption_Color_TouchPanel_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchPanel_Gradient2": m_Caption_Color_TouchPanel_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchPanel_Border": m_Caption_Color_TouchPanel_Border = node3.InnerText; break;
                                    // Ten touch buttons each take four keys, Gradient1, Gradient2,
                                    // Border and Text, for forty cases from here through
                                    // Caption_Color_TouchButton10_Text. The button number is
                                    // written out in each key with no zero padding.
                                    case "Caption_Color_TouchButton1_Gradient1": m_Caption_Color_TouchButton1_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton1_Gradient2": m_Caption_Color_TouchButton1_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton1_Border": m_Caption_Color_TouchButton1_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton1_Text": m_Caption_Color_TouchButton1_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton2_Gradient1": m_Caption_Color_TouchButton2_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton2_Gradient2": m_Caption_Color_TouchButton2_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton2_Border": m_Caption_Color_TouchButton2_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton2_Text": m_Caption_Color_TouchButton2_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton3_Gradient1": m_Caption_Color_TouchButton3_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton3_Gradient2": m_Caption_Color_TouchButton3_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton3_Border": m_Caption_Color_TouchButton3_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton3_Text": m_Caption_Color_TouchButton3_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton4_Gradient1": m_Caption_Color_TouchButton4_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton4_Gradient2": m_Caption_Color_TouchButton4_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton4_Border": m_Caption_Color_TouchButton4_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton4_Text": m_Caption_Color_TouchButton4_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton5_Gradient1": m_Caption_Color_TouchButton5_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton5_Gradient2": m_Caption_Color_TouchButton5_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton5_Border": m_Caption_Color_TouchButton5_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton5_Text": m_Caption_Color_TouchButton5_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton6_Gradient1": m_Caption_Color_TouchButton6_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton6_Gradient2": m_Caption_Color_TouchButton6_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton6_Border": m_Caption_Color_TouchButton6_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton6_Text": m_Caption_Color_TouchButton6_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton7_Gradient1": m_Caption_Color_TouchButton7_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton7_Gradient2": m_Caption_Color_TouchButton7_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton7_Border": m_Caption_Color_TouchButton7_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton7_Text": m_Caption_Color_TouchButton7_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton8_Gradient1": m_Caption_Color_TouchButton8_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton8_Gradient2": m_Caption_Color_TouchButton8_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton8_Border": m_Caption_Color_TouchButton8_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton8_Text": m_Caption_Color_TouchButton8_Text = node3.InnerText; break;
                                    case "Caption_Color_TouchButton9_Gradient1": m_Caption_Color_TouchButton9_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton9_Gradient2": m_Caption_Color_TouchButton9_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton9_Border": m_Caption_Color_TouchButton9_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton9_Text": m_Caption_Color_TouchButton9_Text = node3.InnerText; break;
                                    // Button 10 is the last one, and whole-key matching keeps its
                                    // entries from being taken by the button 1 cases.
                                    case "Caption_Color_TouchButton10_Gradient1": m_Caption_Color_TouchButton10_Gradient1 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton10_Gradient2": m_Caption_Color_TouchButton10_Gradient2 = node3.InnerText; break;
                                    case "Caption_Color_TouchButton10_Border": m_Caption_Color_TouchButton10_Border = node3.InnerText; break;
                                    case "Caption_Color_TouchButton10_Text": m_Caption_Color_TouchButton10_Text = node3.InnerText; break;
                                    case "Caption_Color_StaffingLevel_Text": m_Caption_Color_StaffingLevel_Text = node3.InnerText; break;
                                    case "Caption_Color_StaffingLevel_Border": m_Caption_Color_StaffingLevel_Border = node3.InnerText; break;
                                    case "Caption_Color_StaffingLevel_Fill": m_Caption_Color_StaffingLevel_Fill = node3.InnerText; break;
                                    case "Caption_Color_ByWorkstation": m_Caption_Color_ByWorkstation = node3.InnerText; break;

                                    // Device Options - Printer Tab
                                    case "Caption_Printer": m_Caption_Printer = node3.InnerText; break;
                                    // Printer-tab captions are text labels only. The IP, port and
                                    // type keys store label strings, and nothing here connects to
                                    // or configures a printer.
                                    case "Caption_PrinterBackup": m_Caption_PrinterBackup = node3.InnerText; break;
                                    case "Caption_PrinterIP": m_Caption_PrinterIP = node3.InnerText; break;
                                    case "Caption_PrinterPort": m_Caption_PrinterPort = node3.InnerText; break;
                                    case "Caption_PrinterType": m_Caption_PrinterType = node3.InnerText; break;
                                    case "Caption_StatusInquiry": m_Caption_StatusInquiry = node3.InnerText; break;
                                    case "Caption_ReadyResponse": m_Caption_ReadyResponse = node3.InnerText; break;
                                    case "Caption_SingleWide": m_Caption_SingleWide = node3.InnerText; break;
                                    case "Caption_DoubleWide": m_Caption_DoubleWide = node3.InnerText; break;
                                    case "Caption_RedOn": m_Caption_RedOn = node3.InnerText; break;
                                    case "Caption_RedOff": m_Caption_RedOff = node3.InnerText; break;
                                    case "Caption_FeedCut": m_Caption_FeedCut = node3.InnerText; break;
                                    // The Print captions from here to Caption_PrintRemarkAtBottom
                                    // parallel the Show captions of the terminal tab, but they are
                                    // separate keys and fields, so filling one set does not fill
                                    // the other.
                                    case "Caption_PrintOrderStatus": m_Caption_PrintOrderStatus = node3.InnerText; break;
                                    case "Caption_PrintServerName": m_Caption_PrintServerName = node3.InnerText; break;
                                    case "Caption_PrintRevenueName": m_Caption_PrintRevenueName = node3.InnerText; break;
                                    case "Caption_PrintModeName": m_Caption_PrintModeName = node3.InnerText; break;
                                    case "Caption_PrintCustomerName": m_Caption_PrintCustomerName = node3.InnerText; break;
                                    case "Caption_PrintDeliveryInfo": m_Caption_PrintDeliveryInfo = node3.InnerText; break;
                                    case "Caption_PrintPaid": m_Caption_PrintPaid = node3.InnerText; break;
                                    case "Caption_PrintAmount": m_Caption_PrintAmount = node3.InnerText; break;
                                    case "Caption_PrintAltText": m_Caption_PrintAltText = node3.InnerText; break;
                                    case "Caption_PrintClientSeatNumber": m_Caption_PrintClientSeatNumber = node3.InnerText; break;
                                    case "Caption_PrintRemark": m_Caption_PrintRemark = node3.InnerText; break;
                                    case "Caption_PrintRemarkAtBottom": m_Caption_PrintRemarkAtBottom = node3.InnerText; break;

                                    // Device Options - Production Tab
                                    case "Caption_ProductionFunction": m_Caption_ProductionFunction = node3.InnerText; break;
                                    // ProductionEnableFire and EnableFire are two keys with two
                                    // fields, and neither is a fallback for the other.
                                    case "Caption_ProductionEnableFire": m_Caption_ProductionEnableFire = node3.InnerText; break;
                                    case "Caption_EnableFire": m_Caption_EnableFire = node3.InnerText; break;
                                    case "Caption_EnableStrikeoutOnFire": m_Caption_EnableStrikeoutOnFire = node3.InnerText; break;
                                    case "Caption_EnableDualCookLine": m_Caption_EnableDualCookLine = node3.InnerText; break;
                                    case "Caption_ProductionSortByTime": m_Caption_ProductionSortByTime = node3.InnerText; break;
                                    case "Caption_UseItemTiming": m_Caption_UseItemTiming = node3.InnerText; break;
                                    case "Caption_Timing_ShowCourseNumber": m_Caption_Timing_ShowCourseNumber = node3.InnerText; break;
                                    case "Caption_Timing_PrintCourseNumber": m_Caption_Timing_PrintCourseNumber = node3.InnerText; break;
                                    case "Caption_Timing_ShowReadyOrdersFirst": m_Caption_Timing_ShowReadyOrdersFirst = node3.InnerText; break;
                                    case "Caption_Timing_Expo_ShowReadyItemsInMDColor": m_Caption_Timing_Expo_ShowReadyItemsInMDColor = node3.InnerText; break;
                                    case "Caption_MgrExpo_RestartTimeWhenOrderIsReady": m_Caption_MgrExpo_RestartTimeWhenOrderIsReady = node3.InnerText; break;

                                    // Device Options - Dashboard Tab
                                    case "Caption_DashEnable": m_Caption_DashEnable = node3.InnerText; break;
                                    case "Caption_DashEnableReport": m_Caption_DashEnableReport = node3.InnerText; break;
                                    case "Caption_DashEnableReDir": m_Caption_DashEnableReDir = node3.InnerText; break;
                                    case "Caption_DashEnableScreenMode": m_Caption_DashEnableScreenMode = node3.InnerText; break;
                                    case "Caption_DashEnableFont": m_Caption_DashEnableFont = node3.InnerText; break;
                                    case "Caption_DashEnableOrder": m_Caption_DashEnableOrder = node3.InnerText; break;
                                    case "Caption_DashEnableBumpBox": m_Caption_DashEnableBumpBox = node3.InnerText; break;
                                    case "Caption_DashEnableAdvanced": m_Caption_DashEnableAdvanced = node3.InnerText; break;
                                    case "Caption_DashEnablePanel8": m_Caption_DashEnablePanel8 = node3.InnerText; break;
                                    case "Caption_DashDefaultPanel": m_Caption_DashDefaultPanel = node3.InnerText; break;
                                    case "Caption_DashDefaultReport": m_Caption_DashDefaultReport = node3.InnerText; break;
                                    case "Caption_RequiresPassword": m_Caption_RequiresPassword = node3.InnerText; break;
                                    case "Caption_DashPassword": m_Caption_DashPassword = node3.InnerText; break;


                                    // Device Options - Touch Tab
                                    case "Caption_Touch_Enable": m_Caption_Touch_Enable = node3.InnerText; break;
                                    // Caption_Touch_Enable above uses the Touch_ prefix, while
                                    // EnableItemFire and EnableItemBump here do not, so the file
                                    // must use each key in exactly the form shown.
                                    case "Caption_EnableItemFire": m_Caption_EnableItemFire = node3.InnerText; break;
                                    case "Caption_EnableItemBump": m_Caption_EnableItemBump = node3.InnerText; break;
                                    case "Caption_Touch_PanelHeight": m_Caption_Touch_PanelHeight = node3.InnerText; break;
                                    case "Caption_Touch_FontSize": m_Caption_Touch_FontSize = node3.InnerText; break;
                                    case "Caption_Touch_Button": m_Caption_Touch_Button = node3.InnerText; break;


                                    // Device Options - others
                                    case "Caption_Training1": m_Caption_Training1 = node3.InnerText; break;
                                    case "Caption_Training2": m_Caption_Training2 = node3.InnerText; break;
                                    case "Caption_Monitor": m_Caption_Monitor = node3.InnerText; break;
                                    case "Caption_None": m_Caption_None = node3.InnerText; break;
                                    // Language-name captions are text like the rest, and storing
                                    // them here selects nothing. The Caption_Utility_ language
                                    // keys further down are a separate set with their own fields.
                                    case "Caption_English": m_Caption_English = node3.InnerText; break;
                                    case "Caption_Spanish": m_Caption_Spanish = node3.InnerText; break;
                                    case "Caption_French": m_Caption_French = node3.InnerText; break;
                                    case "Caption_Russian": m_Caption_Russian = node3.InnerText; break;
                                    case "Caption_Trad": m_Caption_Trad = node3.InnerText; break;
                                    case "Caption_Simp": m_Caption_Simp = node3.InnerText; break;
                                    case "Caption_Split": m_Caption_Split = node3.InnerText; break;
                                    case "Caption_Summary": m_Caption_Summary = node3.InnerText; break;
                                    case "Caption_Notification": m_Caption_Notification = node3.InnerText; break;
                                    case "Caption_Production": m_Caption_Production = node3.InnerText; break;
                                    case "Caption_SingleBox": m_Caption_SingleBox = node3.InnerText; break;
                                    case "Caption_MultipleBoxes": m_Caption_MultipleBoxes = node3.InnerText; break;
                                    case "Caption_ByPage": m_Caption_ByPage = node3.InnerText; break;
                                    // The ParkDropDown keys give seven captions, Disable through
                                    // PrintOrder, each read on its own.
                                    case "Caption_ParkDropDown_Disable": m_Caption_ParkDropDown_Disable = node3.InnerText; break;
                                    case "Caption_ParkDropDown_Park": m_Caption_ParkDropDown_Park = node3.InnerText; break;
                                    case "Caption_ParkDropDown_ParkUnPark": m_Caption_ParkDropDown_ParkUnPark = node3.InnerText; break;
                                    case "Caption_ParkDropDown_Recipe": m_Caption_ParkDropDown_Recipe = node3.InnerText; break;
                                    case "Caption_ParkDropDown_Forward": m_Caption_ParkDropDown_Forward = node3.InnerText; break;
                                    case "Caption_ParkDropDown_PrintBumpOrder": m_Caption_ParkDropDown_PrintBumpOrder = node3.InnerText; break;
                                    case "Caption_ParkDropDown_PrintOrder": m_Caption_ParkDropDown_PrintOrder = node3.InnerText; break;
                                    case "Caption_StatusBoxDataFields": m_Caption_StatusBoxDataFields = node3.InnerText; break;

                                    case "Caption_OrderAmount": m_Caption_OrderAmount = node3.InnerText; break;
                                    case "Caption_OrderNumber": m_Caption_OrderNumber = node3.InnerText; break;
                                    case "Caption_ElapsedTime": m_Caption_ElapsedTime = node3.InnerText; break;
                                    case "Caption_TimeReceived": m_Caption_TimeReceived = node3.InnerText; break;
                                    case "Caption_ServerName": m_Caption_ServerName = node3.InnerText; break;
                                    case "Caption_RevenueName": m_Caption_RevenueName = node3.InnerText; break;
                                    case "Caption_ModeName": m_Caption_ModeName = node3.InnerText; break;
                                    case "Caption_CustomerCount": m_Caption_CustomerCount = node3.InnerText; break;
                                    case "Caption_CustomerName": m_Caption_CustomerName = node3.InnerText; break;
                                    case "Caption_TerminalNumber": m_Caption_TerminalNumber = node3.InnerText; break;
                                    case "Caption_ServerConfiguration": m_Caption_ServerConfiguration = node3.InnerText; break;
                                    case "Caption_OrderType": m_Caption_OrderType = node3.InnerText; break;
                                    case "Caption_ParkStatus": m_Caption_ParkStatus = node3.InnerText; break;
                                    case "Caption_MainOrStarter": m_Caption_MainOrStarter = node3.InnerText; break;

                                    case "Caption_Top": m_Caption_Top = node3.InnerText; break;
                                    case "Caption_Bottom": m_Caption_Bottom = node3.InnerText; break;

                                    case "Caption_ItemsOnly": m_Caption_ItemsOnly = node3.InnerText; break;
                                    case "Caption_ItemsAndModifiers": m_Caption_ItemsAndModifiers = node3.InnerText; break;
                                    case "Caption_SelectedItemsOnly": m_Caption_SelectedItemsOnly = node3.InnerText; break;
                                    case "Caption_Ingredients": m_Caption_Ingredients = node3.InnerText; break;
                                    case "Caption_SumByServiceTimes": m_Caption_SumByServiceTimes = node3.InnerText; break;
                                    case "Caption_SumByDivision": m_Caption_SumByDivision = node3.InnerText; break;
                                    case "Caption_Average": m_Caption_Average = node3.InnerText; break;
                                    // The Consolidate captions run from ConsolidateNormal to
                                    // ConsolidateNormalNoWith, with Caption_Customer listed
                                    // between them; that placement has no effect on matching.
                                    case "Caption_ConsolidateNormal": m_Caption_ConsolidateNormal = node3.InnerText; break;
                                    case "Caption_ConsolidateIdentical": m_Caption_ConsolidateIdentical = node3.InnerText; break;
                                    case "Caption_ConsolidateSimple": m_Caption_ConsolidateSimple = node3.InnerText; break;
                                    case "Caption_ConsolidateRemoveMods": m_Caption_ConsolidateRemoveMods = node3.InnerText; break;
                                    case "Caption_ConsolidateByClient": m_Caption_ConsolidateByClient = node3.InnerText; break;
                                    case "Caption_Customer": m_Caption_Customer = node3.InnerText; break;
                                    case "Caption_ConsolidateNormalNoWith": m_Caption_ConsolidateNormalNoWith = node3.InnerText; break;
                                    case "Caption_PrioritizeNormal": m_Caption_PrioritizeNormal = node3.InnerText; break;
                                    case "Caption_PrioritizeBBops": m_Caption_PrioritizeBBops = node3.InnerText; break;
                                    case "Caption_Custom": m_Caption_Custom = node3.InnerText; break;
                                    case "Caption_NewBox": m_Caption_NewBox = node3.InnerText; break;
                                    case "Caption_Append": m_Caption_Append = node3.InnerText; break;
                                    case "Caption_Insert": m_Caption_Insert = node3.InnerText; break;

                                    case "Caption_Report": m_Caption_Report = node3.InnerText; break;
                                    case "Caption_ReDirection": m_Caption_ReDirection = node3.InnerText; break;
                                    case "Caption_ScreenMode": m_Caption_ScreenMode = node3.InnerText; break;
                                    case "Caption_FontSelection": m_Caption_FontSelection = node3.InnerText; break;
                                    case "Caption_OrderDisplayOptions": m_Caption_OrderDisplayOptions = node3.InnerText; break;
                                    case "Caption_BumpBoxOptions": m_Caption_BumpBoxOptions = node3.InnerText; break;
                                    case "Caption_AdvancedOptions": m_Caption_AdvancedOptions = node3.InnerText; break;

                                    // Device Options - Report Tab
                                    case "Caption_OverUnder": m_Caption_OverUnder = node3.InnerText; break;
                                    case "Caption_ByRevenue": m_Caption_ByRevenue = node3.InnerText; break;
                                    case "Caption_ByMode": m_Caption_ByMode = node3.InnerText; break;
                                    case "Caption_ByTransaction": m_Caption_ByTransaction = node3.InnerText; break;
                                    case "Caption_GraphServiceSpeed": m_Caption_GraphServiceSpeed = node3.InnerText; break;
                                    case "Caption_GraphCustomerCount": m_Caption_GraphCustomerCount = node3.InnerText; break;
                                    case "Caption_GraphSales": m_Caption_GraphSales = node3.InnerText; break;
                                    case "Caption_GraphCheckAverage": m_Caption_GraphCheckAverage = node3.InnerText; break;

                                    // CVM Utility
                                    case "Caption_Utility_File": m_Caption_Utility_File = node3.InnerText; break;
                                    // Utility menu captions use the Caption_Utility_ prefix and
                                    // map to fields of the same stem. The usual naming rule holds
                                    // for them until the button group below.
                                    case "Caption_Utility_New": m_Caption_Utility_New = node3.InnerText; break;
                                    case "Caption_Utility_Open": m_Caption_Utility_Open = node3.InnerText; break;
                                    case "Caption_Utility_Save": m_Caption_Utility_Save = node3.InnerText; break;
                                    case "Caption_Utility_SaveAs": m_Caption_Utility_SaveAs = node3.InnerText; break;
                                    case "Caption_Utility_Stop": m_Caption_Utility_Stop = node3.InnerText; break;
                                    case "Caption_Utility_Close": m_Caption_Utility_Close = node3.InnerText; break;
                                    case "Caption_Utility_SelectFileToLoad": m_Caption_Utility_SelectFileToLoad = node3.InnerText; break;
                                    case "Caption_Utility_EnterNameForNewFile": m_Caption_Utility_EnterNameForNewFile = node3.InnerText; break;
                                    case "Caption_Utility_SelectFileToOpen": m_Caption_Utility_SelectFileToOpen = node3.InnerText; break;
                                    // SelectFileToLoad and SelectFileToOpen, like
                                    // EnterNameForNewFile and EnterNameForFile, are distinct keys
                                    // that differ by one word, and each must match exactly.
                                    case "Caption_Utility_EnterNameForFile": m_Caption_Utility_EnterNameForFile = node3.InnerText; break;

                                    // CVM Utility - CVM Network
                                    case "Caption_Utility_Network": m_Caption_Utility_Network = node3.InnerText; break;
                                    case "Caption_Utility_NetworkAdapter": m_Caption_Utility_NetworkAdapter = node3.InnerText; break;
                                    case "Caption_Utility_SubnetMask": m_Caption_Utility_SubnetMask = node3.InnerText; break;
                                    case "Caption_Utility_NetworkGroup": m_Caption_Utility_NetworkGroup = node3.InnerText; break;
                                    case "Caption_Utility_CurrentNetworkAdapter": m_Caption_Utility_CurrentNetworkAdapter = node3.InnerText; break;
                                    case "Caption_Utility_CurrentNetworkGroup": m_Caption_Utility_CurrentNetworkGroup = node3.InnerText; break;

                                    // CVM Utility - Language
                                    case "Caption_Utility_Language": m_Caption_Utility_Language = node3.InnerText; break;
                                    // Three utility language captions are read here, English,
                                    // Spanish and French, while the device-options list above has
                                    // keys for six languages; each list fills its own fields.
                                    case "Caption_Utility_English": m_Caption_Utility_English = node3.InnerText; break;
                                    case "Caption_Utility_Spanish": m_Caption_Utility_Spanish = node3.InnerText; break;
                                    case "Caption_Utility_French": m_Caption_Utility_French = node3.InnerText; break;

                                    // CVM Utility - Options
                                    case "Caption_Utility_Options": m_Caption_Utility_Options = node3.InnerText; break;
                                    case "Caption_Utility_RetainReDir": m_Caption_Utility_RetainReDir = node3.InnerText; break;
                                    case "Caption_Utility_SendTimeToCVMs": m_Caption_Utility_SendTimeToCVMs = node3.InnerText; break;
                                    case "Caption_Utility_EnableBumpLogging": m_Caption_Utility_EnableBumpLogging = node3.InnerText; break;
                                    case "Caption_Utility_BumpFolder": m_Caption_Utility_BumpFolder = node3.InnerText; break;

                                    // Movie
                                    case "Caption_Movie_Menu_TrainingVideo": m_Caption_Movie_Menu_TrainingVideo = node3.InnerText; break;
                                    // Movie captions come as Play and Stop menu entries with
                                    // matching message captions, plus an error title and an error
                                    // message.
                                    case "Caption_Movie_Menu_Play": m_Caption_Movie_Menu_Play = node3.InnerText; break;
                                    case "Caption_Movie_Menu_Stop": m_Caption_Movie_Menu_Stop = node3.InnerText; break;
                                    case "Caption_Movie_SelectFile": m_Caption_Movie_SelectFile = node3.InnerText; break;
                                    case "Caption_Movie_Play_Message": m_Caption_Movie_Play_Message = node3.InnerText; break;
                                    case "Caption_Movie_Stop_Message": m_Caption_Movie_Stop_Message = node3.InnerText; break;
                                    case "Caption_Movie_Error": m_Caption_Movie_Error = node3.InnerText; break;
                                    case "Caption_Movie_Error_Message": m_Caption_Movie_Error_Message = node3.InnerText; break;

                                    // CVM Utility - Commands
                                    case "Caption_Utility_Test": m_Caption_Utility_Test = node3.InnerText; break;
                                    case "Caption_Utility_SendTestOrder": m_Caption_Utility_SendTestOrder = node3.InnerText; break;
                                    case "Caption_Utility_EndOfSale": m_Caption_Utility_EndOfSale = node3.InnerText; break;
                                    case "Caption_Utility_OTF": m_Caption_Utility_OTF = node3.InnerText; break;
                                    case "Caption_Utility_SwitchScreenMode": m_Caption_Utility_SwitchScreenMode = node3.InnerText; break;
                                    case "Caption_Utility_Split": m_Caption_Utility_Split = node3.InnerText; break;
                                    case "Caption_Utility_Summary": m_Caption_Utility_Summary = node3.InnerText; break;
                                    case "Caption_Utility_Notification": m_Caption_Utility_Notification = node3.InnerText; break;
                                    case "Caption_Utility_Production": m_Caption_Utility_Production = node3.InnerText; break;
                                    case "Caption_Utility_RemoveAllOrders": m_Caption_Utility_RemoveAllOrders = node3.InnerText; break;
                                    case "Caption_Utility_ResetCVMDevice": m_Caption_Utility_ResetCVMDevice = node3.InnerText; break;
                                    case "Caption_Utility_ExitToDesktop": m_Caption_Utility_ExitToDesktop = node3.InnerText; break;
                                    case "Caption_Utility_Message": m_Caption_Utility_Message = node3.InnerText; break;
                                    case "Caption_Utility_SendMessage": m_Caption_Utility_SendMessage = node3.InnerText; break;
                                    // Message_Send, Message_Cancel and Message_Close are distinct
                                    // from Caption_Utility_SendMessage and
                                    // Caption_Utility_MessageReceived; the underscore placement is
                                    // part of each key.
                                    case "Caption_Utility_Message_Send": m_Caption_Utility_Message_Send = node3.InnerText; break;
                                    case "Caption_Utility_Message_Cancel": m_Caption_Utility_Message_Cancel = node3.InnerText; break;
                                    case "Caption_Utility_MessageReceived": m_Caption_Utility_MessageReceived = node3.InnerText; break;
                                    case "Caption_Utility_Message_Close": m_Caption_Utility_Message_Close = node3.InnerText; break;
                                    case "Caption_Utility_RecipeSend": m_Caption_Utility_RecipeSend = node3.InnerText; break;
                                    case "Caption_Utility_RecipeSelect": m_Caption_Utility_RecipeSelect = node3.InnerText; break;
                                    case "Caption_Utility_RecipeExit": m_Caption_Utility_RecipeExit = node3.InnerText; break;
                                    case "Caption_Utility_RecipeClose": m_Caption_Utility_RecipeClose = node3.InnerText; break;
                                    // Recipe command captions under the Caption_Utility_Recipe
                                    // prefix are separate from the Caption_Recipe_ screen captions
                                    // earlier, and Caption_Utility_Recipe itself is one more
                                    // distinct key.
                                    case "Caption_Utility_Recipe": m_Caption_Utility_Recipe = node3.InnerText; break;

                                    // CVM Utility - Recipe Builder
                                    case "Caption_Utility_RecipeBuilder": m_Caption_Utility_RecipeBuilder = node3.InnerText; break;
                                    case "Caption_Utility_RecipeNew": m_Caption_Utility_RecipeNew = node3.InnerText; break;
                                    case "Caption_Utility_RecipeOpen": m_Caption_Utility_RecipeOpen = node3.InnerText; break;
                                    case "Caption_Utility_RecipeSaveAs": m_Caption_Utility_RecipeSaveAs = node3.InnerText; break;
                                    case "Caption_Utility_RecipeCard": m_Caption_Utility_RecipeCard = node3.InnerText; break;
                                    case "Caption_Utility_RecipeIngred": m_Caption_Utility_RecipeIngred = node3.InnerText; break;
                                    case "Caption_Utility_RecipeInstr": m_Caption_Utility_RecipeInstr = node3.InnerText; break;
                                    case "Caption_Utility_RecipeInsert": m_Caption_Utility_RecipeInsert = node3.InnerText; break;
                                    case "Caption_Utility_RecipeRightClick": m_Caption_Utility_RecipeRightClick = node3.InnerText; break;

                                    // CVM Utility - Help About
                                    case "Caption_Utility_Help": m_Caption_Utility_Help = node3.InnerText; break;
                                    case "Caption_Utility_About": m_Caption_Utility_About = node3.InnerText; break;
                                    case "Caption_Utility_MyIP": m_Caption_Utility_MyIP = node3.InnerText; break;

                                    // CVM Utility - Controls
                                    case "Caption_Utility_Devices": m_Caption_Utility_Devices = node3.InnerText; break;
                                    case "Caption_Utility_Status": m_Caption_Utility_Status = node3.InnerText; break;
                                    case "Caption_Utility_Connected": m_Caption_Utility_Connected = node3.InnerText; break;
                                    case "Caption_Utility_OffLine": m_Caption_Utility_OffLine = node3.InnerText; break;
                                    case "Caption_Utility_Sending": m_Caption_Utility_Sending = node3.InnerText; break;
                                    case "Caption_Utility_Receiving": m_Caption_Utility_Receiving = node3.InnerText; break;

                                    // CVM Utility - Buttons
                                    case "Caption_Utility_Button_ReDirection": m_Caption_Utility_ReDirection = node3.InnerText; break;
                                    // These four cases break the m_-plus-key rule: the key carries
                                    // a Button_ segment that the field name does not. So
                                    // Caption_Utility_Button_DeviceOptions fills
                                    // m_Caption_Utility_DeviceOptions. The file must use the key
                                    // with Button_; a key written without it, such as
                                    // Caption_Utility_DeviceOptions, matches nothing.
                                    case "Caption_Utility_Button_DeviceOptions": m_Caption_Utility_DeviceOptions = node3.InnerText; break;
                                    case "Caption_Utility_Button_RemoteView": m_Caption_Utility_RemoteView = node3.InnerText; break;
                                    case "Caption_Utility_Button_ReportCenter": m_Caption_Utility_ReportCenter = node3.InnerText; break;
                                    // The numbered report buttons keep Button at the end of both
                                    // key and field, so they follow the usual rule:
                                    // Caption_Utility_Report3_Button fills
                                    // m_Caption_Utility_Report3_Button.
                                    case "Caption_Utility_Report1_Button": m_Caption_Utility_Report1_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report2_Button": m_Caption_Utility_Report2_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report3_Button": m_Caption_Utility_Report3_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report4_Button": m_Caption_Utility_Report4_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report5_Button": m_Caption_Utility_Report5_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report6_Button": m_Caption_Utility_Report6_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report7_Button": m_Caption_Utility_Report7_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report8_Button": m_Caption_Utility_Report8_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report_Refresh_Button": m_Caption_Utility_Report_Refresh_Button = node3.InnerText; break;
                                    case "Caption_Utility_Report_Print_Button": m_Caption_Utility_Report_Print_Button = node3.InnerText; break;
                                    case "Caption_Utility_Monitor": m_Caption_Utility_Monitor = node3.InnerText; break;
                                    case "Caption_Utility_Reset": m_Caption_Utility_Reset = node3.InnerText; break;
                                    case "Caption_Utility_Apply": m_Caption_Utility_Apply = node3.InnerText; break;
                                    case "Caption_Utility_Cancel": m_Caption_Utility_Cancel = node3.InnerText; break;
                                    case "Caption_Utility_Browse": m_Caption_Utility_Browse = node3.InnerText; break;
                                    case "Caption_Utility_ThisDeviceOnly": m_Caption_Utility_ThisDeviceOnly = node3.InnerText; break;
                                    case "Caption_Utility_AllDevices": m_Caption_Utility_AllDevices = node3.InnerText; break;
                                    case "Caption_Utility_OK": m_Caption_Utility_OK = node3.InnerText; break;
                                    case "Caption_Utility_AlreadyExists": m_Caption_Utility_AlreadyExists = node3.InnerText; break;
                                    case "Caption_Utility_DeviceOffLine": m_Caption_Utility_DeviceOffLine = node3.InnerText; break;
                                    case "Caption_Utility_SendCommand": m_Caption_Utility_SendCommand = node3.InnerText; break;
                                    case "Caption_Utility_Version": m_Caption_Utility_Version = node3.InnerText; break;
                                    case "Caption_Utility_By": m_Caption_Utility_By = node3.InnerText; break;

                                    // CVM Utility - Timing tab
                                    case "Caption_Utility_Timing_Course": m_Caption_Utility_Timing_Course = node3.InnerText; break;

                                }
                            }
                        }
                        // Breaking here ends the scan of top-level nodes once root has been
                        // handled, so nodes after it, such as a trailing comment, are not
                        // examined. Well-formed XML allows only one document element, so no second
                        // root could be reached anyway.
                        break;
                    }
                }
            }
            catch( Exception excep )
            {
                // The exception is logged with its full text and not rethrown, so the method
                // returns normally and the caller cannot tell from the call alone that parsing
                // stopped early. Fields assigned before the failure keep their new values and all
                // others keep their old ones. For example, if the fiftieth caption element throws,
                // the forty-nine before it are applied and none after it.
                SharedSubs.LogError("Error reading Language File - " + excep.ToString());
            }
        }
        #endregion


    }
}
