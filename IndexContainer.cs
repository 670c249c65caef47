using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace TORNEREL
{
    /// <summary>
    /// Fixed store of 200 display entries; Count is the last used index, -1 when empty. Callers
    /// pin Count at 199 when the store is full. An unused entry holds OrderPos -1 (no order). Each
    /// entry gets its line, header and footer arrays here, as the crunched layout writes into them
    /// by item index (up to an order's 203 items) and by header/footer row.
    /// </summary>
    public class IndexContainer
    {
        int m_nCount;
        int m_nMaxRec = 200;
        indexEntryStruct[] m_structEntry;

        public IndexContainer()
        {
            Clear();
        }
        public void Clear()
        {
            m_nCount = -1;
            m_structEntry = new indexEntryStruct[m_nMaxRec];
            for (int i = 0; i < m_nMaxRec; i++)
            {
                m_structEntry[i].OrderPos = -1;
                m_structEntry[i].LineRect = new Rectangle[203];
                m_structEntry[i].HeaderRect = new Rectangle[10];
                m_structEntry[i].HeaderItem = new string[10];
                m_structEntry[i].FooterRect = new Rectangle[10];
                m_structEntry[i].FooterItem = new string[10];
            }
        }
        public Int32 Count
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }
        public indexEntryStruct[] Entry
        {
            get { return m_structEntry; }
        }
    }
}
