// Stands in for DSOFramer (Interop.DSOFramer, the DSO Framer ActiveX control, dsoframer.ocx): only FramerControlClass.
// Creating the real class asks COM for the registered control; this machine has no COM registry, so the lookup fails
// as it does where the control is not registered: REGDB_E_CLASSNOTREG.
using System;
using System.Runtime.InteropServices;

namespace DSOFramer
{
    public class FramerControlClass
    {
        #region Variables
        private const string CLSID = "00460182-9E5E-11D5-B7C8-B8269041DD57";
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        #endregion

        public FramerControlClass()
        {
            throw new COMException("Retrieving the COM class factory for component with CLSID {" + CLSID + "} failed due to the following error: 80040154 Class not registered", REGDB_E_CLASSNOTREG);
        }
    }
}
