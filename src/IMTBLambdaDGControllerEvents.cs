/*
 * COM dispatch event interface carrying turbo blanking on/off changes from the Lambda DG
 * controller under DispId 1.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E520281D-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBLambdaDGControllerEvents
    {
        [DispId(1)]
        void MTBTurboBlankingChangedEvent(MTBOnOff onOff);
    };
}
