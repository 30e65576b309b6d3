/*
 * Callback signature passing a parameter ID string with its new double value.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveCorrControllerParameterValueChangedHandler(string parameterID, double value);
}
