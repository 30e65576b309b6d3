/*
 * Callback carrying a CAN server error number object and a PID.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBCanSrvErrorNumberEventHandler(Object ErrorNbr, short PID);
}
