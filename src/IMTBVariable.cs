/*
 * Named float variables: read one by name, write one with a bool result, or list all the names.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520289E-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBVariable
    {
        float GetVariable(string name);
        bool SetVariable(string name, float value);
        string[] GetVariableNames();
    }
}
