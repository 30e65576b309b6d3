/*
 * Declares the two Win32 error codes the channel sinks treat as transient and imports
 * WaitNamedPipe with last-error capture.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Native helpers for named pipes.
	/// </summary>
	internal class PipeHelper
	{
		public const int ERROR_SEM_TIMEOUT = 121;
		public const int ERROR_PIPE_BUSY = 231;

		[DllImport("kernel32.dll", EntryPoint = "WaitNamedPipe", SetLastError = true)]
		public static extern bool WaitNamedPipe(string name, uint timeout);
	}
}
