/*
 * Callback carrying a CAN server error number object, a PID and a description.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBCanSrvErrorEventHandler(Object ErrorNbr, short PID, string sError);
}
