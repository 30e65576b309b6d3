/*
 * Declares a set of keys addressed by an int index below KeyCount, with labels guarded by
 * HasKeyLabeling and virtual key execution guarded by HasVirtualKeyExecution. Executions and label
 * changes are reported through events that carry the key index, which COM clients bind by DispId.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [Guid("E5202786-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBKeyFunctions
    {
        int KeyCount { get; }
        bool HasKeyLabeling { get; }
        void SetKeyLabel(int keyIndex, string label);
        string GetKeyLabel(int keyIndex);
        event MTBKeyFunctionsExecuteHandler MTBKeyFunctionsExecuteEvent;
        event MTBKeyFunctionsLabelChangedHandler MTBKeyFunctionsLabelChangedEvent;
        bool HasVirtualKeyExecution { get; }
        /// <summary>
        /// Only virtual execution has a timeout overload, and there is no clientID form.
        /// </summary>
        bool ExecuteVirtualKey(int keyIndex, MTBCmdSetModes mode);
        bool ExecuteVirtualKey(int keyIndex, MTBCmdSetModes mode, int timeout);
    }

    [Guid("E5202787-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBKeyFunctionsEvents
    {
        [DispId(1)]
        void MTBKeyFunctionsExecuteEvent(int keyIndex);
        [DispId(2)]
        void MTBKeyFunctionsLabelChangedEvent(int keyIndex, string label);
    }
}
