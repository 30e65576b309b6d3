/*
 * Moves a group of components, named by BatchComponents, through one SetPosition call that takes
 * an Int16 array of positions, with the usual clientID, command mode and timeout overloads.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027DD-98DD-45AE-ADE4-28826E877274")]

  public interface IMTBBatchCommander : IMTBComponent
  {
    String[] BatchComponents { get; }
    bool SetPosition(Int16[] positions, MTBCmdSetModes mode, int timeout);
    bool SetPosition(Int16[] positions, MTBCmdSetModes mode);
    bool SetPosition(String clientID, Int16[] positions, MTBCmdSetModes mode, int timeout); 
    bool SetPosition(String clientID, Int16[] positions, MTBCmdSetModes mode);
  }
}
