/*
 * Supplies the native pieces that ClientCommBase needs for one kind of client connection: a
 * command set and a log. CreateCommandSet allocates raw memory and builds an event command set on
 * it, tied to the stored event window handle. The memory is freed again if construction throws.
 * GetLog returns a log object embedded inside the comm object, or a fallback log pointer while no
 * comm object exists. Both Dispose branches run DoDestruction before handing off to the base
 * class.
 */
using guardxlib;
using guardxlib.commands.comm;
using guardxlib.commands;

namespace prineren
{
    public partial class CAlreRiaClientComm : ClientCommBase
    {

        private unsafe InitSession* m_pPipeSession;
        private unsafe CSimpleGuardxComm* m_pGuardxComm;

        protected unsafe override CCommandSet* CreateCommandSet()
        {
            CEventCommandSetGuardx* ret = null;
            CEventCommandSetGuardx* pCommandSet;

            // A failed allocation leaves ret null, so the method returns null instead of throwing.
            pCommandSet = (CEventCommandSetGuardx*)Module1.AllocateMemory(2984u);
            if (pCommandSet != null)
            {
                try
                {
                    ret = Module1.ConstructEventCommandSetGuardx(pCommandSet, _hEventHandler);
                }
                catch
                {
                    // The raw block is not yet owned by anything, so it must be released here or
                    // it leaks; the rethrow keeps the original exception.
                    Module1.FreeMemory(pCommandSet);
                    throw;
                }
            }
            return (CCommandSet*)ret;
        }

        protected unsafe override CMyLog* GetLog()
        {
            // The log lives 1036 bytes into the comm object, so this pointer is only valid while
            // m_pGuardxComm is alive.
            return this.m_pGuardxComm != null ? (CMyLog*)((byte*)this.m_pGuardxComm + 1036) : this._pDummyLog;
        }

        private unsafe CMyLog* _pDummyLog;
	    private unsafe WindowHandle* _hEventHandler;

        public string Servername
        {
            get { return _servername; }
        }

        public string Computer
        {
            get { return _computer; }
        }
        

        private string _servername;
        private string _computer;

        unsafe protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes sure base disposal still runs even when DoDestruction throws.
                try{
                    this.DoDestruction();
                }
                finally
                {
                    base.Dispose(true);
                }
                
            }
            else
            {
                try
                {
                    this.DoDestruction();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
