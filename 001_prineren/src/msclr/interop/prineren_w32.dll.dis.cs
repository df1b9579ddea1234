/*
 * Interop helpers: a base for marshal context nodes, a context that disposes the objects in its
 * cleanup list, two fixed-size native structs whose copy and clear go through NativeModule, and a
 * managed wrapper over a native string list. CMGuiMyStringList reads the list's count and head
 * node at raw byte offsets, so those offsets must match the native layout. Its teardown removes
 * and frees each node, destroys the list and deletes the 92-byte object. It then nulls the
 * pointer, so a repeat call does nothing.
 */
namespace msclr.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;

        public context_node_base()
        {
        }
    }

    internal class marshal_context : System.IDisposable
    {
        /// <summary>
        /// _CleanUp disposes the objects in list order; entries that are not IDisposable are
        /// skipped.
        /// </summary>
        internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list = new System.Collections.Generic.LinkedList<object>();

        public marshal_context()
        {
        }

        private void _CleanUp()
        {
            foreach (object item in _clean_up_list)
            {
                System.IDisposable disposable = item as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Cleanup runs only when _dispose is true; with false nothing is released.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _dispose)
        {
            if (_dispose)
            {
                _CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace guardxlib
{
    /// <summary>
    /// Opaque 216-byte native value with no managed fields, so copying and clearing go through
    /// NativeModule.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 216)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    internal struct GuardxStatus
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void _Assign(GuardxStatus* _Thisvar, GuardxStatus* _Right)
        {
            NativeModule.AssignGuardxStatus(_Thisvar, _Right);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void _Clear(GuardxStatus* _Thisvar)
        {
            NativeModule.ClearGuardxStatus(_Thisvar);
        }
    }
}

namespace guardxlib.commands.guardxservice
{
    /// <summary>
    /// Opaque 40-byte native value; copy and clear are forwarded to NativeModule in the same way.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct LicenseRef
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void _Assign(LicenseRef* _Thisvar, LicenseRef* _Right)
        {
            NativeModule.AssignLicenseRef(_Thisvar, _Right);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void _Clear(LicenseRef* _Thisvar)
        {
            NativeModule.ClearLicenseRef(_Thisvar);
        }
    }
}

namespace prineren
{
    public class CMGuiMyStringList : System.IDisposable
    {
        /// <summary>
        /// Points at the native list: byte offset 80 holds the first node and offset 88 the
        /// unsigned element count. DoDestruction sets this field to null.
        /// </summary>
        private unsafe container.CMyStringList* m_GuiMyStringList;

        private void _Dispose_wrapper()
        {
            DoDestruction();
        }

        private void _Finalize_wrapper()
        {
            DoDestruction();
        }

        public unsafe void ClearMyStringList()
        {
            NativeModule.ClearStringList(m_GuiMyStringList);
        }

        public unsafe uint GetCountMyStringList()
        {
            return *(uint*)((byte*)m_GuiMyStringList + 88);
        }

        public unsafe string GetLineMyStringList(int Index)
        {
            container.CMyStringList* list = m_GuiMyStringList;
            // The unsigned cast turns a negative Index into a huge value. For example, Index -1
            // becomes 4294967295, which is never below the count, so an empty string comes back.
            if ((uint)Index < *(uint*)((byte*)list + 88))
            {
                NODE* node = *(NODE**)((byte*)list + 80);
                int remaining = Index;
                // Follows the next pointer at the start of each node Index times. For Index 2 it
                // moves from the head to the second node and then to the third.
                while ((uint)remaining > 0u)
                {
                    node = *(NODE**)node;
                    remaining--;
                }
                if (node != null)
                {
                    // The node's text is read from byte offset 8 into a managed string.
                    return NativeModule.ToManagedString((sbyte*)((byte*)node + 8));
                }
            }
            // An out-of-range index or a null final node yields an empty string, not null.
            return "";
        }

        public unsafe string GetAtLineMyStringList(ref int Pos)
        {
            return NativeModule.ToManagedString((sbyte*)(Pos + 8));
        }

        private unsafe void DoDestruction()
        {
            container.CMyStringList* list = m_GuiMyStringList;
            if (list != null)
            {
                NODE* node = *(NODE**)((byte*)list + 80);
                while (node != null)
                {
                    NODE* current = node;
                    // The next pointer is saved before the node is removed and freed, because the
                    // node can no longer be read afterwards.
                    node = *(NODE**)node;
                    container.CMyStringList* owner = m_GuiMyStringList;
                    NativeModule.RemoveNode((container.CMyList*)owner, current);
                    NativeModule.HeapFree((myheap.CMyHeap*)owner, (void*)current);
                }
            }
            list = m_GuiMyStringList;
            if (list != null)
            {
                NativeModule.DestroyList((container.CMyList*)list);
                NativeModule.delete((void*)list, 92u);
            }
            m_GuiMyStringList = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _dispose)
        {
            if (_dispose)
            {
                DoDestruction();
            }
            else
            {
                DoDestruction();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public partial class CMLanguageSupport
    {
        public CMLanguageSupport()
        {
        }
    }
}
