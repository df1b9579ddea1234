/*
 * Owns a native LanguageManager, which every constructor allocates in 64 bytes of raw memory and
 * then constructs. The memory is freed only if construction throws. A failed allocation leaves
 * m_langManager null without an exception. The two public methods pass the manager to the native
 * registry read and write calls. Dispose(true) destroys the manager, frees it and clears the
 * pointer. The finalizer path destroys and frees it through DoDestruction without clearing the
 * pointer.
 */
using System;
using LangSup;

namespace prineren
{
    public class CMLanguage : IDisposable
    {
        private unsafe LanguageManager* m_langManager;

        /// <summary>
        /// All three constructors run the same allocate-and-construct sequence.
        /// </summary>
        unsafe public CMLanguage(uint ui32AppType, string pszLangFilePath, string WorkingDirectory)
        {
            LanguageManager* languageManager;
            LanguageManager* manager = null;

            languageManager = (LanguageManager*)Module1.AllocateMemory(64u);
            if (languageManager != null)
            {
                try
                {
                    manager = Module1.ConstructLanguageManager(languageManager);
                }
                catch
                {
                    // The raw block has no owner yet, so it is released here before the exception
                    // propagates.
                    Module1.FreeMemory(languageManager);
                    throw;
                }
            }
            this.m_langManager = manager;

        }

        unsafe public CMLanguage(uint ui32AppType)
        {

            LanguageManager* languageManager;
            LanguageManager* manager = null;

            languageManager = (LanguageManager*)Module1.AllocateMemory(64u);
            if (languageManager != null)
            {
                try
                {
                    manager = Module1.ConstructLanguageManager(languageManager);
                }
                catch
                {
                    Module1.FreeMemory(languageManager);
                    throw;
                }
            }
            this.m_langManager = manager;
        }


        unsafe public CMLanguage()
        {
            LanguageManager* languageManager;
            LanguageManager* manager = null;

            languageManager = (LanguageManager*)Module1.AllocateMemory(64u);
            if (languageManager != null)
            {
                try
                {
                    manager = Module1.ConstructLanguageManager(languageManager);
                }
                catch
                {
                    Module1.FreeMemory(languageManager);
                    throw;
                }
            }
            this.m_langManager = manager;
        }

        ~CMLanguage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destruction comes before freeing, because the native teardown still needs the memory it
        /// runs in.
        /// </summary>
        private unsafe void DoDestruction()
        {
            LanguageManager* m_manager;
            m_manager = this.m_langManager;
            if (m_manager != null)
            {
               Module1.DestroyLanguageManager(m_manager);
               Module1.FreeMemory(m_manager);
            }
        }

        
        /// <summary>
        /// The stored pointer is passed as it is, including null when allocation failed.
        /// </summary>
        unsafe public void WriteCurrentLangToReg()
        {
            Module1.WriteCurrentLangToReg(this.m_langManager);
        }

        unsafe public void SetCurrentLanguageFromReg()
        {
            Module1.SetCurrentLanguageFromReg(this.m_langManager);
        }


        unsafe protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageManager* m_manager;

                m_manager = this.m_langManager;
                if (m_manager != null)
                {
                    Module1.DestroyLanguageManager(m_manager);
                    Module1.FreeMemory(m_manager);
                    // Clearing the pointer makes a second Dispose skip teardown instead of
                    // destroying the same manager twice.
                    this.m_langManager = null;
                }


            }
            else
            {
                // Only the finalizer reaches this branch, and the object is not used afterwards,
                // so the pointer is not cleared.
                this.DoDestruction();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Once Dispose has run, the finalizer is not needed and is suppressed.
            GC.SuppressFinalize(this);
        }

    }
}
