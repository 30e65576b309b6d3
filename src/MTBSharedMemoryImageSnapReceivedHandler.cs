/*
 * Callback signature naming a shared memory block with its frame count and frame DateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSharedMemoryImageSnapReceivedHandler(string sharedMemoryName, ulong frameCount, DateTime frameTime);
}
