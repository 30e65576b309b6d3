/*
 * Extends the base interface with what identifies and places a component: its device, string ID,
 * sync timeout and motorization, plus its current and preview nodes on the observation,
 * transmitted and reflected light paths.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	[Guid("E5202712-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBComponent : IMTBBase
    {
        IMTBDevice GetDevice();
        String ID { get; }
        Int32 SyncTimeout { get; }
        MTBMotorization Motorization { get; }
        IMTBLightPathNode ObservationPathNode { get; }
        IMTBLightPathNode TransmittedLightPathNode { get; }
        IMTBLightPathNode ReflectedLightPathNode { get; }
        IMTBLightPathNode PreviewObservationPathNode { get; }
        IMTBLightPathNode PreviewTransmittedLightPathNode { get; }
        IMTBLightPathNode PreviewReflectedLightPathNode { get; }
        /// <summary>
        /// Command modes are asked for per function name, so they can differ between methods of one
        /// component.
        /// </summary>
        MTBCmdSetModes AvailableCmdSetModes(string functionName);

        MTBAccessibility Accessibility { get; }
    }
}
