using System;
using System.Collections.Generic;
using System.Text;

namespace TORNEREL
{
    /// <summary>
    /// Fixed store of 200 display entries; Count is the last used index, -1 when empty. Callers
    /// pin Count at 199 when the store is full. An unused entry holds OrderPos -1 (no order).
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
            for (int i = 0; i < m_nMaxRec; i++) m_structEntry[i].OrderPos = -1;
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
