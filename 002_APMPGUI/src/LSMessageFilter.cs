/*
 * Holds pointers to two native objects and frees them through Module1 when disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;

using CGLib;



   public class LSMessageFilter: IMessageFilter, IDisposable
   {

       private APMPGUI.GUIDlgCryptAby FOwner;

       unsafe private TLSStringList* m_pDropStringList;
       unsafe private TLSOwner* m_pLSOwner;

       /// <summary>
       /// Each pointer is freed only when non-null and then set to null, so a second call frees
       /// nothing again.
       /// </summary>
       unsafe private void ReleaseNativeObjects()
       {
           if (m_pDropStringList != null) Module1.srg(m_pDropStringList);
           m_pDropStringList = null;
           if (m_pLSOwner != null) Module1.son(m_pLSOwner);
           m_pLSOwner = null;
       }

       protected virtual void Dispose(bool disp)
       {
           // Native objects are released only when disp is true; a call with false frees nothing.
           if (disp)
           {
               ReleaseNativeObjects();
           }
       }

       public void Dispose()
       {
           Dispose(true);
           GC.SuppressFinalize(this);
       }

   }
