/*
 * Wraps a native singly linked list of text nodes. The list is reached through a 12-byte header
 * holding a count, a head pointer and a tail pointer. The constructor creates an empty header and
 * throws OutOfMemoryException when it cannot. Lookups walk forward from the head.
 */
using System;

namespace prineren
{
    public partial class CMGuiMyStringList : IDisposable

    {
        private unsafe StringListHeader* m_GuiMyStringList;

        unsafe public CMGuiMyStringList()
        {
            StringListHeader* retVal;
            StringListHeader* pList;

            // The header is set to count 0 with null head and tail, which is the empty-list state
            // the lookups rely on.
            pList = (StringListHeader*)Module1.AllocateMemory(12u);
            if (pList != null)
            {
                pList->Count = 0;
                pList->Tail = null;
                pList->Head = null;
                retVal = pList;
            }
            else
            {
                retVal = null;
            }
            this.m_GuiMyStringList = retVal;
            if (this.m_GuiMyStringList == null)
            {
                throw new OutOfMemoryException();
            }
        }

        ~CMGuiMyStringList()
        {
            Dispose(false);
        }

        public unsafe int GetCountMyStringList()
        {
            return this.m_GuiMyStringList->Count;
        }

        public unsafe string GetLineMyStringList(int Index)
        {
            NODE* pNode;
            int i;
            StringListHeader* pList = this.m_GuiMyStringList;

            // The unsigned compare also rejects negative indexes: -1 becomes 4294967295, which is
            // never below Count.
            if (((uint)Index < (uint)pList->Count))
            {
                pNode = pList->Head;
                // Index 0 uses the head directly; for Index 2 the loop follows Next twice.
                if (0u < ((uint)Index))
                {
                    i = Index;
                    do
                    {
                        pNode = pNode->Next;
                        i = i - 1;
                    }
                    while (((uint)i) > 0u);
                }
                if (pNode != null)
                {
                    return Module1.PtrToUtf8String((sbyte*)&pNode->Text);
                }
            }
            // Out-of-range indexes and a missing node both give an empty string rather than null.
            return "";
        }

        public unsafe string GetAtLineMyStringList(ref int Pos)
        {

            return Module1.PtrToUtf8String((sbyte*)Pos + 8);
        }

        /// <summary>
        /// The disposing flag is ignored; explicit disposal and the finalizer take the same path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.DoDestruction();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
